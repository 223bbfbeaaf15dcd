/*
 * Checks frmStart and what it opens: the registration dialog shown with the menu, free play and
 * key checks, quitting, the sound toggle passed to new games, the instructions slideshow and the
 * end screen. Menu shows the start menu and settles its dialog either by free play or by closing
 * it; the tests treat a closed dialog as a registered session.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace TowersOfSeldenia.Tests
{
    public class StartTests
    {
        public StartTests() { Ui.Clean(); }

        /// <summary>
        /// Shows the menu as Program.Main does; its registration dialog is answered with free play
        /// (adding the messages seen to seen, when given) or closed.
        /// </summary>
        static frmStart Menu(bool freePlay, List<string> seen = null)
        {
            var menu = new frmStart();
            var answered = Ui.Answer(() => menu.Show(), f =>
            {
                if (freePlay) Ui.Tap(f, "pctFreePlay"); else f.Close();
            });
            if (seen != null) seen.AddRange(answered);
            return menu;
        }

        [Fact]
        public void MainMenuShowsItsPicturesBehindTheRegistrationDialog()
        {
            var menu = new frmStart();
            var dialogs = Ui.Answer(() => menu.Show());

            // Only the registration dialog comes up while the menu is shown.
            Assert.Equal(new[] { "frmRegisterGame" }, dialogs);
            var pictures = menu.Controls.OfType<PictureBox>().ToList();
            // The menu carries six pictures, each with an image loaded.
            Assert.Equal(6, pictures.Count);
            Assert.All(pictures, p => Assert.NotNull(p.Image));
        }

        [Fact]
        public void FreePlayShowsTheFreeGameMessageAndTheMenuStartsFreeGames()
        {
            var seen = new List<string>();
            var menu = Menu(true, seen);

            Assert.Equal("frmRegisterGame", seen[0]);
            // Free play is followed by the free-game message.
            Assert.StartsWith("The freegame allows you to play only the first 4 Levels!", seen[1]);
            Ui.Tap(menu, "pctnew");
            Assert.True(Ui.Get<bool>(Ui.Open("frmGamemode"), "_isFreeGame"));
        }

        [Fact]
        public void ValidateRefusesBadFieldsAndWrongKeysAndStoresNothing()
        {
            var form = new frmRegisterGame();
            var email = Ui.Get<TextBox>(form, "txtEmail");
            var key = Ui.Get<TextBox>(form, "txtKey");
            var panel = Ui.Get<InputPanel>(form, "inputPanel1");

            // The keyboard picture switches the soft keyboard on; a failed accept switches it off
            // again.
            Ui.Tap(form, "pctKeyboard");
            Assert.True(panel.Enabled);
            // An email without @ fails the field check before any key check.
            email.Text = "player.mail.example";
            key.Text = "abcdefghij";
            Assert.Equal(new[] { "Invalid inputfields!" }, Ui.Answer(() => Ui.Tap(form, "pctAccept")));
            Assert.False(panel.Enabled);

            email.Text = "player@mail.example";
            // With a well-formed email the key itself is checked and refused.
            Assert.Equal(new[] { "Key Rejected" }, Ui.Answer(() => Ui.Tap(form, "pctAccept")));
            Assert.False(File.Exists(Path.Combine(Ui.Dir, "mydata.scr")));
            // A refused key writes no account file and does not switch to free play.
            Assert.False(form.getIsFreeGame());
        }

        [Fact]
        public void QuitOnTheRegistrationScreenEndsTheProgram()
        {
            var menu = new frmStart();
            // Mono goes on to show the menu that Application.Exit has disposed, and throws.
            try { Ui.Answer(() => menu.Show(), f => Ui.Tap(f, "pctQuit")); }
            catch (System.ObjectDisposedException) { }
            Assert.True(menu.IsDisposed);
        }

        [Fact]
        public void SoundSettingGoesIntoTheNextGame()
        {
            var menu = Menu(false);
            // The first toggle turns sound off for the game mode screen opened next; the second
            // toggle turns it back on before the second screen opens.
            Ui.Tap(menu, "pctSound");
            Ui.Tap(menu, "pctnew");
            var quietMode = Ui.Open("frmGamemode");
            Ui.Tap(menu, "pctSound");
            Ui.Tap(menu, "pctnew");

            frmHanoi quiet = null;
            // Each game mode screen passes on the setting it was opened with.
            Ui.Answer(() => Ui.Tap(quietMode, "pctnew"), f => { quiet = (frmHanoi)f; f.Hide(); });
            frmHanoi loud = null;
            Ui.Answer(() => Ui.Tap(Ui.Open("frmGamemode"), "pctnew"), f => { loud = (frmHanoi)f; f.Hide(); });

            Assert.False(Ui.Get<bool>(Ui.Get<clsSound>(quiet, "snd"), "soundEnabled"));
            var sound = Ui.Get<clsSound>(loud, "snd");
            Assert.True(Ui.Get<bool>(sound, "soundEnabled") && Ui.Get<bool>(sound, "FxAvailable"));
            // The effect sound file must exist at the path the player was given.
            Assert.True(File.Exists(Ui.Get<System.Media.SoundPlayer>(sound, "sndFx").SoundLocation));
            // Tapping a tower with sound on runs the effect path.
            Ui.Tap(loud, "toren1");
        }

        [Fact]
        public void InstructionsRunTheSlideshowAndCloseTenSecondsAfterTheTap()
        {
            var menu = Menu(false);
            Ui.Tap(menu, "pctinstr");
            var instructions = (frmInstructions)Ui.Open("frmInstructions");
            var picture = Ui.Get<PictureBox>(instructions, "pctBG");
            var timer = Ui.Get<Timer>(instructions, "tmr");

            Ui.Tap(picture);
            Assert.True(timer.Enabled);
            Assert.Equal(1000, timer.Interval);
            // Ticks 1 to 8 each show the next slide, tick 9 keeps the last one, and tick 10, ten
            // seconds after the tap, closes the form.
            for (int i = 1; i <= 9; i++)
            {
                var before = picture.Image;
                Ui.Call(instructions, "tmr_Tick", null, null);
                Assert.Equal(i <= 8, before != picture.Image);
            }
            Assert.False(instructions.IsDisposed);
            Ui.Call(instructions, "tmr_Tick", null, null);
            Assert.True(instructions.IsDisposed);
        }

        [Fact]
        public void ALaterTapClosesTheInstructions()
        {
            var instructions = new frmInstructions();
            instructions.Show();
            Ui.Tap(instructions, "pctBG");
            Ui.Call(instructions, "tmr_Tick", null, null);
            // Once the slideshow runs, a second tap closes the form at once.
            Ui.Tap(instructions, "pctBG");
            Assert.True(instructions.IsDisposed);
        }

        [Fact]
        public void QuitShowsTheEndScreenInAFreeGameAndEndsAtOnceWhenRegistered()
        {
            var free = Menu(true);
            // In a free game quit shows the end screen first, and the menu stays until that screen
            // is tapped.
            Ui.Tap(free, "pctquit");
            var ending = Ui.Open("frmEnding");
            Assert.False(free.IsDisposed);
            Ui.Tap(ending, "pctBG");
            Assert.True(free.IsDisposed && ending.IsDisposed);

            var registered = Menu(false);
            // When registered, quit disposes the menu with no end screen.
            Ui.Tap(registered, "pctquit");
            Assert.True(registered.IsDisposed);
        }
    }
}
