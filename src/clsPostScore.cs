/*
 * Submits a score and player name to an online high-score page with one blocking HTTP GET made in
 * the constructor. The response body is read and discarded, and any failure, including a network
 * error or an HTTP error status, is shown in a message box instead of being thrown.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace TowersOfSeldenia
{
    public class clsPostScore
    {
        public clsPostScore(int score, string naam)
        {
            try
            {
                // A null name is sent as an empty value; any other name is percent-escaped.
                string URL = "http://highscores.example/scores/enterScore.php?name=" + (naam == null ? string.Empty : Uri.EscapeDataString(naam)) + "&score=" + score;

                // three sentences you always use, to set up the http connection
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(URL);
                req.Credentials = System.Net.CredentialCache.DefaultCredentials;
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                // get a stream representing the response
                Stream ReceiveStream = response.GetResponseStream();
                StreamReader sr = new StreamReader(ReceiveStream);

                sr.ReadToEnd();

                sr.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }
    }
}
