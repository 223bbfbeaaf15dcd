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
            Ui.Tap(game, "toren1");
            CloseAndAnswer(game, "yes");

            Assert.True(game.IsDisposed);
            var saved = new clsSaveGame().loadGame();
            Assert.Equal(8, saved.TempBlockNr);
            Assert.Equal(1, saved.TempBlokVanStok);
        }

        [Fact]
        public void ResumeYesRestoresScoreLevelAndCountersAndDeletesTheFile()
        {
            var game = new frmHanoi(false, 0, false, false);
            game.Show();
            Ui.Set(game, "level", 3);
            Ui.Set(game, "score", 2500);
            Ui.Set(game, "aantalStappen", 12);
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
            Assert.Equal(12, Ui.Get<int>(resumed, "aantalStappen"));
            Assert.Equal(1, Ui.Get<int>(resumed, "aantalSeconden"));
            Assert.Equal(new[] { 10, 9, 8, 7, 6 }, Ui.Get<int[]>(resumed, "stok1").Take(5));
        }

        [Fact]
        public void ResumeNoDeletesTheFileAndStartsAfresh()
        {
            new clsSaveGame(new int[10], new int[10], new int[10], 5, 1, 1, 100, 0, 0, 0).saveGame();
            var menu = new frmGamemode(true, false, false);
            menu.Show();
            Ui.Tap(menu, "pctnew");
            frmHanoi fresh = null;
            Ui.Answer(() => Ui.Tap(Ui.Get<clsQuestion>(menu, "vraag").pctNo), f => { fresh = (frmHanoi)f; f.Hide(); });

            Assert.False(File.Exists(SaveFile));
            Assert.Equal(1, Ui.Get<int>(fresh, "level"));
            Assert.Equal(1000, Ui.Get<int>(fresh, "score"));
        }
    }
}
