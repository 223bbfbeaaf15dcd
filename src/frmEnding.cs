/*
 * Shows the end screen image stretched over a maximized form that has no title text or control
 * box. Clicking the picture disposes this form and then the frmStart instance handed to the
 * constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TowersOfSeldenia
{
    public class frmEnding : Form
    {
        #region declaratie
        private frmStart _frm;
        #endregion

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
            // frmEnding
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Name = "frmEnding";
            this.Text = "frmEnding";
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        PictureBox pctBG = new PictureBox();
        /// <summary>
        /// The picture is docked to fill, so it follows the maximized size. The start form is kept
        /// in _frm so the click handler can dispose it.
        /// </summary>
        public frmEnding(frmStart frmstart)
        {
            InitializeComponent();
            pctBG.Image = TowersOfSeldenia.Properties.Resources.endscreen;
            pctBG.Dock = DockStyle.Fill;
            pctBG.Width = this.Width;
            pctBG.Height = this.Height;
            pctBG.SizeMode = PictureBoxSizeMode.StretchImage;                    
            this.WindowState = FormWindowState.Maximized;
            this.Menu = null;
            this.Text = string.Empty;
            this.ControlBox = false;
            this.Controls.Add(pctBG);
            pctBG.Click += new EventHandler(pctBG_Click);
            _frm = frmstart;

        }

        private void pctBG_Click(object sender, EventArgs e)
        {
            // This form is disposed first, then the start form that opened it.
            this.Dispose();
            _frm.Dispose();
        }

    }
}
