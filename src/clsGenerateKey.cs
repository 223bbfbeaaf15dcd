/*
 * Derives hex MD5 strings from an email address and a fixed salt string: one for a mail and score
 * pair, and one short registration key per mail that ValidateKey checks by exact string
 * comparison. GetMD5Hash turns the UTF-8 bytes of its input into 32 lowercase hex characters, and
 * both derivations hash a concatenation of such digests again.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace TowersOfSeldenia
{
    public static class clsGenerateKey
    {
        public static string generateHash(string mail, string score)
        {
            string key = string.Empty;
            
            key += GetMD5Hash(mail);
            key += GetMD5Hash(score);
            key += GetMD5Hash("SALT_PLACEHOLDER");

            // The three 32-character digests make a 96-character string, and its digest is
            // returned.
            return GetMD5Hash(key);
        }

        public static bool ValidateKey(string mail, string key)
        {
                if (key == GenerateKey(mail))
                {
                    return true;
                }
            

            return false;
        }

        private static string GenerateKey(string mail)
        {
            string key = string.Empty;
            key += GetMD5Hash(mail);
            key += GetMD5Hash("SALT_PLACEHOLDER");
            key = GetMD5Hash(key);
            // Keeps characters 5 through 14 of the 32-character digest, so every valid key is
            // exactly 10 characters long.
            key = key.Substring(5, 10);
            return key;
        }

        private static string GetMD5Hash(string input)
        {
            MD5 md5Hasher = new MD5CryptoServiceProvider();

            byte[] data = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(input));

            StringBuilder sBuilder = new StringBuilder(); 

            foreach (byte b in data)
            {
    	        sBuilder.Append(b.ToString("x2").ToLower());
            } 

                return sBuilder.ToString();
        }

    }
}
