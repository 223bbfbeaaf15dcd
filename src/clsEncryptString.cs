using System;
using System.Text;
using System.Security.Cryptography;

namespace TowersOfSeldenia
{
    public class clsEncryptString
    {
        private Encoding encoding;

        /// <summary>
        /// Returns Base64 text of the encrypted bytes of strString, read with the Encoding property
        /// (UTF-8 unless set).
        /// </summary>
        public string Encrypt3DES(string strString)
        {
            DESCryptoServiceProvider dcsp = new DESCryptoServiceProvider();

            dcsp.Key = Encoding.GetBytes("KEY_HERE");
            dcsp.Mode = CipherMode.CBC;
            // An all-zero IV, as a receiver that holds only the key uses; a random one is never sent.
            dcsp.IV = new byte[8];
            // Zero padding fills the last block with zero bytes, so trailing zero bytes in the
            // input can't be told apart from padding when decrypting.
            dcsp.Padding = PaddingMode.Zeros;
            ICryptoTransform ict = dcsp.CreateEncryptor();

            byte[] buffer = Encoding.GetBytes(strString);

            return Convert.ToBase64String(ict.TransformFinalBlock(buffer, 0, buffer.Length));
        }

        /// <summary>
        /// The private 'encoding' field is lazy-loaded when the 'Encoding'
        /// property is accessed.
        /// </summary>
        public Encoding Encoding
        {
            get
            {
                if (encoding == null)
                {
                    encoding = Encoding.UTF8;
                }
                return encoding;
            }
            // Assigning null makes the next get fall back to UTF-8.
            set { encoding = value; }
        }
    }
}
