/*
 * Checks saving on the close question and resuming from the menu: the save file, the state a
 * resumed frmHanoi gets back, and that resuming or refusing removes the file. CloseAndAnswer taps
 * the close picture, expects the question to be shown and enabled, then answers it. A yes saves
 * the game and leaves it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TowersOfSeldenia.Tests
{
    public class SaveTests
    {
        public SaveTests() { Ui.Clean(); }

        static string SaveFile { get { return Path.Combine(Ui.Dir, "savegame.bin"); } }

        static void CloseAndAnswer(frmHanoi game, string answer)
        {
            Ui.Tap(game, "pctClose");
            var question = Ui.Get<clsQuestion>(game, "vraag");
            Assert.True(question.Visible && question.Enabled);
            Ui.Tap(answer == "yes" ? question.pctYes : question.pctNo);
        }

        [Fact]
        public void YesSavesTheGameWithTheHeldStoneAndLeaves()
        {
            var game = new frmHanoi(false, 0, false, false);
            game.Show();
            // Picks up 8, the top stone of level 1, so the save holds a stone in hand together
            // with its source tower.
            Ui.Tap(game, "toren1");
            CloseAndAnswer(game, "yes");

            Assert.True(game.IsDisposed);
            var saved = new clsSaveGame().loadGame();
            Assert.Equal(8, saved.TempBlockNr);
            Assert.Equal(1, saved.TempBlokVanStok);
        }

        [Fact]
        public void ResumeYesRestoresScoreLevelCountersPegsAndHeldStoneAndDeletesTheFile()
        {
            var game = new frmHanoi(false, 0, false, false);
            game.Show();
            Ui.Set(game, "level", 3);
            Ui.Call(game, "StartGame");
            Ui.Set(game, "score", 2500);
            // Level 3 has stones 10 to 6: 6 goes to tower 3 for one move, then 7 is picked up and
            // held, and the tick adds one second.
            Ui.Tap(game, "toren1");
            Ui.Tap(game, "toren3");
            Ui.Tap(game, "toren1");
            Ui.Call(game, "tmr_Tick", null, null);
            CloseAndAnswer(game, "yes");

            var menu = new frmGamemode(true, false, false);
            menu.Show();
            Ui.Tap(menu, "pctnew");
            var question = Ui.Get<clsQuestion>(menu, "vraag");
            Assert.True(question.Visible);
            frmHanoi resumed = null;
            Ui.Answer(() => Ui.Tap(question.pctYes), f => { resumed = (frmHanoi)f; f.Hide(); });

            Assert.False(File.Exists(SaveFile));
            Assert.Equal(3, Ui.Get<int>(resumed, "level"));
            Assert.Equal(2500, Ui.Get<int>(resumed, "score"));
            Assert.Equal(1, Ui.Get<int>(resumed, "aantalStappen"));
            Assert.Equal(1, Ui.Get<int>(resumed, "aantalSeconden"));
            // The held 7 is off tower 1; it comes back as tempBlockNr with action set.
            Assert.Equal(new[] { 10, 9, 8, 0 }, Ui.Get<int[]>(resumed, "stok1").Take(4));
            Assert.Equal(new[] { 6, 0 }, Ui.Get<int[]>(resumed, "stok3").Take(2));
            Assert.Equal(7, Ui.Get<int>(resumed, "tempBlockNr"));
            Assert.Equal("set", Ui.Get<string>(resumed, "action"));

            // The held stone goes back down, and the level after the resumed one gets its bonus.
            Ui.Tap(resumed, "toren1");
            // These taps put 7 back, lift 6 off tower 3 and set it on 7, so tower 1 again holds
            // all five stones that FinishLevel expects.
            Ui.Tap(resumed, "toren3");
            Ui.Tap(resumed, "toren1");
            GameTests.FinishLevel(resumed);
            int score = Ui.Get<int>(resumed, "score");
            Ui.Tap(Ui.Get<Panel>(resumed, "pnlPopup").Controls[0]);
            // Level 4's bonus is 4000, as level 2's is 2000 in the next test.
            Assert.Equal(score + 4000, Ui.Get<int>(resumed, "score"));
        }

        [Fact]
        public void AGameSavedBetweenTwoLevelsResumesAtTheNextLevelAfresh()
        {
            var game = new frmHanoi(false, 0, false, false);
            game.Show();
            // After FinishLevel the level-end popup is up, so the save falls between two levels.
            GameTests.FinishLevel(game);
            int score = Ui.Get<int>(game, "score");
            CloseAndAnswer(game, "yes");

            // With true as the third argument the new game reads the save.
            var resumed = new frmHanoi(false, 0, true, false);
            Assert.Equal(2, Ui.Get<int>(resumed, "level"));
            Assert.Equal(score + 2000, Ui.Get<int>(resumed, "score"));
            Assert.Equal(new[] { 10, 9, 8, 7, 0 }, Ui.Get<int[]>(resumed, "stok1").Take(5));
        }

        [Fact]
        public void ResumeNoDeletesTheFileAndStartsAfresh()
        {
            // Any save will do here; none of its contents may reach the fresh game.
            new clsSaveGame(new int[10], new int[10], new int[10], 5, 1, 1, 100, 0, 0, 0).saveGame();
            var menu = new frmGamemode(true, false, false);
            menu.Show();
            Ui.Tap(menu, "pctnew");
            frmHanoi fresh = null;
            Ui.Answer(() => Ui.Tap(Ui.Get<clsQuestion>(menu, "vraag").pctNo), f => { fresh = (frmHanoi)f; f.Hide(); });

            Assert.False(File.Exists(SaveFile));
            Assert.Equal(1, Ui.Get<int>(fresh, "level"));
            // 1000 is the start score of a new game at level 1.
            Assert.Equal(1000, Ui.Get<int>(fresh, "score"));
        }
    }
}
