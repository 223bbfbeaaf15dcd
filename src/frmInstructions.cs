/*
 * Shows a full-screen instruction picture and, after the first tap, turns it into a timed
 * slideshow of eight tutorial pictures. The constructor covers the form with one stretched picture
 * box. A tap on the picture starts the 1000 ms timer built in InitializeComponent, and each tick
 * advances countTutorNr and swaps the picture. Once the counter has moved past zero, a tap or the
 * tenth tick stops the timer and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TowersOfSeldenia
{
	/// <summary>
	/// Summary description for frmInstructions.
	/// </summary>
	public class frmInstructions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pctBG = new PictureBox();
        private System.Windows.Forms.Timer tmr;
        /// <summary>
        /// Counts timer ticks since the slideshow started and is the value tmr_Tick switches on; 0
        /// means the slideshow has not begun.
        /// </summary>
        private int countTutorNr = 0;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmInstructions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Docking fills the client area, and StretchImage then scales every picture shown
            // later to the whole form.
            pctBG.Dock = DockStyle.Fill;
            pctBG.Image = TowersOfSeldenia.Properties.Resources.instruction; 
            pctBG.Width = this.Width;
            pctBG.Height = this.Height;
            pctBG.SizeMode = PictureBoxSizeMode.StretchImage;
            this.WindowState = FormWindowState.Maximized;
            this.Menu = null;
            this.Text = string.Empty;
            this.ControlBox = false;
            this.Controls.Add(pctBG);
            pctBG.Click += new EventHandler(pctBG_Click);
		}
        void pctBG_Click(object sender, EventArgs e)
        {
            // A tap before the first tick starts the slideshow. Any tap after that ends it early.
            if (countTutorNr == 0)
            {
                tmr.Enabled = true;
            }
           else
            {
                tmr.Enabled = false;
                this.Close();
            }
        }
        private void tmr_Tick(object sender, EventArgs e)
        {
            countTutorNr++;
            // Ticks 1 to 8 show tutor1 to tutor8. Tick 9 matches no case, so tutor8 stays up for
            // one more second. Tick 10 closes the form, about ten seconds after the first tap.
            switch (countTutorNr)
            {
                case 1:
                    pctBG.Image = TowersOfSeldenia.Properties.Resources.tutor1;
                    break;
                case 2:
                    pctBG.Image = TowersOfSeldenia.Properties.Resources.tutor2;
                    break;
                case 3:
                    pctBG.Image = TowersOfSeldenia.Properties.Resources.tutor3;
                    break;
                case 4:
                    pctBG.Image = TowersOfSeldenia.Properties.Resources.tutor4;
                    break;
                case 5:
                    pctBG.Image = TowersOfSeldenia.Properties.Resources.tutor5;
                    break;
                case 6:
                    pctBG.Image = TowersOfSeldenia.Properties.Resources.tutor6;
                    break;
                case 7:
                    pctBG.Image = TowersOfSeldenia.Properties.Resources.tutor7;
                    break;
                case 8:
                    pctBG.Image = TowersOfSeldenia.Properties.Resources.tutor8;
                    break;
                case 10:
                    // Disabling the timer first stops further Tick events once the form is
                    // closing.
                    tmr.Enabled = false;
                    this.Close();
                    break;
            }
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components in this form, so it stays null and
				// only base.Dispose does work here.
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
            this.tmr = new System.Windows.Forms.Timer();
			this.SuspendLayout();
            // 
            // tmr
            // 
            this.tmr.Interval = 1000;
            this.tmr.Tick += new System.EventHandler(this.tmr_Tick);
			// 
			// frmInstructions
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.Name = "frmInstructions";
			this.Text = "frmInstructions";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
