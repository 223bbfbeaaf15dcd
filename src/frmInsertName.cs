/*
 * Shows a full-screen name-entry screen where the player taps letter images to spell a name for a
 * just-earned score, then saves it and moves on to the wall of fame. The constructor stores the
 * score and free-game flag, sizes the form, and creates a clsScaledSize from the form's
 * dimensions. Every position and size below goes through that object, and placeKeyboard builds the
 * letter grid with it. Each letter handler appends to the shared _name string and pushes it to the
 * clsNameWrite display. Backspace trims it, and pctOk_Click writes the name and score through
 * clsScoreReaderWriter, opens frmWallOfFame and disposes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TowersOfSeldenia
{
	/// <summary>
	/// Form that collects a name of at most 13 lowercase letters for a given score, using image
	/// buttons instead of a text box.
	/// </summary>
	public class frmInsertName : System.Windows.Forms.Form
	{
		/// <summary>
		/// Assigned in InitializeComponent, then detached by the constructor setting Menu to null,
		/// so no menu bar is shown.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		/// <summary>
		/// Never assigned in the shown code, so the guard in Dispose keeps it from being disposed
		/// while null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The name typed so far. It starts empty, grows by one lowercase letter per key tap up to
        /// 13 characters, and shrinks by one on backspace. It is the single source passed to
        /// currentName.setName after every change.
        /// </summary>
        private string _name = "";
        /// <summary>
        /// Score handed in by the caller, kept unchanged, and written out and forwarded to
        /// frmWallOfFame when OK is tapped.
        /// </summary>
        private int _score = 0;
        /// <summary>
        /// Full-form background image, stretched to the form's Width and Height in the constructor.
        /// </summary>
        System.Windows.Forms.PictureBox pctBg = new PictureBox();
        /// <summary>
        /// OK button. Its click saves the entry and leaves this screen.
        /// </summary>
        System.Windows.Forms.PictureBox pctOk = new PictureBox();

        /// <summary>
        /// One PictureBox per letter key, declared in the order of three AZERTY keyboard rows: A to
        /// P, Q to M, then W to N. placeKeyboard lays each row out as one column.
        /// </summary>
        System.Windows.Forms.PictureBox pctA = new PictureBox();
        System.Windows.Forms.PictureBox pctZ = new PictureBox();
        System.Windows.Forms.PictureBox pctE = new PictureBox();
        System.Windows.Forms.PictureBox pctR = new PictureBox();
        System.Windows.Forms.PictureBox pctT = new PictureBox();
        System.Windows.Forms.PictureBox pctY = new PictureBox();
        System.Windows.Forms.PictureBox pctU = new PictureBox();
        System.Windows.Forms.PictureBox pctI = new PictureBox();
        System.Windows.Forms.PictureBox pctO = new PictureBox();
        System.Windows.Forms.PictureBox pctP = new PictureBox();
        System.Windows.Forms.PictureBox pctQ = new PictureBox();
        System.Windows.Forms.PictureBox pctS = new PictureBox();
        System.Windows.Forms.PictureBox pctD = new PictureBox();
        System.Windows.Forms.PictureBox pctF = new PictureBox();
        System.Windows.Forms.PictureBox pctG = new PictureBox();
        System.Windows.Forms.PictureBox pctH = new PictureBox();
        System.Windows.Forms.PictureBox pctJ = new PictureBox();
        System.Windows.Forms.PictureBox pctK = new PictureBox();
        System.Windows.Forms.PictureBox pctL = new PictureBox();
        System.Windows.Forms.PictureBox pctM = new PictureBox();
        System.Windows.Forms.PictureBox pctW = new PictureBox();
        System.Windows.Forms.PictureBox pctX = new PictureBox();
        System.Windows.Forms.PictureBox pctC = new PictureBox();
        System.Windows.Forms.PictureBox pctV = new PictureBox();
        System.Windows.Forms.PictureBox pctB = new PictureBox();
        System.Windows.Forms.PictureBox pctN = new PictureBox();
        /// <summary>
        /// Deletes the last character. It is placed under the N key in the third column.
        /// </summary>
        System.Windows.Forms.PictureBox pctBackspace = new PictureBox();

        /// <summary>
        /// Custom display control that draws the current name. It is positioned in the constructor
        /// and redrawn through Invalidate after each edit.
        /// </summary>
        clsNameWrite currentName;
        /// <summary>
        /// Converts reference coordinates and sizes, tagged "w" or "h", into values for this form.
        /// It is created from the form's size, so it must exist before placeKeyboard runs.
        /// </summary>
        clsScaledSize scaleme;

        /// <summary>
        /// Passed through unchanged to frmWallOfFame when the entry is confirmed.
        /// </summary>
        private bool _isFreeGame;


        /// <summary>
        /// scr is the score to record and isFreeGame is only forwarded. The order matters: the
        /// window is maximized before scaleme reads Width and Height, and scaleme must exist before
        /// any scaled position is computed or placeKeyboard is called.
        /// </summary>
        public frmInsertName(int scr, bool isFreeGame)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Stored before anything else so the later steps and handlers can read it.
            _isFreeGame = isFreeGame;

            _score = scr;

            // Maximized before the size is read on the next lines, so the scaler and background
            // use the enlarged dimensions rather than the designer's 240x320 client size.
            this.WindowState = FormWindowState.Maximized;

            // Removes the mainMenu1 set in InitializeComponent. Together with the empty title and
            // no control box, this leaves the screen without the usual window chrome.
            this.Menu = null;
            this.Text = String.Empty;
            this.ControlBox = false;

            // Every scaled coordinate on this screen comes from this single instance, so changing
            // the form size later would not rescale anything already placed.
            scaleme = new clsScaledSize(this.Width,this.Height);
            // The display shares the same scaler, so the name it draws follows the same scaling as
            // the keys.
            currentName = new clsNameWrite(scaleme);
            // Reference position 292 on the width axis and 206 on the height axis, both converted
            // by the scaler.
            currentName.Left = scaleme.scaleSize(292,"w");
            currentName.Top = scaleme.scaleSize(206,"h");

            // The background is sized to the whole form with no scaling call, since it always
            // covers the full area.
            pctBg.Image = TowersOfSeldenia.Properties.Resources.highscore;
            pctBg.Width = this.Width;
            pctBg.Height = this.Height;
            pctBg.SizeMode = PictureBoxSizeMode.StretchImage;


            pctOk.Image = TowersOfSeldenia.Properties.Resources.highscoreok;
            // The OK button keeps its resource image's proportions by scaling the image's own
            // width and height on their separate axes.
            pctOk.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.highscoreok.Width,"w");
            pctOk.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.highscoreok.Height, "h");
            pctOk.SizeMode = PictureBoxSizeMode.StretchImage;
            // Reference position (24, 350), converted like the other coordinates.
            pctOk.Left = scaleme.scaleSize(24, "w");
            pctOk.Top = scaleme.scaleSize(350,"h");
            // Handlers are attached once here. Creating the form a second time would attach them
            // to that new form's own controls, not to these.
            pctOk.Click += new EventHandler(pctOk_Click);
 
            // Each letter key is wired to its own handler. The handlers differ only in the
            // character appended.
            pctA.Click += new EventHandler(pctA_Click);
            pctZ.Click += new EventHandler(pctZ_Click);
            pctE.Click += new EventHandler(pctE_Click);
            pctR.Click += new EventHandler(pctR_Click);
            pctT.Click += new EventHandler(pctT_Click);
            pctY.Click += new EventHandler(pctY_Click);
            pctU.Click += new EventHandler(pctU_Click);
            pctI.Click += new EventHandler(pctI_Click);
            pctO.Click += new EventHandler(pctO_Click);
            pctP.Click += new EventHandler(pctP_Click);
            pctQ.Click += new EventHandler(pctQ_Click);
            pctS.Click += new EventHandler(pctS_Click);
            pctD.Click += new EventHandler(pctD_Click);
            pctF.Click += new EventHandler(pctF_Click);
            pctG.Click += new EventHandler(pctG_Click);
            pctH.Click += new EventHandler(pctH_Click);
            pctJ.Click += new EventHandler(pctJ_Click);
            pctK.Click += new EventHandler(pctK_Click);
            pctL.Click += new EventHandler(pctL_Click);
            pctM.Click += new EventHandler(pctM_Click);
            pctW.Click += new EventHandler(pctW_Click);
            pctX.Click += new EventHandler(pctX_Click);
            pctC.Click += new EventHandler(pctC_Click);
            pctV.Click += new EventHandler(pctV_Click);
            pctB.Click += new EventHandler(pctB_Click);
            pctN.Click += new EventHandler(pctN_Click);
            pctBackspace.Click += new EventHandler(pctBackspace_Click);
            // Runs after scaleme exists and adds the key controls to Controls before the name
            // display, OK button and background.
            placeKeyboard();

            // WinForms puts controls added earlier in front, so the keys and name end up above the
            // OK image. The background is added last so it stays behind everything. Adding pctBg
            // earlier would hide the controls added after it.
            this.Controls.Add(currentName);
            this.Controls.Add(pctOk);
            this.Controls.Add(pctBg);
            


            
        }

        /// <summary>
        /// Removes one character from the end. Taps on an empty name are ignored and cause no
        /// redraw.
        /// </summary>
        void pctBackspace_Click(object sender, EventArgs e)
        {
            int len = _name.Length;
            // The guard avoids calling Substring with a negative length on an empty string.
            if (len > 0)
            {
                // For example, "abc" (length 3) becomes Substring(0, 2), which is "ab".
                _name = _name.Substring(0,len - 1);
                currentName.setName(_name);
                // Forces the display to repaint with the name just passed to setName.
                currentName.Invalidate();
            }
        }

        /// <summary>
        /// All 26 letter handlers follow this pattern. A letter is appended only while the name has
        /// fewer than 13 characters, so the longest name is 13. At 13 characters the tap changes
        /// nothing, but setName and Invalidate still run and just redraw the same text.
        /// </summary>
        void pctN_Click(object sender, EventArgs e)
        {
            // At length 12 this append still happens and makes the length 13. At length 13 the
            // condition fails and the name stays as it is.
            if (_name.Length < 13)
                _name += "n";

            // Runs outside the if, so a tap past the limit still refreshes the display with the
            // unchanged name.
            currentName.setName(_name);
            currentName.Invalidate();
        }
        /// <summary>
        /// Appends "b" under the same 13-character limit, then refreshes the display.
        /// </summary>
        void pctB_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "b";

            currentName.setName(_name);
            currentName.Invalidate();

        }
        /// <summary>
        /// Appends "v" under the same 13-character limit, then refreshes the display.
        /// </summary>
        void pctV_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "v";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctC_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "c";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctX_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "x";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctW_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "w";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctM_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "m";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctL_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "l";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctK_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "k";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctJ_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "j";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctH_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "h";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctG_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "g";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctF_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "f";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctD_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "d";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctS_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "s";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctQ_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "q";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctP_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "p";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctO_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "o";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctI_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "i";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctU_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "u";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctY_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "y";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctT_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "t";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctR_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "r";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctE_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "e";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        void pctZ_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "z";
 
            currentName.setName(_name);
            currentName.Invalidate();
        }
        /// <summary>
        /// Appends "a" under the same 13-character limit. Letters are always appended in lowercase.
        /// </summary>
        void pctA_Click(object sender, EventArgs e)
        {
            if (_name.Length < 13)
                _name += "a";
 
            currentName.setName(_name);
            currentName.Invalidate();

        }
        /// <summary>
        /// Disposes components only when it is non-null. base.Dispose then handles the form itself
        /// and its child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}
		/// <summary>
		/// Builds the on-screen keyboard in four passes: images, stretch mode, scaled sizes, then
		/// positions. Positions must come after the sizes, because each column's offset and each
		/// key's vertical step are read back from Width and Height already set.
		/// </summary>
		void placeKeyboard()
		{


            // The resource numbering skips some indices, so each key is bound to its resource by
            // name, not by a counted offset.
            pctA.Image = TowersOfSeldenia.Properties.Resources.letter_03;
            pctZ.Image = TowersOfSeldenia.Properties.Resources.letter_04;
            pctE.Image = TowersOfSeldenia.Properties.Resources.letter_05;
            pctR.Image = TowersOfSeldenia.Properties.Resources.letter_06;
            pctT.Image = TowersOfSeldenia.Properties.Resources.letter_07;
            pctY.Image = TowersOfSeldenia.Properties.Resources.letter_08;
            pctU.Image = TowersOfSeldenia.Properties.Resources.letter_09;
            pctI.Image = TowersOfSeldenia.Properties.Resources.letter_10;
            pctO.Image = TowersOfSeldenia.Properties.Resources.letter_11;
            pctP.Image = TowersOfSeldenia.Properties.Resources.letter_12;
            pctQ.Image = TowersOfSeldenia.Properties.Resources.letter_14;
            pctS.Image = TowersOfSeldenia.Properties.Resources.letter_15;
            pctD.Image = TowersOfSeldenia.Properties.Resources.letter_16;
            pctF.Image = TowersOfSeldenia.Properties.Resources.letter_17;
            pctG.Image = TowersOfSeldenia.Properties.Resources.letter_18;
            pctH.Image = TowersOfSeldenia.Properties.Resources.letter_19;
            pctJ.Image = TowersOfSeldenia.Properties.Resources.letter_20;
            pctK.Image = TowersOfSeldenia.Properties.Resources.letter_21;
            pctL.Image = TowersOfSeldenia.Properties.Resources.letter_22;
            pctM.Image = TowersOfSeldenia.Properties.Resources.letter_23;
            pctW.Image = TowersOfSeldenia.Properties.Resources.letter_25;
            pctX.Image = TowersOfSeldenia.Properties.Resources.letter_26;
            pctC.Image = TowersOfSeldenia.Properties.Resources.letter_27;
            pctV.Image = TowersOfSeldenia.Properties.Resources.letter_28;
            pctB.Image = TowersOfSeldenia.Properties.Resources.letter_29;
            pctN.Image = TowersOfSeldenia.Properties.Resources.letter_30;
            pctBackspace.Image = TowersOfSeldenia.Properties.Resources.letter_31;

            // StretchImage makes each image fill its scaled box, even when scaling changes its
            // aspect ratio.
            pctA.SizeMode = PictureBoxSizeMode.StretchImage;
            pctZ.SizeMode = PictureBoxSizeMode.StretchImage;
            pctE.SizeMode = PictureBoxSizeMode.StretchImage;
            pctR.SizeMode = PictureBoxSizeMode.StretchImage;
            pctT.SizeMode = PictureBoxSizeMode.StretchImage;
            pctY.SizeMode = PictureBoxSizeMode.StretchImage;
            pctU.SizeMode = PictureBoxSizeMode.StretchImage;
            pctI.SizeMode = PictureBoxSizeMode.StretchImage;
            pctO.SizeMode = PictureBoxSizeMode.StretchImage;
            pctP.SizeMode = PictureBoxSizeMode.StretchImage;
            pctQ.SizeMode = PictureBoxSizeMode.StretchImage;
            pctS.SizeMode = PictureBoxSizeMode.StretchImage;
            pctD.SizeMode = PictureBoxSizeMode.StretchImage;
            pctF.SizeMode = PictureBoxSizeMode.StretchImage;
            pctG.SizeMode = PictureBoxSizeMode.StretchImage;
            pctH.SizeMode = PictureBoxSizeMode.StretchImage;
            pctJ.SizeMode = PictureBoxSizeMode.StretchImage;
            pctK.SizeMode = PictureBoxSizeMode.StretchImage;
            pctL.SizeMode = PictureBoxSizeMode.StretchImage;
            pctM.SizeMode = PictureBoxSizeMode.StretchImage;
            pctW.SizeMode = PictureBoxSizeMode.StretchImage;
            pctX.SizeMode = PictureBoxSizeMode.StretchImage;
            pctC.SizeMode = PictureBoxSizeMode.StretchImage;
            pctV.SizeMode = PictureBoxSizeMode.StretchImage;
            pctB.SizeMode = PictureBoxSizeMode.StretchImage;
            pctN.SizeMode = PictureBoxSizeMode.StretchImage;
            pctBackspace.SizeMode = PictureBoxSizeMode.StretchImage;


            // Each key's width is its own image width passed through the "w" axis of the scaler,
            // so keys built from different image sizes can differ in width.
            pctA.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_03.Width, "w");
            pctZ.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_04.Width, "w");
            pctE.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_05.Width, "w");
            pctR.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_06.Width, "w");
            pctT.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_07.Width, "w");
            pctY.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_08.Width, "w");
            pctU.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_09.Width, "w");
            pctI.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_10.Width, "w");
            pctO.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_11.Width, "w");
            pctP.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_12.Width, "w");
            pctQ.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_14.Width, "w");
            pctS.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_15.Width, "w");
            pctD.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_16.Width, "w");
            pctF.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_17.Width, "w");
            pctG.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_18.Width, "w");
            pctH.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_19.Width, "w");
            pctJ.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_20.Width, "w");
            pctK.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_21.Width, "w");
            pctL.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_22.Width, "w");
            pctM.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_23.Width, "w");
            pctW.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_25.Width, "w");
            pctX.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_26.Width, "w");
            pctC.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_27.Width, "w");
            pctV.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_28.Width, "w");
            pctB.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_29.Width, "w");
            pctN.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_30.Width, "w");
            pctBackspace.Width = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_31.Width, "w");

            // Each key's height comes from its image height on the "h" axis. These heights later
            // set the vertical spacing in each column.
            pctA.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_03.Height, "h");
            pctZ.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_04.Height, "h");
            pctE.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_05.Height, "h");
            pctR.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_06.Height, "h");
            pctT.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_07.Height, "h");
            pctY.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_08.Height, "h");
            pctU.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_09.Height, "h");
            pctI.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_10.Height, "h");
            pctO.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_11.Height, "h");
            pctP.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_12.Height, "h");
            pctQ.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_14.Height, "h");
            pctS.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_15.Height, "h");
            pctD.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_16.Height, "h");
            pctF.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_17.Height, "h");
            pctG.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_18.Height, "h");
            pctH.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_19.Height, "h");
            pctJ.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_20.Height, "h");
            pctK.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_21.Height, "h");
            pctL.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_22.Height, "h");
            pctM.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_23.Height, "h");
            pctW.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_25.Height, "h");
            pctX.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_26.Height, "h");
            pctC.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_27.Height, "h");
            pctV.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_28.Height, "h");
            pctB.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_29.Height, "h");
            pctN.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_30.Height, "h");
            pctBackspace.Height = scaleme.scaleSize(TowersOfSeldenia.Properties.Resources.letter_31.Height, "h");


            // First column (A to P) starts at scaled reference 211 on the width axis. The other
            // columns step leftward from here.
            int x = scaleme.scaleSize(211, "w");
            pctA.Left = x;
            pctZ.Left = x;
            pctE.Left = x;
            pctR.Left = x;
            pctT.Left = x;
            pctY.Left = x;
            pctU.Left = x;
            pctI.Left = x;
            pctO.Left = x;
            pctP.Left = x;

            // Second column (Q to M) sits directly left of the first, offset by the Q key's width.
            // For example, if x is 211 and pctQ.Width is 20, this column's Left is 191.
            x -= pctQ.Width;
            pctQ.Left = x;
            pctS.Left = x;
            pctD.Left = x;
            pctF.Left = x;
            pctG.Left = x;
            pctH.Left = x;
            pctJ.Left = x;
            pctK.Left = x;
            pctL.Left = x;
            pctM.Left = x;

            // Third column (W to N) steps left again by the W key's width. Continuing the example
            // with a width of 20, it lands at 171.
            x -= pctW.Width;
            pctW.Left = x;
            pctX.Left = x;
            pctC.Left = x;
            pctV.Left = x;
            pctB.Left = x;
            pctN.Left = x;

  

            // Backspace shares the third column's Left, placed under N.
            pctBackspace.Left = x;

            // Keys in a column are stacked with no gap. Each Top is the previous Top plus the
            // previous key's height. For example, starting at 193 with keys 25 high, A is at 193,
            // Z at 218 and E at 243.
            int y = scaleme.scaleSize(193, "h");
            pctA.Top = y;
            y += pctA.Height;
            pctZ.Top = y;
            y += pctZ.Height;
            pctE.Top = y;
            y += pctE.Height;
            pctR.Top = y;
            y += pctR.Height;
            pctT.Top = y;
            y += pctT.Height;
            pctY.Top = y;
            y += pctY.Height;
            pctU.Top = y;
            y += pctU.Height;
            pctI.Top = y;
            y += pctI.Height;
            pctO.Top = y;
            y += pctO.Height;
            pctP.Top = y;
            // This last addition is not read again, because y is reset on the next line for the
            // second column.
            y += pctP.Height;

            // The second column starts at the same top as the first, so the Q to M keys line up
            // with the A to P keys.
            y = scaleme.scaleSize(193, "h");

            pctQ.Top = y;
            y += pctQ.Height;
            pctS.Top = y;
            y += pctS.Height;
            pctD.Top = y;
            y += pctD.Height;
            pctF.Top = y;
            y += pctF.Height;
            pctG.Top = y;
            y += pctG.Height;
            pctH.Top = y;
            y += pctH.Height;
            pctJ.Top = y;
            y += pctJ.Height;
            pctK.Top = y;
            y += pctK.Height;
            pctL.Top = y;
            y += pctL.Height;
            pctM.Top = y;
            y += pctM.Height;

            // The third column starts lower, at reference 243 instead of 193.
            y = scaleme.scaleSize(243, "h");
            pctW.Top = y;
            y += pctW.Height;
            pctX.Top = y;
            y += pctX.Height;
            pctC.Top = y;
            y += pctC.Height;
            pctV.Top = y;
            y += pctV.Height;
            pctB.Top = y;
            y += pctB.Height;
            pctN.Top = y;
            // After the N key, y points to the spot just below it, which is where backspace goes.
            y += pctN.Height;


            pctBackspace.Top = y;

            // The keys are added to Controls here, before the constructor adds the name display,
            // OK button and background. That puts the keys in front of all three.
            this.Controls.Add(pctA);
            this.Controls.Add(pctZ);
            this.Controls.Add(pctE);
            this.Controls.Add(pctR);
            this.Controls.Add(pctT);
            this.Controls.Add(pctY);
            this.Controls.Add(pctU);
            this.Controls.Add(pctI);
            this.Controls.Add(pctO);
            this.Controls.Add(pctP);
            this.Controls.Add(pctQ);
            this.Controls.Add(pctS);
            this.Controls.Add(pctD);
            this.Controls.Add(pctF);
            this.Controls.Add(pctG);
            this.Controls.Add(pctH);
            this.Controls.Add(pctJ);
            this.Controls.Add(pctK);
            this.Controls.Add(pctL);
            this.Controls.Add(pctM);

            this.Controls.Add(pctW);
            this.Controls.Add(pctX);
            this.Controls.Add(pctC);
            this.Controls.Add(pctV);
            this.Controls.Add(pctB);
            this.Controls.Add(pctN);

            this.Controls.Add(pctBackspace);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // frmInsertName
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Menu = this.mainMenu1;
            this.Name = "frmInsertName";
            this.Text = "frmInsertName";
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Confirms the entry. It saves the name and score, opens the wall-of-fame form and then
		/// disposes this one.
		/// </summary>
		private void pctOk_Click(object sender, EventArgs e)
		{
            // An empty entry is stored as "noname" rather than as an empty string.
            if (_name == "")
            {
                _name = "noname";
            }

            // A new writer is created for each confirmation, and the score is written before the
            // next screen is created.
            clsScoreReaderWriter srw = new clsScoreReaderWriter();
            srw.writeScore(_name, _score);

            // Passes "post" along with the score and the free-game flag received in the
            // constructor.
            frmWallOfFame newFrm = new frmWallOfFame("post",_score,_isFreeGame);
            newFrm.Show();
            // Dispose runs after the new form is shown, so this form and all its controls are
            // released once the new screen is open.
            Dispose();
		}
	}
}
