/*
 * Runs the start menu: a stretched background with picture-box buttons for sound, high scores,
 * instructions, new game and quit. The constructor maximizes the form without chrome. It sizes and
 * places each button through clsScaledSize, wires the click handlers, and adds the background
 * last. On Load, the form hides the input panel and shows the registration dialog modally if
 * stored account data fail the comparison. The sound flag and the free-game flag are passed on to
 * the forms that the buttons open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace TowersOfSeldenia
{
	/// <summary>
	/// Summary description for frmStart.
	/// </summary>
	public class frmStart : System.Windows.Forms.Form
    {
        #region variables
        private System.Windows.Forms.PictureBox pctbg = new PictureBox();
        private System.Windows.Forms.PictureBox pctnew = new PictureBox();
        private System.Windows.Forms.PictureBox pctinstr = new PictureBox();
        private System.Windows.Forms.PictureBox pcthigh = new System.Windows.Forms.PictureBox();
        private System.Windows.Forms.PictureBox pctquit = new System.Windows.Forms.PictureBox();
        private System.Windows.Forms.PictureBox pctSound = new PictureBox();
        /// <summary>
        /// Built from the form size after the window is set to maximized. Every scaleSize call
        /// passes "w" for horizontal values and "h" for vertical ones.
        /// </summary>
        private clsScaledSize scaleme;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        /// <summary>
        /// One registration form lives as long as the menu, so the load-time dialog and the later
        /// getIsFreeGame calls use the same instance.
        /// </summary>
        frmRegisterGame frmRegister = new frmRegisterGame();
        Image bgimage = TowersOfSeldenia.Properties.Resources.begin;
        Image newgame = TowersOfSeldenia.Properties.Resources.newgame;
        Image instr = TowersOfSeldenia.Properties.Resources.instructionmenu;
        Image hightscore = TowersOfSeldenia.Properties.Resources.highscoremenu;
        Image quitgame = TowersOfSeldenia.Properties.Resources.quit;
        private bool soundEnabled = true;
        /// <summary>
        /// Cached free-game flag. It is refreshed from frmRegister only on the new-game and quit
        /// taps, so it stays false when the high-score view reads it before either of those taps.
        /// </summary>
        bool _isFreeGame = false;
        #endregion
        #region INIT
 		private System.ComponentModel.Container components = null;

		public frmStart()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.WindowState = FormWindowState.Maximized;
            this.Menu = null;
            this.Text = string.Empty;
            this.ControlBox = false;
            this.scaleme = new clsScaledSize(this.Width, this.Height);
           
            this.pctbg.Width = this.Width;
            this.pctbg.Height = this.Height;
            this.pctbg.Image = bgimage;
			pctbg.SizeMode = PictureBoxSizeMode.StretchImage;
            //Soundbuttonpositie
            this.pctSound.Image = TowersOfSeldenia.Properties.Resources.soundon;
            this.pctSound.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.soundon.Width, "w");
            this.pctSound.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.soundon.Height, "h");
            // Left and Top come from fixed layout numbers passed through scaleme, in the same way
            // as the picture sizes.
            this.pctSound.Left = scaleme.scaleSize(41, "w");
            this.pctSound.Top = scaleme.scaleSize(683, "h");
            this.pctSound.SizeMode = PictureBoxSizeMode.StretchImage;

            pctnew.Image = newgame;
            this.pctnew.Width = this.scaleme.scaleSize(newgame.Width, "w");
            this.pctnew.Height = this.scaleme.scaleSize(newgame.Height, "h");
            // The four menu buttons share top 257 and differ only in left (255, 207, 152, 63).
            this.pctnew.Left = this.scaleme.scaleSize(255, "w");
            this.pctnew.Top = this.scaleme.scaleSize(257, "h");

            this.pctnew.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pctinstr.Width = this.scaleme.scaleSize(instr.Width, "w");
            this.pctinstr.Height = this.scaleme.scaleSize(instr.Height, "h");
            this.pctinstr.Image = instr;
            this.pctinstr.Left = this.scaleme.scaleSize(207, "w");
            this.pctinstr.Top = this.scaleme.scaleSize(257, "h");
            this.pctinstr.SizeMode = PictureBoxSizeMode.StretchImage;

            pcthigh.Image = hightscore;
            this.pcthigh.Width = this.scaleme.scaleSize(hightscore.Width, "w");
            this.pcthigh.Height = this.scaleme.scaleSize(hightscore.Height, "h");
            this.pcthigh.Left = this.scaleme.scaleSize(152, "w");
            this.pcthigh.Top = this.scaleme.scaleSize(257, "h");
            this.pcthigh.SizeMode = PictureBoxSizeMode.StretchImage;
            
            this.pctquit.Width = this.scaleme.scaleSize(quitgame.Width, "w");
            this.pctquit.Height = this.scaleme.scaleSize(quitgame.Height, "h");
            this.pctquit.Image = quitgame;
            this.pctquit.Left = this.scaleme.scaleSize(63, "w");
            this.pctquit.Top = this.scaleme.scaleSize(257, "h");
            this.pctquit.SizeMode = PictureBoxSizeMode.StretchImage;

            this.pctquit.Click += new EventHandler(pctquit_Click);
            this.pctnew.Click += new EventHandler(pctnew_Click);
            this.pctinstr.Click += new EventHandler(pctinstr_Click);
            this.pcthigh.Click += new EventHandler(pcthigh_Click);
            this.pctSound.Click += new EventHandler(pctSound_Click);

            // Controls added first sit highest in the z-order, so pctbg, added last, stays behind
            // every button instead of covering them.
            this.Controls.Add(pctSound);
            this.Controls.Add(pcthigh);
            this.Controls.Add(pctinstr);
            this.Controls.Add(pctnew);
            this.Controls.Add(pctquit);
            this.Controls.Add(pctbg);
        }
        #endregion
        void pctSound_Click(object sender, EventArgs e)
        {
            // Only the icon and the flag change here. frmGamemode receives soundEnabled when it is
            // created, so the toggle affects only games started afterwards.
            if (soundEnabled == true)
            {
                this.pctSound.Image = TowersOfSeldenia.Properties.Resources.soundoff;  
                soundEnabled = false;
            }
            else
            {
                soundEnabled = true;
                this.pctSound.Image = TowersOfSeldenia.Properties.Resources.soundon;
            }   
            
        }
        void pcthigh_Click(object sender, EventArgs e)
        {
            // Opens the scores in "view" mode with score 0, using whatever _isFreeGame was last
            // cached.
            frmWallOfFame frmWallOfFame = new frmWallOfFame("view", 0, _isFreeGame);
            frmWallOfFame.Show();
        }

        void pctinstr_Click(object sender, EventArgs e)
        {
            frmInstructions frmInstructions = new frmInstructions();
            frmInstructions.Show();
        }

        void pctnew_Click(object sender, EventArgs e)
        {
            // Re-reads the flag from frmRegister before passing it on, so the game form gets the
            // current value rather than the cached one.
            _isFreeGame = frmRegister.getIsFreeGame();
            frmGamemode frmGamemode = new frmGamemode(soundEnabled, false, _isFreeGame);
            frmGamemode.Show();
        }

        void pctquit_Click(object sender, EventArgs e)
        {
            _isFreeGame = frmRegister.getIsFreeGame();
            // A free game goes through frmEnding, which receives this menu; otherwise the menu
            // disposes itself directly.
            if (_isFreeGame)
            {
                frmEnding frmEnding = new frmEnding(this);
                frmEnding.Show();
            }
            else
            {
                this.Dispose();
            }
        }

        private void frmStart_Load(object sender, EventArgs e)
        {
            // Disabling the input panel hides the soft keyboard when the menu loads.
            inputPanel1.Enabled = false;
            // When CompareData returns false, registration is shown with ShowDialog, so the menu
            // waits until that dialog closes.
            if (!clsWriteReadAccount.CompareData())
            {
                frmRegister.ShowDialog();
            }
        }


        #region Clean Up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds inputPanel1, which InitializeComponent creates with it, so
				// disposing components also releases the input panel.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStart));
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.SuspendLayout();
            // 
            // frmStart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmStart";
            this.Text = "Towers of Seldenia";
            this.Load += new System.EventHandler(this.frmStart_Load);
            this.ResumeLayout(false);

        }
  
        #endregion

    }
}
