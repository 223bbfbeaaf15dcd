/*
 * Checks the online parts: the address frmSendScoreOnline browses to, read from trace output; the
 * HTTP request clsPostScore sends, caught by a local listener set up as the proxy; and the shape
 * of clsEncryptString's output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace TowersOfSeldenia.Tests
{
    public class OnlineTests
    {
        public OnlineTests() { Ui.Clean(); }

        /// <summary>
        /// Keeps each traced line; Write is ignored because the tests match whole lines.
        /// </summary>
        class Recorder : TraceListener
        {
            public List<string> Lines = new List<string>();
            public override void Write(string message) { }
            public override void WriteLine(string message) { Lines.Add(message); }
        }

        [Fact]
        public void SubmitBrowsesToSendscoreWithIdNameScoreAndHash()
        {
            clsWriteReadAccount.WriteData("player@mail.example", "notakey");
            var recorder = new Recorder();
            Trace.Listeners.Add(recorder);
            try
            {
                var form = new frmSendScoreOnline("submit", "1234", clsWriteReadAccount.ReadData().Email, new DeviceID().StrDeviceID);
                form.Show();
                form.Dispose();
                form = new frmSendScoreOnline();
                form.Show();
                form.Dispose();
            }
            finally { Trace.Listeners.Remove(recorder); }

            // The submit address carries the machine name as device id, the email, the score and
            // the hash of email and score, joined by semicolons.
            string expected = "index.php?action=sendscore&encrypteddata=" + System.Environment.MachineName + ";player@mail.example;1234;"
                + clsGenerateKey.generateHash("player@mail.example", "1234");
            Assert.Contains(recorder.Lines, l => l.StartsWith("Surfen naar volgend adres: http://") && l.EndsWith(expected));
            // The form made without arguments browses to the site's index page.
            Assert.Contains(recorder.Lines, l => l.StartsWith("Surfen naar volgend adres: http://") && l.EndsWith("/index.php"));
        }

        [Fact]
        public void PostScoreSendsNameAndScoreToEnterScore()
        {
            // Port 0 lets the system choose a free port, read back from LocalEndpoint to build the
            // proxy address.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var request = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    // Only the request line is read; the reply states a 2-byte body, so the
                    // client's read can complete.
                    string line = new StreamReader(stream).ReadLine();
                    var reply = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 2\r\n\r\nok");
                    stream.Write(reply, 0, reply.Length);
                    return line;
                }
            });
            var proxy = WebRequest.DefaultWebProxy;
            // DefaultWebProxy is process-wide, so it is restored in finally.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            try
            {
                Assert.Empty(Ui.Answer(() => new clsPostScore(4321, "anne marie")));
            }
            finally { WebRequest.DefaultWebProxy = proxy; listener.Stop(); }

            // Through a proxy the request line carries the absolute URL, and the space in the name
            // is sent as %20.
            Assert.Matches(@"^GET http://[^/]+/scores/enterScore\.php\?name=anne%20marie&score=4321 HTTP", request.Result);
        }

        [Fact]
        public void Encrypt3DESGivesWholeDesBlocksInBase64AndTheSameTextTheSameMessage()
        {
            string message = new clsEncryptString().Encrypt3DES("id;anne;4321");
            // 12 bytes of text round up to two 8-byte DES blocks, 16 bytes in all.
            Assert.Equal(16, Convert.FromBase64String(message).Length);
            Assert.Equal(message, new clsEncryptString().Encrypt3DES("id;anne;4321"));
        }
    }
}
