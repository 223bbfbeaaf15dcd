/*
 * Shows the wall of fame: five stored names and scores over a stretched background, plus one
 * online button. The constructor reads the score lists from clsScoreReaderWriter, builds one
 * clsNameAndScore control per entry and places each through clsScaledSize. It picks the button
 * picture from the action and the free-game flag. Tapping the button builds a send-score form and
 * shows it only when the account data comparison passes. Tapping the background disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace TowersOfSeldenia
{
	/// <summary>
	/// Summary description for frmWallOfFame.
	/// </summary>
	public class frmWallOfFame : System.Windows.Forms.Form
	{
        private System.Windows.Forms.PictureBox pctBg = new PictureBox();
        private System.Windows.Forms.PictureBox pctOnlineHighscore = new PictureBox();
        clsNameAndScore score1;
        clsNameAndScore score2;
        clsNameAndScore score3;
        clsNameAndScore score4;
        clsNameAndScore score5;
        private clsScaledSize scaleme;
        private Image imgSend;
        private Image imgGoOnline;
        /// <summary>
        /// Score supplied by the caller; it is used only when the online button is tapped in "post"
        /// mode.
        /// </summary>
        private int _huidigeScore;
        /// <summary>
        /// Compared against "view" and "post". Any other value gets the submit picture, as "post"
        /// does, but its click opens the argument-less form, as "view" does.
        /// </summary>
        private string _action;
        private bool _isFreeGame;

		private System.ComponentModel.Container components = null;

		public frmWallOfFame(string action, int huidigeScore, bool isFreeGame)
		{
            _isFreeGame = isFreeGame;
            _action = action;
            _huidigeScore = huidigeScore;
            InitializeComponent();
            this.WindowState = FormWindowState.Maximized;
            this.Menu = null;
            this.Text = string.Empty;
            this.ControlBox = false;
            this.scaleme = new clsScaledSize(this.Width, this.Height);
            this.imgSend = TowersOfSeldenia.Properties.Resources.submit;
            this.imgGoOnline = TowersOfSeldenia.Properties.Resources.goonline;
            pctBg.Image = TowersOfSeldenia.Properties.Resources.walloffame;
            pctBg.Width = this.Width;
            pctBg.Height = this.Height;
            pctBg.SizeMode = PictureBoxSizeMode.StretchImage;
            pctBg.Click += new EventHandler(pctBg_Click);
            clsScoreReaderWriter scoreReaderWriter = new clsScoreReaderWriter();
            // Points and Names are read at indexes 0 to 4, so each array must hold at least five
            // entries; entry 0 goes to score1.
            string[] points = scoreReaderWriter.Points;
            string[] names = scoreReaderWriter.Names;
            score1 = new clsNameAndScore(points[0], names[0], scaleme);
            score2 = new clsNameAndScore(points[1], names[1], scaleme);
            score3 = new clsNameAndScore(points[2], names[2], scaleme);
            score4 = new clsNameAndScore(points[3], names[3], scaleme);
            score5 = new clsNameAndScore(points[4], names[4], scaleme);
            // All five entries share top 115, and their left positions step down from 355 to 81
            // (355, 286, 217, 150, 81).
            score1.Left = scaleme.scaleSize(355, "w");
            score1.Top = scaleme.scaleSize(115, "h");

            score2.Left = scaleme.scaleSize(286, "w");
            score2.Top = scaleme.scaleSize(115, "h");

            score3.Left = scaleme.scaleSize(217, "w");
            score3.Top = scaleme.scaleSize(115, "h");

            score4.Left = scaleme.scaleSize(150, "w");
            score4.Top = scaleme.scaleSize(115, "h");

            score5.Left = scaleme.scaleSize(81, "w");
            score5.Top = scaleme.scaleSize(115, "h");

            // Viewing or a free game shows the go-online picture; any other case shows submit.
            if (_action == "view" || _isFreeGame)
            {
                this.pctOnlineHighscore.Image = imgGoOnline;
            }
            else
            {
                this.pctOnlineHighscore.Image = imgSend;
            }
            pctOnlineHighscore.Left = scaleme.scaleSize(0, "w");
            pctOnlineHighscore.Top = scaleme.scaleSize(550, "h");
            pctOnlineHighscore.Size = new Size(scaleme.scaleSize(75, "w"), scaleme.scaleSize(167,"h"));
            pctOnlineHighscore.SizeMode = PictureBoxSizeMode.StretchImage;
            pctOnlineHighscore.Click += new EventHandler(pctOnlineHighscore_Click);

            this.Controls.Add(pctOnlineHighscore);
            this.Controls.Add(score1);
            this.Controls.Add(score2);
            this.Controls.Add(score3);
            this.Controls.Add(score4);
            this.Controls.Add(score5);
            // Added last so the background sits behind the scores and the button in z-order.
            this.Controls.Add(pctBg);
		}
        void pctOnlineHighscore_Click(object sender, EventArgs e)
        {
            frmSendScoreOnline formsendscoreonline;
            // This choice keys only on _action. "post" builds a submit form carrying the score,
            // the stored account e-mail and this device ID.
            if (this._action == "post")
            {
                clsUserdata userdata = clsWriteReadAccount.ReadData();
                DeviceID deviceID = new DeviceID();
                formsendscoreonline = new frmSendScoreOnline("submit", this._huidigeScore.ToString(), userdata.Email, deviceID.StrDeviceID);
            }
            else
            {
                formsendscoreonline = new frmSendScoreOnline();
            }
            // The form is built either way, but it is shown only when CompareData passes and is
            // disposed at once otherwise.
            if (clsWriteReadAccount.CompareData())
            {
                formsendscoreonline.Show();
            }
            else
            {
                formsendscoreonline.Dispose();
            }
            // The button is hidden after any tap, so it works once per opening of this form.
            pctOnlineHighscore.Visible = false;
        }
		void pctBg_Click(object sender, EventArgs e)
        {
            // Tapping anywhere on the background disposes the form, which also removes it from the
            // screen.
            this.Dispose();
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmWallOfFame
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Name = "frmWallOfFame";
			this.Text = "frmWallOfFame";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
