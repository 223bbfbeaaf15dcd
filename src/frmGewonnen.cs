/*
 * Shows the final score over a stretched full-screen picture and waits for one tap. The
 * constructor lays out the picture and the score bar, placing the bar through scaleme from the
 * form's size, and sends clicks on both to one handler. That handler opens frmInsertName with the
 * score and the free-game flag, then disposes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TowersOfSeldenia
{
    /// <summary>
    /// The win screen at the end of a game: the final score on its bar. A tap opens the name entry.
    /// </summary>
    public class frmGewonnen : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox pctBG = new PictureBox();
        private clsEindScore eindScore;
        private clsScaledSize scaleme;
        private int _score;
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
            // frmGewonnen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Name = "frmGewonnen";
            this.Text = "frmGewonnen";
            this.ResumeLayout(false);

        }

        public frmGewonnen(int score, bool isFreeGame)
        {
            InitializeComponent();
            _score = score;
            _isFreeGame = isFreeGame;

            this.WindowState = FormWindowState.Maximized;
            this.Menu = null;
            this.Text = string.Empty;
            this.ControlBox = false;

            // Built after the form is maximized, so the scaled positions below follow the form's
            // size at that point.
            scaleme = new clsScaledSize(this.Width, this.Height);

            pctBG.Image = TowersOfSeldenia.Properties.Resources.gewonnen;
            pctBG.Width = this.Width;
            pctBG.Height = this.Height;
            pctBG.SizeMode = PictureBoxSizeMode.StretchImage;
            pctBG.Click += new EventHandler(pctBG_Click);

            eindScore = new clsEindScore(scaleme);
            eindScore.setScore(score);
            eindScore.Left = scaleme.scaleSize(210, "w");
            eindScore.Top = scaleme.scaleSize(200, "h");
            // A tap on the score bar counts as a tap on the screen; without this the bar would
            // take the taps over its own area.
            eindScore.Click += new EventHandler(pctBG_Click);

            // Added before the picture, the score bar sits above it in the z-order and stays
            // visible.
            this.Controls.Add(eindScore);
            this.Controls.Add(pctBG);
        }

        /// <summary>
        /// The name entry is shown before this form is disposed.
        /// </summary>
        private void pctBG_Click(object sender, EventArgs e)
        {
            frmInsertName frmInsertName = new frmInsertName(_score, _isFreeGame);
            frmInsertName.Show();
            this.Dispose();
        }
    }
}
