/*
 * Shows the full-screen mode choice: a new-game picture and a training picture over a stretched
 * background, placed by scaling coordinates from the 480×800 layout. Training opens
 * frmLevelSelect. New game checks for a saved game through clsSaveGame. Without one it runs
 * frmHanoi directly; with one it disables the screen and shows a clsQuestion, and the yes or no
 * answer, delivered through KnopGedrukt, decides whether the save is kept or deleted before
 * frmHanoi starts. The sound and free-game flags from the constructor are passed on to whichever
 * form opens next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TowersOfSeldenia;

namespace TowersOfSeldenia
{
    public class frmGamemode : Form
    {
        private clsScaledSize scaleme;

        private Image bgimage = Properties.Resources.selectmode;
        private Image newgame = Properties.Resources.selectnew;
        private Image training = Properties.Resources.selecttrain;

        private bool soundEnabled;
        private bool resumeGame;

        private PictureBox pctbg = new PictureBox();
        private PictureBox pctnew = new PictureBox();
        private PictureBox pcttraining = new PictureBox();

        clsQuestion vraag;

        private bool _isFreeGame;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmGamemode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Name = "frmGamemode";
            this.Text = "frmGamemode";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public frmGamemode(Boolean geluidaanuit, bool resume, bool isFreeGame)
        {
            InitializeComponent();
            soundEnabled = geluidaanuit;
            resumeGame = resume;
            _isFreeGame = isFreeGame;

            this.WindowState = FormWindowState.Maximized;
            this.Menu = null;
            this.Text = string.Empty;
            this.ControlBox = false;

            // The scaler takes the form's Width and Height as they stand at this point, after the
            // window settings above, and all picture sizes and positions below follow from it.
            scaleme = new clsScaledSize(this.Width, this.Height);

            //scaling together with background
            pctbg.Width = this.Width;
            pctbg.Height = this.Height;
            pctbg.Image = bgimage;
            pctbg.SizeMode = PictureBoxSizeMode.StretchImage;

            pctnew.Image = newgame;
            pctnew.Width = scaleme.scaleSize(newgame.Width, "w");
            pctnew.Height = scaleme.scaleSize(newgame.Height, "h");
            pctnew.Left = scaleme.scaleSize(103, "w");
            pctnew.Top = scaleme.scaleSize(150, "h");
            pctnew.SizeMode = PictureBoxSizeMode.StretchImage;

            pcttraining.Width = scaleme.scaleSize(training.Width, "w");
            pcttraining.Height = scaleme.scaleSize(training.Height, "h");
            pcttraining.Image = training;
            pcttraining.Left = scaleme.scaleSize(103, "w");
            pcttraining.Top = scaleme.scaleSize(445, "h");
            pcttraining.SizeMode = PictureBoxSizeMode.StretchImage;

            //frm question
            vraag = new clsQuestion(1, new Size(this.Width, this.Height));
            // Centers the question on the form using its own size.
            vraag.Left = (this.Width - vraag.Width) / 2;
            vraag.Top = (this.Height - vraag.Height) / 2;
            vraag.KnopGedrukt += new KnopGedruktDel(vraag_KnopGedrukt);
            this.Controls.Add(vraag);
            // Stays hidden until pctnew_Click finds an existing save.
            vraag.Visible = false;
            
            pctnew.Click += new EventHandler(pctnew_Click);
            pcttraining.Click += new EventHandler(pcttraining_Click);

            this.Controls.Add(pctnew);
            this.Controls.Add(pcttraining);
            // Controls added later sit lower in the z-order, so the background, added last, stays
            // behind both pictures.
            this.Controls.Add(pctbg);
        }

        void vraag_KnopGedrukt(object sender, JaNeeEventArgs e)
        {
            // Any Action other than "yes" or "no" does nothing and leaves the question showing.
            if (e.Action == "yes")
            {
                frmHanoi hanoi = new frmHanoi(soundEnabled, 0, true, _isFreeGame);
                // ShowDialog blocks until the game form closes; only then does this form close.
                hanoi.ShowDialog();
                this.Close();
            }
            else if (e.Action == "no")
            {
                // Answering no removes the save file before the game starts, and the game gets
                // false as its third argument, unlike the true in the yes branch.
                clsSaveGame game = new clsSaveGame();
                game.deleteDataFile();
                frmHanoi hanoi = new frmHanoi(soundEnabled, 0, false, _isFreeGame);
                hanoi.ShowDialog();
                this.Close();
            }
        }

        private void pcttraining_Click(object sender, EventArgs e)
        {
            frmLevelSelect select = new frmLevelSelect(soundEnabled, _isFreeGame);
            // Show does not block, so this form closes right after the level selection appears.
            select.Show();
            this.Close();
        }
      

        private void pctnew_Click(object sender, EventArgs e)
        {
            clsSaveGame game = new clsSaveGame();

            if (game.checkExisting())
            {
                // Disables every control, the question included, so the pictures ignore taps while
                // the question is up.
                foreach (Control c in this.Controls)
                {
                    c.Enabled = false;
                }
                // Re-enables the question itself after the loop has disabled it.
                vraag.Enabled = true;
                vraag.Visible = true;
                // Mono stacks the question under the pictures when showing it brings up the scroll
                // bars; moving it down and back to the front restacks it on top.
                this.Controls.SetChildIndex(vraag, 1);
                vraag.BringToFront();
            }
            else
            {
                frmHanoi hanoi = new frmHanoi(soundEnabled, 0, false, _isFreeGame);
                hanoi.ShowDialog();
                this.Close();
            }
        }
    }
}
