/*
 * Shows the full-screen registration screen: email and key text boxes and four picture buttons
 * over a stretched background, laid out by scaling coordinates from the 480×800 layout. Validate
 * checks the shape of the input, verifies the key against the email with clsGenerateKey, stores an
 * accepted pair through clsWriteReadAccount and closes the form. Free play closes the form with
 * isFreeGame set, which a caller can read through getIsFreeGame after closing, while Quit ends the
 * whole application. The keyboard picture shows the Windows CE soft input panel, and Validate
 * hides it again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CompactFormatter;
using TowersOfSeldenia;
using Microsoft.WindowsCE.Forms;

namespace TowersOfSeldenia
{
    public class frmRegisterGame : Form
    {
        //Objects     
        private IContainer components;
        private clsScaledSize scaleme;
        private TextBox txtEmail;
        private TextBox txtKey;
        private InputPanel inputPanel1;
        
        //resources
        private Image imgBg = Properties.Resources.register;
        private Image imgValidate = Properties.Resources.registerValidate;
        private Image imgQuit = Properties.Resources.registerQuit;
        private Image imgKeyboard = Properties.Resources.registerKeyboard;
        private Image imgFreePlay = Properties.Resources.freeplay;

        //creating pictureboxes
        private PictureBox pctAccept = new PictureBox();
        private PictureBox pctQuit = new PictureBox();
        private PictureBox pctBg = new PictureBox();
        private PictureBox pctKeyboard = new PictureBox();
        private PictureBox pctFreePlay = new PictureBox();

        private bool isFreeGame = false;

        public frmRegisterGame()
        {
            InitializeComponent();

            this.WindowState = FormWindowState.Maximized;
            this.Menu = null;
            this.Text = string.Empty;
            this.ControlBox = false; 

            scaleme = new clsScaledSize(this.Width, this.Height);

            //scaling textboxes together with background
            txtEmail.Left = (this.Width - txtEmail.Width) / 2;
            txtKey.Left = (this.Width - txtKey.Width) / 2;
            
            //positioning textboxes
            txtEmail.Top = scaleme.scaleSize(330, "h");
            txtKey.Top = scaleme.scaleSize(390, "h");
            
            //scaling buttons together with background
            pctBg.Image = imgBg;
            pctBg.Width = this.Width;
            pctBg.Height = this.Height;
            pctBg.SizeMode = PictureBoxSizeMode.StretchImage;

            pctFreePlay.Image = imgFreePlay;
            pctFreePlay.Width = scaleme.scaleSize(imgFreePlay.Width, "w");
            pctFreePlay.Height = scaleme.scaleSize(imgFreePlay.Height, "h");
            pctFreePlay.Top = scaleme.scaleSize(166, "h");
            pctFreePlay.Left = scaleme.scaleSize(90, "w");

            pctKeyboard.Image = imgKeyboard;
            pctKeyboard.Width = scaleme.scaleSize(imgKeyboard.Width, "w");
            pctKeyboard.Height = scaleme.scaleSize(imgKeyboard.Height, "h");
            pctKeyboard.Left = scaleme.scaleSize(162, "w");
            pctKeyboard.Top = scaleme.scaleSize(623, "h");
            pctKeyboard.SizeMode = PictureBoxSizeMode.StretchImage;

            //set images
            pctAccept.Image = imgValidate;
            pctQuit.Image = imgQuit;

            //size and positions for buttons
            pctAccept.Width = scaleme.scaleSize(imgValidate.Width, "w");
            pctAccept.Height = scaleme.scaleSize(imgValidate.Height, "h");
            pctQuit.Width = scaleme.scaleSize(imgQuit.Width, "w");
            pctQuit.Height = scaleme.scaleSize(imgQuit.Height, "h");

            //set mode
            pctQuit.SizeMode = PictureBoxSizeMode.StretchImage;
            pctAccept.SizeMode = PictureBoxSizeMode.StretchImage;

            //positioning
            pctQuit.Left = scaleme.scaleSize(162, "w");
            pctQuit.Top = scaleme.scaleSize(538, "h");

            pctAccept.Left = scaleme.scaleSize(162, "w");
            pctAccept.Top = scaleme.scaleSize(478, "h");

            //Clickevents
            pctQuit.MouseUp += new MouseEventHandler(pctQuit_MouseUp);
            pctAccept.MouseUp += new MouseEventHandler(pctAccept_MouseUp);
            pctKeyboard.MouseUp += new MouseEventHandler(pctKeyboard_MouseUp);
            pctFreePlay.MouseUp += new MouseEventHandler(pctFreePlay_MouseUp);

            //add to controls
            this.Controls.Add(pctKeyboard);
            this.Controls.Add(pctFreePlay);
            this.Controls.Add(pctAccept);
            this.Controls.Add(pctQuit);
            // Added last, the background sits lowest in the z-order, behind the buttons and behind
            // the text boxes added in InitializeComponent.
            this.Controls.Add(pctBg);
        }

        private void pctFreePlay_MouseUp(object sender, MouseEventArgs e)
        {
            // Set before closing so that getIsFreeGame reports true once the form is gone. The
            // message box blocks until it is dismissed.
            isFreeGame = true;
            MessageBox.Show("The freegame allows you to play only the first 4 Levels! By registrating the game for FREE at www.puzzle-towers.example, you will be able to post your scores online and unlock 4 extra levels.", "Free Game", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            this.Close();
        }

        /// <summary>
        /// Stays false if the form closes through Validate; Quit exits the application instead of
        /// closing the form.
        /// </summary>
        public bool getIsFreeGame()
        {
            return isFreeGame;
        }


        private void pctKeyboard_MouseUp(object sender, MouseEventArgs e)
        {
            // Enabling the InputPanel shows the soft keyboard; pctAccept_MouseUp disables it
            // again.
            inputPanel1.Enabled = true;
        }

        private void pctAccept_MouseUp(object sender, MouseEventArgs e)
        {
            // Hides the soft keyboard before any message box appears.
            inputPanel1.Enabled = false;
            
            // This is only a shape check: the email needs an '@' and a '.', and the key must be 1
            // to 14 characters. The default texts "Email" and "Key" fail because of the missing
            // '@'.
            if(this.txtEmail.Text.Contains("@") && this.txtEmail.Text.Contains(".") && this.txtKey.Text.Length > 0 && this.txtKey.Text.Length < 15)
            {
                // Generated keys are 10 characters long, so a key of any other length that passes
                // the check above is rejected here.
                if (clsGenerateKey.ValidateKey(this.txtEmail.Text, this.txtKey.Text))
                {
                    MessageBox.Show("Key Accepted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Only an accepted pair is written, and it replaces any earlier mydata.scr.
                    clsWriteReadAccount.WriteData(this.txtEmail.Text,this.txtKey.Text);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Key Rejected", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Invalid inputfields!", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void pctQuit_MouseUp(object sender, MouseEventArgs e)
        {
            Application.Exit();
        }

        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // components owns inputPanel1, which InitializeComponent creates with it as container,
            // so disposing components disposes the input panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout for a 240×294 client area; the constructor later maximizes the form and
        /// moves both text boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegisterGame));
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.SuspendLayout();
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(47, 41);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(145, 21);
            this.txtEmail.TabIndex = 3;
            this.txtEmail.Text = "Email";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(47, 68);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(145, 21);
            this.txtKey.TabIndex = 4;
            this.txtKey.Text = "Key";
            // 
            // frmRegisterGame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.txtEmail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmRegisterGame";
            this.Text = "Register Game";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
