/*
 * Checks the score path after a game: the name keypad of frmInsertName, the local top five kept by
 * clsScoreReaderWriter, and the wall of fame that shows it. Type turns a string into taps: '<' on
 * the backspace picture and each letter on its upper-case key. The tests read the file back
 * through new clsScoreReaderWriter instances.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TowersOfSeldenia.Tests
{
    public class ScoreTests
    {
        public ScoreTests() { Ui.Clean(); }

        static void Type(frmInsertName form, string keys)
        {
            foreach (char c in keys)
                Ui.Tap(form, c == '<' ? "pctBackspace" : "pct" + char.ToUpper(c));
        }

        [Fact]
        public void TheNameAndScoreGoIntoTheTopFiveAndTheWallOfFameOpensToPost()
        {
            var win = new frmGewonnen(1234, false);
            win.Show();
            Ui.Tap(win, "pctBG");
            var entry = (frmInsertName)Ui.Open("frmInsertName");
            // annx, one backspace, then e: anne.
            Type(entry, "annx<e");
            Ui.Tap(entry, "pctOk");

            Assert.True(entry.IsDisposed);
            var scores = new clsScoreReaderWriter();
            Assert.Equal("anne", scores.Names[0]);
            Assert.Equal("1234", scores.Points[0]);
            var wall = Ui.Open("frmWallOfFame");
            // Confirming a name opens the wall of fame in post mode with the score just reached.
            Assert.Equal("post", Ui.Get<string>(wall, "_action"));
            Assert.Equal(1234, Ui.Get<int>(wall, "_huidigeScore"));
        }

        [Fact]
        public void TheNameStopsAt13LettersAndAnEmptyNameIsStoredAsNoname()
        {
            var entry = new frmInsertName(50, true);
            // 16 letters are typed, but the name keeps only the first 13.
            Type(entry, "abcdefghijklmnop");
            Assert.Equal("abcdefghijklm", Ui.Get<string>(entry, "_name"));

            entry = new frmInsertName(40, true);
            // A backspace on an empty name leaves it empty, and the confirmed empty name is stored
            // as noname in the top place.
            Type(entry, "<");
            Ui.Tap(entry, "pctOk");
            Assert.Equal("noname", new clsScoreReaderWriter().Names[0]);
        }

        [Fact]
        public void TheTopFiveKeepsTheBestFirstAndDropsTheSixth()
        {
            var empty = new clsScoreReaderWriter();
            Assert.Equal(new[] { "0", "0", "0", "0", "0" }, empty.Points);
            Assert.Equal(new[] { "", "", "", "", "" }, empty.Names);

            int[] scores = { 300, 500, 100, -20, 400, 200 };
            for (int i = 0; i < scores.Length; i++)
                new clsScoreReaderWriter().writeScore("p" + i, scores[i]);

            var top = new clsScoreReaderWriter();
            Assert.Equal(new[] { "500", "400", "300", "200", "100" }, top.Points);
            Assert.Equal(new[] { "p1", "p4", "p0", "p5", "p2" }, top.Names);
        }

        [Fact]
        public void TheWallOfFameShowsTheTopFiveAndATapOnItCloses()
        {
            new clsScoreReaderWriter().writeScore("low", 100);
            new clsScoreReaderWriter().writeScore("high", 900);
            var menu = new frmStart();
            Ui.Answer(() => menu.Show());
            Ui.Tap(menu, "pcthigh");
            var wall = Ui.Open("frmWallOfFame");

            var first = Ui.Get<clsNameAndScore>(wall, "score1");
            var bar = Ui.Get<clsNameWrite>(first, "name");
            using (var painted = new System.Drawing.Bitmap(bar.Width, bar.Height))
            {
                using (var g = System.Drawing.Graphics.FromImage(painted))
                    Ui.Call(bar, "OnPaint", new PaintEventArgs(g, bar.ClientRectangle));
                var barColour = ((System.Drawing.Bitmap)Ui.Get<System.Drawing.Image>(bar, "_bgbar")).GetPixel(0, 0);
                // Pixel (1,1) of the painted bar matches the colour of the bar's own picture, so
                // OnPaint draws that picture as the background.
                Assert.Equal(barColour, painted.GetPixel(1, 1));
            }
            Assert.Equal("high", Ui.Get<string>(Ui.Get<clsNameWrite>(first, "name"), "_name"));
            Assert.Equal("900", Ui.Get<string>(Ui.Get<clsScore>(first, "score"), "score"));
            Assert.Equal("low", Ui.Get<string>(Ui.Get<clsNameWrite>(Ui.Get<clsNameAndScore>(wall, "score2"), "name"), "_name"));
            // Unfilled places show an empty name, and the fifth entry still fits inside the form.
            Assert.Equal("", Ui.Get<string>(Ui.Get<clsNameWrite>(Ui.Get<clsNameAndScore>(wall, "score5"), "name"), "_name"));
            Assert.True(Ui.Get<clsNameAndScore>(wall, "score5").Bottom <= wall.Height);

            // A tap on the background closes the wall.
            Ui.Tap(wall, "pctBg");
            Assert.True(wall.IsDisposed);
        }

        [Fact]
        public void TheOnlinePictureOpensNothingWithoutARegistrationAndHidesAfterATap()
        {
            var wall = new frmWallOfFame("post", 300, false);
            wall.Show();
            var online = Ui.Get<PictureBox>(wall, "pctOnlineHighscore");
            // With no account written in this test, the tap opens no send form, and the picture is
            // hidden anyway.
            Ui.Tap(online);
            Assert.Null(Ui.Open("frmSendScoreOnline"));
            Assert.False(online.Visible);
        }
    }
}
