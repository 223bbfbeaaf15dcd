/*
 * Shows a full-screen level picker with eight picture tiles over a stretched background, and
 * starts the chosen level in a new frmHanoi window. The constructor stores the sound and free-game
 * flags, maximizes the form and strips its menu, caption text and control box. It then builds a
 * clsScaledSize from the form's size and uses it to size each tile and place it at fixed design
 * coordinates. Each tile's Click handler calls startlevel with its level number. In free-game
 * mode, levels above 4 show a registration message and leave the picker open; otherwise startlevel
 * opens frmHanoi and closes this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TowersOfSeldenia
{
    public partial class frmLevelSelect : Form
    {
        #region data

        /// <summary>
        /// Each tile image is taken from the resources at construction and shown in the PictureBox
        /// of the same number.
        /// </summary>
        private Image bgimage = Properties.Resources.levelselect;
        private Image level1 = Properties.Resources.levelselect1;
        private Image level2 = Properties.Resources.levelselect2;
        private Image level3 = Properties.Resources.levelselect3;
        private Image level4 = Properties.Resources.levelselect4;
        private Image level5 = Properties.Resources.levelselect5;
        private Image level6 = Properties.Resources.levelselect6;
        private Image level7 = Properties.Resources.levelselect7;
        private Image level8 = Properties.Resources.levelselect8;

        private PictureBox pctbg = new PictureBox();
        private PictureBox pct1 = new PictureBox();
        private PictureBox pct2 = new PictureBox();
        private PictureBox pct3 = new PictureBox();
        private PictureBox pct4 = new PictureBox();
        private PictureBox pct5 = new PictureBox();
        private PictureBox pct6 = new PictureBox();
        private PictureBox pct7 = new PictureBox();
        private PictureBox pct8 = new PictureBox();

        private clsScaledSize scaleme;  // class to scale pictures
        /// <summary>
        /// Passed unchanged to every frmHanoi this form opens.
        /// </summary>
        private bool soundEnabled;
        /// <summary>
        /// When true, only levels 1 to 4 can be started; see startlevel.
        /// </summary>
        private bool _isFreeGame;

        #endregion

        #region constructor
        public frmLevelSelect(bool geluidaanuit, bool isFreeGame)
        {
            InitializeComponent();

            // sounds
            this.soundEnabled = geluidaanuit;

            // free game
            this._isFreeGame = isFreeGame;

            // maximaliseren
            this.WindowState = FormWindowState.Maximized;
            // With no menu, an empty caption and no control box, the maximized form shows only the
            // tiles and the background.
            this.Menu = null;
            this.Text = String.Empty;
            this.ControlBox = false;

            // fullscreen
            scaleme = new clsScaledSize(this.Width, this.Height);

            #region buildform
            // The background covers the whole form size and stretches its image, so it follows the
            // form size directly instead of going through scaleme.
            pctbg.Width = this.Width;
            pctbg.Height = this.Height;
            pctbg.Image = bgimage;
            pctbg.SizeMode = PictureBoxSizeMode.StretchImage;


            // Layout: levels 1 to 4 sit in one column at design x 217, and levels 5 to 8 in
            // another at x 117. Both columns use rows at design y 193, 303, 413 and 523, 110 units
            // apart. Tile sizes are the images' own pixel sizes, scaled.
            pct1.Image = level1;
            pct1.Width = scaleme.scaleSize(level1.Width, "w");
            pct1.Height = scaleme.scaleSize(level1.Height, "h");
            pct1.Left = scaleme.scaleSize(217, "w");
            pct1.Top = scaleme.scaleSize(193, "h");
            pct1.SizeMode = PictureBoxSizeMode.StretchImage;

            pct2.Image = level2;
            pct2.Width = scaleme.scaleSize(level2.Width, "w");
            pct2.Height = scaleme.scaleSize(level2.Height, "h");
            pct2.Left = scaleme.scaleSize(217, "w");
            pct2.Top = scaleme.scaleSize(303, "h");
            pct2.SizeMode = PictureBoxSizeMode.StretchImage;

            pct3.Image = level3;
            pct3.Width = scaleme.scaleSize(level3.Width, "w");
            pct3.Height = scaleme.scaleSize(level3.Height, "h");
            pct3.Left = scaleme.scaleSize(217, "w");
            pct3.Top = scaleme.scaleSize(413, "h");
            pct3.SizeMode = PictureBoxSizeMode.StretchImage;

            pct4.Image = level4;
            pct4.Width = scaleme.scaleSize(level4.Width, "w");
            pct4.Height = scaleme.scaleSize(level4.Height, "h");
            pct4.Left = scaleme.scaleSize(217, "w");
            pct4.Top = scaleme.scaleSize(523, "h");
            pct4.SizeMode = PictureBoxSizeMode.StretchImage;

            pct5.Image = level5;
            pct5.Width = scaleme.scaleSize(level5.Width, "w");
            pct5.Height = scaleme.scaleSize(level5.Height, "h");
            pct5.Left = scaleme.scaleSize(117, "w");
            pct5.Top = scaleme.scaleSize(193, "h");
            pct5.SizeMode = PictureBoxSizeMode.StretchImage;

            pct6.Image = level6;
            pct6.Width = scaleme.scaleSize(level6.Width, "w");
            pct6.Height = scaleme.scaleSize(level6.Height, "h");
            pct6.Left = scaleme.scaleSize(117, "w");
            pct6.Top = scaleme.scaleSize(303, "h");
            pct6.SizeMode = PictureBoxSizeMode.StretchImage;

            pct7.Image = level7;
            pct7.Width = scaleme.scaleSize(level7.Width, "w");
            pct7.Height = scaleme.scaleSize(level7.Height, "h");
            pct7.Left = scaleme.scaleSize(117, "w");
            pct7.Top = scaleme.scaleSize(413, "h");
            pct7.SizeMode = PictureBoxSizeMode.StretchImage;

            pct8.Image = level8;
            pct8.Width = scaleme.scaleSize(level8.Width, "w");
            pct8.Height = scaleme.scaleSize(level8.Height, "h");
            pct8.Left = scaleme.scaleSize(117, "w");
            pct8.Top = scaleme.scaleSize(523, "h");
            pct8.SizeMode = PictureBoxSizeMode.StretchImage;

            #endregion

            // eventhandlers instellen
            pct1.Click += new EventHandler(pct1_Click);
            pct2.Click += new EventHandler(pct2_Click);
            pct3.Click += new EventHandler(pct3_Click);
            pct4.Click += new EventHandler(pct4_Click);
            pct5.Click += new EventHandler(pct5_Click);
            pct6.Click += new EventHandler(pct6_Click);
            pct7.Click += new EventHandler(pct7_Click);
            pct8.Click += new EventHandler(pct8_Click);

            // toevoegen aan form
            this.Controls.Add(pct1);
            this.Controls.Add(pct2);
            this.Controls.Add(pct3);
            this.Controls.Add(pct4);
            this.Controls.Add(pct5);
            this.Controls.Add(pct6);
            this.Controls.Add(pct7);
            this.Controls.Add(pct8);
            // The background is added last. In Windows Forms a control added later sits further
            // back in the z-order, so the tiles added before it stay on top and receive the
            // clicks.
            this.Controls.Add(pctbg);
        }
        #endregion

        #region startlevel
        /// <summary>
        /// Called only from the eight tile handlers, with levels 1 to 8. In full mode every level
        /// opens. In free mode a level of 4 or less opens, and levels 5 to 8 show the message
        /// instead; for example, level 4 starts and level 5 does not.
        /// </summary>
        private void startlevel(int level)
        {
            if (_isFreeGame == false)
            {
                // The sound flag and the free-game flag are passed on, so the game window keeps
                // the same settings.
                frmHanoi hanoi = new frmHanoi(soundEnabled, level, false, _isFreeGame);
                hanoi.Show();
                this.Close();
            }
            else
            {
                if (level <= 4)
                {
                    frmHanoi hanoi = new frmHanoi(soundEnabled, level, false, _isFreeGame);
                    hanoi.Show();
                    this.Close();
                }
                else
                {
                    MessageRegistrate();
                }
            }
        }
        #endregion

        /// <summary>
        /// Only shows a message box. The picker stays open, so another level can still be chosen.
        /// </summary>
        public void MessageRegistrate()
        {
            MessageBox.Show("Only the 4 first levels are available in free game mode. Register for full game: www.game-site.example");
        }

        #region button events
        /// <summary>
        /// Each handler passes a fixed number: tile pctN always starts level N.
        /// </summary>
        private void pct8_Click(object sender, EventArgs e)
        {
            startlevel(8);
        }

        private void pct7_Click(object sender, EventArgs e)
        {
            startlevel(7);
        }

        private void pct6_Click(object sender, EventArgs e)
        {
            startlevel(6);
        }

        private void pct5_Click(object sender, EventArgs e)
        {
            startlevel(5);
        }

        private void pct4_Click(object sender, EventArgs e)
        {
            startlevel(4);
        }

        private void pct3_Click(object sender, EventArgs e)
        {
            startlevel(3);
        }

        private void pct2_Click(object sender, EventArgs e)
        {
            startlevel(2);
        }

        private void pct1_Click(object sender, EventArgs e)
        {
            startlevel(1);
        }
        #endregion


    }
}
