/*
 * Drives frmHanoi and the menus that open it by tapping its pictures, checking stone layout, move
 * handling, scoring, level progression, free-game limits and training mode. A tap on a source
 * tower and then on a target tower makes one move. Solve plays the recursive solution: stones-1
 * aside, the largest across, then stones-1 back on top. FinishLevel shortens a level by
 * rearranging the peg arrays directly, so only one real move remains, which lets tests reach the
 * end of higher levels quickly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TowersOfSeldenia.Tests
{
    public class GameTests
    {
        public GameTests() { Ui.Clean(); }

        static void Move(frmHanoi game, int from, int to)
        {
            Ui.Tap(game, "toren" + from);
            Ui.Tap(game, "toren" + to);
        }

        /// <summary>
        /// For 3 stones this makes 2^3−1 = 7 moves and for 4 stones 15, the counts the scoring test
        /// charges.
        /// </summary>
        static void Solve(frmHanoi game, int stones, int from, int to, int via)
        {
            if (stones == 0) return;
            Solve(game, stones - 1, from, via, to);
            Move(game, from, to);
            Solve(game, stones - 1, via, to, from);
        }

        /// <summary>
        /// Sets the level's stones on tower 3 but its smallest, left on tower 1, and makes the last
        /// move.
        /// </summary>
        internal static void FinishLevel(frmHanoi game)
        {
            int level = Ui.Get<int>(game, "level");
            var stok1 = Ui.Get<int[]>(game, "stok1");
            var stok3 = Ui.Get<int[]>(game, "stok3");
            // A level L has L+2 stones in stok1 at indices 0 to L+1. At level 1, for example,
            // stok1 is 10,9,8: 10 and 9 go to stok3, 8 is left alone at stok1[0], and the move
            // from 1 to 3 ends the level.
            for (int i = 0; i < level + 1; i++) { stok3[i] = stok1[i]; stok1[i] = 0; }
            stok1[0] = stok1[level + 1];
            stok1[level + 1] = 0;
            Move(game, 1, 3);
        }

        static frmHanoi StartAt(int level, bool isFreeGame)
        {
            // StartGame is called after level is set, so the pegs hold that level's stones, which
            // FinishLevel relies on.
            var game = new frmHanoi(false, 0, false, isFreeGame);
            game.Show();
            Ui.Set(game, "level", level);
            Ui.Call(game, "StartGame");
            return game;
        }

        [Fact]
        public void NewGamePlaysLevel1ToTheNextLevel()
        {
            var menu = new frmGamemode(false, false, true);
            Ui.Answer(() => Ui.Tap(menu, "pctnew"), f =>
            {
                var game = (frmHanoi)f;
                Assert.Equal(new[] { 10, 9, 8, 0 }, Ui.Get<int[]>(game, "stok1").Take(4));
                Solve(game, 3, 1, 3, 2);
                Assert.True(Ui.Get<Panel>(game, "pnlPopup").Visible);
                Assert.False(Ui.Get<clsTower>(game, "toren3").Enabled);
                Ui.Tap(Ui.Get<Panel>(game, "pnlPopup").Controls[0]);
                Assert.True(Ui.Get<clsTower>(game, "toren3").Enabled);
                // After the popup is tapped, level 2 starts with one more stone, 7.
                Assert.Equal(new[] { 10, 9, 8, 7, 0 }, Ui.Get<int[]>(game, "stok1").Take(5));
                f.Close();
            });
            Assert.True(menu.IsDisposed);
        }
    
        [Fact]
        public void AStoneIsRefusedOnASmallerOneButTheMoveCountsAndAnEmptyTowerGivesNothing()
        {
            var game = new frmHanoi(false, 0, false, false);
            Ui.Tap(game, "toren2");
            // Tapping an empty tower picks up nothing, so the form still waits for a source.
            Assert.Equal("get", Ui.Get<string>(game, "action"));

            Move(game, 1, 3);
            // The second move picks up 9 and is refused on 8: 9 stays held, off tower 1, yet the
            // move count rises to 2.
            Move(game, 1, 3);
            Assert.Equal(new[] { 8, 0 }, Ui.Get<int[]>(game, "stok3").Take(2));
            Assert.Equal(new[] { 10, 0 }, Ui.Get<int[]>(game, "stok1").Take(2));
            Assert.Equal("set", Ui.Get<string>(game, "action"));
            Assert.Equal(9, Ui.Get<int>(game, "tempBlockNr"));
            Assert.Equal(2, Ui.Get<int>(game, "aantalStappen"));

            Ui.Tap(game, "toren2");
            Assert.Equal(new[] { 9, 0 }, Ui.Get<int[]>(game, "stok2").Take(2));
            Assert.Equal(3, Ui.Get<int>(game, "aantalStappen"));
        }

        [Fact]
        public void ASolvedLevelGivesItsBonusLessMoveAndSecondPenalties()
        {
            var game = new frmHanoi(false, 0, false, false);
            game.Show();
            for (int i = 0; i < 5; i++) Ui.Call(game, "tmr_Tick", null, null);
            Solve(game, 3, 1, 3, 2);

            // Start score 1000 plus level 1's 1000, less 7 moves at 8 each and 5 ticks at 1 each:
            // 1939.
            Assert.Equal(1000 + 1000 - 7 * 8 - 5, Ui.Get<int>(game, "score"));
            Assert.Equal("1939", Ui.Get<string>(Ui.Get<clsScore>(game, "scoreObject"), "score"));

            // Level 2 is charged its own moves and seconds only.
            Ui.Tap(Ui.Get<Panel>(game, "pnlPopup").Controls[0]);
            for (int i = 0; i < 2; i++) Ui.Call(game, "tmr_Tick", null, null);
            Solve(game, 4, 1, 3, 2);
            // 1939, plus 2000 twice, less 15 moves at 7 each and 2 ticks: 5832.
            Assert.Equal(1939 + 2000 + 2000 - 15 * 7 - 2, Ui.Get<int>(game, "score"));
        }

        [Fact]
        public void AFreeGameEndsAfterLevel4AndARegisteredOneAfterLevel8()
        {
            var free = StartAt(4, true);
            // Finishing level 4 of a free game brings up the free-game message, closes the game
            // and opens the win screen.
            var seen = Ui.Answer(() => FinishLevel(free));
            Assert.StartsWith("The freegame allows you to play only the first 4 Levels!", seen.Single());
            Assert.True(free.IsDisposed);
            Assert.NotNull(Ui.Open("frmGewonnen"));
            Ui.CloseAll();

            var registered = StartAt(4, false);
            FinishLevel(registered);
            Assert.True(Ui.Get<Panel>(registered, "pnlPopup").Visible);
            // A registered game instead moves on to level 5, with no win screen.
            Assert.Equal(5, Ui.Get<int>(registered, "level"));
            Assert.Null(Ui.Open("frmGewonnen"));

            registered = StartAt(8, false);
            // At level 8 even a registered game ends, with no message, on the win screen.
            Assert.Empty(Ui.Answer(() => FinishLevel(registered)));
            Assert.True(registered.IsDisposed);
            Assert.NotNull(Ui.Open("frmGewonnen"));
        }

        [Fact]
        public void GivingUpTakesThePenaltiesAndTheWinScreenLeadsToTheNameEntry()
        {
            var start = new frmStart();
            Ui.Answer(() => start.Show());
            Ui.Tap(start, "pctnew");
            var menu = Ui.Open("frmGamemode");
            Ui.Answer(() => Ui.Tap(menu, "pctnew"), f =>
            {
                var game = (frmHanoi)f;
                Move(game, 1, 3);
                // One move and three ticks give 1000 − 8 − 3 = 989, the score asserted on the win
                // screen.
                for (int i = 0; i < 3; i++) Ui.Call(game, "tmr_Tick", null, null);
                Ui.Tap(game, "pctClose");
                // No on the close question gives up the game: it ends on the win screen and the
                // start menu is enabled again.
                Ui.Tap(Ui.Get<clsQuestion>(game, "vraag").pctNo);
            });

            Assert.True(menu.IsDisposed);
            Assert.True(start.Enabled);
            var win = Ui.Open("frmGewonnen");
            Assert.Equal("989", Ui.Get<string>(Ui.Get<clsEindScore>(win, "eindScore"), "score"));
            Ui.Tap(win, "pctBG");
            Assert.True(win.IsDisposed);
            Assert.Equal(989, Ui.Get<int>(Ui.Open("frmInsertName"), "_score"));
        }

        [Fact]
        public void TrainingPlaysTheChosenLevelOnceAndItsCloseLeavesWithoutAsking()
        {
            var select = new frmLevelSelect(false, false);
            select.Show();
            Ui.Tap(select, "pct6");
            Assert.True(select.IsDisposed);
            var game = (frmHanoi)Ui.Open("frmHanoi");
            // pct6 opens level 6 with 8 stones, 10 down to 3.
            Assert.Equal(new[] { 10, 9, 8, 7, 6, 5, 4, 3, 0 }, Ui.Get<int[]>(game, "stok1").Take(9));
            FinishLevel(game);
            // Finishing a training level closes the game without a win screen.
            Assert.True(game.IsDisposed);
            Assert.Null(Ui.Open("frmGewonnen"));

            select = new frmLevelSelect(false, false);
            select.Show();
            Ui.Tap(select, "pct1");
            game = (frmHanoi)Ui.Open("frmHanoi");
            // In training the close tap disposes the game without asking the save question.
            Ui.Tap(game, "pctClose");
            Assert.True(game.IsDisposed);
        }

        [Fact]
        public void AFreeGameRefusesTrainingLevels5To8()
        {
            var select = new frmLevelSelect(false, true);
            select.Show();
            // In a free game pct5 brings only the message; the select screen stays open and no
            // game opens.
            var seen = Ui.Answer(() => Ui.Tap(select, "pct5"));
            Assert.StartsWith("Only the 4 first levels are available in free game mode.", seen.Single());
            Assert.False(select.IsDisposed);
            Assert.Null(Ui.Open("frmHanoi"));
            Ui.Tap(select, "pct4");
            Assert.Equal(4, Ui.Get<int>(Ui.Open("frmHanoi"), "level"));
        }
    }
}
