using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TowersOfSeldenia.Tests
{
    public class StartTests
    {
        public StartTests() { Ui.Clean(); }

        [Fact]
        public void MainMenuShowsItsPicturesBehindTheRegistrationDialog()
        {
            var menu = new frmStart();
            var dialogs = Ui.Answer(() => menu.Show());

            Assert.Equal(new[] { "frmRegisterGame" }, dialogs);
            var pictures = menu.Controls.OfType<PictureBox>().ToList();
            Assert.Equal(6, pictures.Count);
            Assert.All(pictures, p => Assert.NotNull(p.Image));
            Ui.CloseAll();
        }
    }
}
