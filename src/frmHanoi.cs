/*
 * Runs a Towers of Hanoi session on a maximized form. Each of the three pegs is an int array of
 * ten slots, filled from index 0 upward, where 0 is empty and a larger number is a larger stone. A
 * click on a tower either lifts that peg's top stone or drops the held stone onto it, depending on
 * the action string, and after every click peg 3 is checked for a finished level. Level n uses n +
 * 2 stones. The score gains a level * 1000 bonus and loses points for moves and for the seconds
 * counted by a one-second timer. A finished level shows a popup that leads to the next level or
 * ends the game, and the close button can save the whole state for a later resume.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace TowersOfSeldenia
{
    public class frmHanoi : Form
    {
        private clsSound snd; /* geluid behaviour */
        private bool soundEnabled; /* geluid behaviour */
        /// <summary>
        /// A selectedlevel of 0 plays from level 1 or from the resumed level, and any other value
        /// starts training at that level, overriding a resumed level. Resume data is restored
        /// before PlaceObjects builds the towers from the peg arrays. The score is shown only after
        /// StartGame has added the first level bonus.
        /// </summary>
        public frmHanoi(bool enabledsound, int selectedlevel, bool resumeGame, bool FreeGame)
        {
            InitializeComponent();
            resumedGame = resumeGame;
            isFreeGame = FreeGame;
            if (resumeGame)
            {
                SetResumeData();
            }
            this.WindowState = FormWindowState.Maximized;
            this.Menu = null;
            this.Text = string.Empty;
            this.ControlBox = false;
            if (selectedlevel != 0)
            {
                isTraining = true;
                level = selectedlevel;
            }
            scaleme = new clsScaledSize(this.Width, this.Height);

            soundEnabled = enabledsound;
            snd = new clsSound(soundEnabled);
            PlaceObjects();
            tmr.Tick += new EventHandler(tmr_Tick);
            StartGame();
            scoreObject.setScore(score);
        }

        /// <summary>
        /// Copies every saved value into the fields and then deletes the save file, so one save can
        /// be resumed once. It replaces the peg arrays themselves, which is why the constructor
        /// calls it before the towers are created.
        /// </summary>
        private void SetResumeData()
        {
            clsSaveGame save = new clsSaveGame();
            clsSaveGamedata savedat = save.loadGame();
            score = savedat.Score;
            level = savedat.Level;
            stok1 = savedat.Stok1;
            stok2 = savedat.Stok2;
            stok3 = savedat.Stok3;
            tempBlockNr = savedat.TempBlockNr;
            tempBlokVanStok = savedat.TempBlokVanStok;
            tempStokSelected = savedat.TempStokSelected;
            aantalStappen = savedat.AantalStappen;
            aantalSeconden = savedat.Aatalseconden;
            save.deleteDataFile();
        }
        #region variabelen
        /// <summary>
        /// Click mode: "get" lifts the top stone of the clicked peg and "set" drops the held stone
        /// onto it.
        /// </summary>
        private string action = "get";
        /// <summary>
        /// Number of the peg the held stone was lifted from, written by GetBlockFromStok and saved
        /// with the game.
        /// </summary>
        private int tempBlokVanStok = 0;
        /// <summary>
        /// Value of the stone being held, or 0 when nothing is held.
        /// </summary>
        private int tempBlockNr = 0;
        /// <summary>
        /// Number of the tower clicked last, 1 to 3, which picks the tower that draws the held
        /// stone.
        /// </summary>
        private int tempStokSelected = 0;

        /// <summary>
        /// Ten slots per peg (aantalLevels + 2) with index 0 at the bottom. Stones are numbered 10
        /// downward, so level 8 fills all ten slots.
        /// </summary>
        private int[] stok1 = new int[10];
        private int[] stok2 = new int[10];
        private int[] stok3 = new int[10];
        private int level = 1;
        /// <summary>
        /// Number of levels in a full game, which also sets the slot count (aantalLevels + 2) and
        /// the largest stone number.
        /// </summary>
        private int aantalLevels = 8;
        /// <summary>
        /// Seconds counted by tmr_Tick since the level began or was last charged by SetYourScore.
        /// </summary>
        private int aantalSeconden = 0;
        private int score = 0;
        /// <summary>
        /// Drops tried on pegs with a free slot during this level, used in the move penalty.
        /// </summary>
        private int aantalStappen = 0;
        Panel pnlWhite = new Panel();
        PictureBox pctBg = new PictureBox();
        PictureBox pctBgPopup = new PictureBox();
        Panel pnlPopup = new Panel();
        PictureBox pctLevel = new PictureBox();
        PictureBox pctClose = new PictureBox();
        Timer tmr;
        private bool isTraining = false;
        private System.ComponentModel.IContainer components = null;
        #endregion


        #region gameobjects
        private clsTower toren1;
        private clsTower toren2;
        private clsTower toren3;
        private clsScore scoreObject;
        private clsScaledSize scaleme;
        #endregion

        private bool resumedGame;
        private bool isFreeGame;
        private clsQuestion vraag;

        /// <summary>
        /// Sizes and positions go through scaleme.scaleSize, with "w" or "h" choosing the axis.
        /// Controls added earlier sit in front, so the question box and popup cover the towers, and
        /// the background added last lies behind everything.
        /// </summary>
        private void PlaceObjects()
        {
            #region vraag

            // The question box is centred and hidden until the close button shows it, and its
            // answer arrives through KnopGedrukt.
            vraag = new clsQuestion(2, new Size(this.Width, this.Height));
            vraag.Left = (this.Width - vraag.Width)/2;
            vraag.Top = (this.Height - vraag.Height)/2;
            vraag.KnopGedrukt += new KnopGedruktDel(vraag_KnopGedrukt);
            this.Controls.Add(vraag);
            vraag.Visible = false;
            #endregion
            #region level
            pctLevel.Top = scaleme.scaleSize(3, "h");
            pctLevel.Left = scaleme.scaleSize(451, "w");
            pctLevel.Width = scaleme.scaleSize(29, "w");
            pctLevel.Height = scaleme.scaleSize(142, "h");
            pctLevel.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Controls.Add(pctLevel);
            #endregion
            #region close

            pctClose.Image = TowersOfSeldenia.Properties.Resources.close;
            pctClose.Top = scaleme.scaleSize(678, "h");
            pctClose.Left = scaleme.scaleSize(451, "w");
            pctClose.Width = scaleme.scaleSize(29, "w");
            pctClose.Height = scaleme.scaleSize(119, "h");
            pctClose.SizeMode = PictureBoxSizeMode.StretchImage;
            pctClose.Click += new EventHandler(pctClose_Click);
            this.Controls.Add(pctClose);
            #endregion
            #region popup
              // Between-levels message panel, centred and hidden; clicking its picture starts the
              // next level.
              pnlPopup.Width = scaleme.scaleSize(227, "w");
              pnlPopup.Height = scaleme.scaleSize(426, "h");
              pnlPopup.Left = (this.Width - pnlPopup.Width) / 2;
              pnlPopup.Top = (this.Height - pnlPopup.Height) / 2;
              pctBgPopup.Dock = DockStyle.Fill;
              pctBgPopup.Image = TowersOfSeldenia.Properties.Resources.message;
              pctBgPopup.SizeMode = PictureBoxSizeMode.StretchImage;
              pnlPopup.Controls.Add(pctBgPopup);
              this.Controls.Add(pnlPopup);
              pctBgPopup.Click += new EventHandler(pctBgPopup_Click);
              pnlPopup.Visible = false;
            #endregion
            #region score
            scoreObject = new clsScore(scaleme);
            scoreObject.Left = scaleme.scaleSize(450, "w");
            scoreObject.Top = scaleme.scaleSize(300, "h");
            this.Controls.Add(scoreObject);
            #endregion
            #region wit paneel
            pnlWhite.Left = scaleme.scaleSize(445, "w");
            pnlWhite.Top = 0;
            pnlWhite.Width = scaleme.scaleSize(35, "w");
            pnlWhite.Height = scaleme.scaleSize(800, "h");
            this.Controls.Add(pnlWhite);
            #endregion
            #region towers
            // Each tower gets its peg array and number, and the three are stacked down the left
            // edge.
            toren1 = new clsTower(stok1, 1, scaleme);
            toren2 = new clsTower(stok2, 2, scaleme);
            toren3 = new clsTower(stok3, 3, scaleme);
            toren1.Left = 0;
            toren1.Top = scaleme.scaleSize(40, "h");
            toren1.Click += new EventHandler(toren1_Click);
            this.Controls.Add(toren1);

            toren2.Left = 0;
            toren2.Top = scaleme.scaleSize(293, "h");
            toren2.Click += new EventHandler(toren2_Click);
            this.Controls.Add(toren2);

            toren3.Left = 0;
            toren3.Top = scaleme.scaleSize(545, "h");
            toren3.Click += new EventHandler(toren3_Click);
            this.Controls.Add(toren3);
            #endregion

            pctBg.Image = TowersOfSeldenia.Properties.Resources.ingame;
            pctBg.Left = 0;
            pctBg.Top = 0;
            pctBg.Width = this.Width;
            pctBg.Height =  this.Height;
            pctBg.SizeMode = PictureBoxSizeMode.StretchImage; 
            this.Controls.Add(pctBg);

        }

        /// <summary>
        /// Resumes after a completed level: level has already been incremented, so StartGame lays
        /// out the next level's stones and the towers become clickable again.
        /// </summary>
        private void pctBgPopup_Click(object sender, EventArgs e)
        {
            EnableTowers();
           
            StartGame();
            tmr.Enabled = true;
            pnlPopup.Visible = false;
        }

        /// <summary>
        /// tempStokSelected is set before PerformAction so a lifted stone is drawn over this tower.
        /// All three towers are refreshed because a move changes two pegs.
        /// </summary>
        private void toren3_Click(object sender, EventArgs e)
        {
            tempStokSelected = 3;
            PerformAction(stok3, 3);
            toren1.Refresh();
            toren2.Refresh();
            toren3.Refresh();
        }

        private void toren2_Click(object sender, EventArgs e)
        {
            tempStokSelected = 2;
            PerformAction(stok2, 2);
            toren1.Refresh();
            toren2.Refresh();
            toren3.Refresh();
        }

        private void toren1_Click(object sender, EventArgs e)
        {
            tempStokSelected = 1;
            PerformAction(stok1, 1);
            toren1.Refresh();
            toren2.Refresh();
            toren3.Refresh();
        }

        /// <summary>
        /// Runs once a second (Interval 1000) while tmr is enabled, and each tick costs one point
        /// when the level is scored.
        /// </summary>
        private void tmr_Tick(object sender, EventArgs e)
        {

            aantalSeconden ++;
            System.Diagnostics.Debug.WriteLine("seconden " + aantalSeconden +"stappen: " + aantalStappen + "score: " + score);
        }


        /// <summary>
        /// Lays out the current level, redraws the towers and starts the clock.
        /// </summary>
        private void StartGame()
        {
            SetLevel(level);
            toren1.Refresh();
            toren2.Refresh();
            toren3.Refresh();
            tmr.Enabled = true;
            
        }

        /// <summary>
        /// Peg 3 must hold the level's level + 2 stones from the largest down, slot by slot; level
        /// 1 needs 10, 9, 8 in slots 0 to 2.
        /// </summary>
        private bool CheckLevelFinished()
        {
            int nextBlock = 10;
            for (int i = 0; i < (level + 2); i++)
            {
                if (stok3[i] != nextBlock)
                {
                    return false;
                }
                else
                {
                    nextBlock--;
                }
            }
            return true;
        }

        
        /// <summary>
        /// This adds a level * 1000 bonus, then rebuilds all three pegs with every disc on peg 1.
        /// A resumed game instead keeps its restored score, pegs and held stone for this level.
        /// The parameter hides the field of the same name.
        /// </summary>
        private void SetLevel(int level)
        {
            // The restored pegs count only while they hold this level's stones: a game saved
            // between two levels, like every level after the resumed one, starts afresh.
            resumedGame = resumedGame && stok1.Concat(stok2).Concat(stok3).Count(stone => stone != 0) + (tempBlockNr == 0 ? 0 : 1) == level + 2;
            // A fresh start adds the bonus, empties all ten slots of every peg and stacks stones
            // 10 downward on peg 1. Level 3, for example, puts 10, 9, 8, 7, 6 there.
            if(!resumedGame){
            score = score + (level * 1000);
            action = "get";
           
            for (int i = 0; i < aantalLevels + 2; i++)
            {
                stok1[i] = 0;
                stok2[i] = 0;
                stok3[i] = 0;
            }

            for (int i = 0; i < (level + 2); i++)
            {
                stok1[i] = (aantalLevels + 2) - i;
            }
            }
            else
            {
                // The stone held when the game was saved is held again over the tower it came from.
                action = tempBlockNr == 0 ? "get" : "set";
                (tempStokSelected == 1 ? toren1 : tempStokSelected == 2 ? toren2 : toren3).setTempBlock(tempBlockNr);
            }
           
            // A level outside 1 to 8 keeps the previous image.
            switch (level)
            {
                case 1:
                    pctLevel.Image = TowersOfSeldenia.Properties.Resources.level1;
                    break;
                case 2:
                    pctLevel.Image = TowersOfSeldenia.Properties.Resources.level2;
                    break;
                case 3:
                    pctLevel.Image = TowersOfSeldenia.Properties.Resources.level3;
                    break;
                case 4:
                    pctLevel.Image = TowersOfSeldenia.Properties.Resources.level4;
                    break;
                case 5:
                    pctLevel.Image = TowersOfSeldenia.Properties.Resources.level5;
                    break;
                case 6:
                    pctLevel.Image = TowersOfSeldenia.Properties.Resources.level6;
                    break;
                case 7:
                    pctLevel.Image = TowersOfSeldenia.Properties.Resources.level7;
                    break;
                case 8:
                    pctLevel.Image = TowersOfSeldenia.Properties.Resources.level8;
                    break;
            }
        }

        /// <summary>
        /// Scans from the top slot (index 9) down, lifts the first stone found and clears its slot.
        /// PerformAction calls this only when the peg holds a stone.
        /// </summary>
        private void GetBlockFromStok(int[] stok, int stoknr)
        {
            action = "set";
            tempBlokVanStok = stoknr;
            
                for (int i = aantalLevels + 1; i >= 0; i--)
                {
                    if (stok[i] != 0)
                    {
                        tempBlockNr = stok[i];
                        stok[i] = 0;
                        break;
                    }

                }
           

        }

        /// <summary>
        /// Finds the lowest empty slot. The held stone goes there if that slot is the bottom one or
        /// the stone below is larger, so 7 onto 8 is allowed while 9 onto 8 is refused and the
        /// stone stays held. A successful drop clears every tower's held image and returns the mode
        /// to "get".
        /// </summary>
        private void SetBlockOnStok(int[] stok,int stoknr)
        {
           
            for (int i = 0; i <= aantalLevels + 1; i++)
            {
                if (stok[i] == 0)
                {
                    if (i != 0)
                    {
                        if (stok[i - 1] > tempBlockNr)
                        {
                            stok[i] = tempBlockNr;
                            action = "get";
                            tempBlockNr = 0;
                            toren1.setTempBlock(tempBlockNr);
                            toren2.setTempBlock(tempBlockNr);
                            toren3.setTempBlock(tempBlockNr);
                        }
                        else
                        {
                            System.Diagnostics.Debug.WriteLine("Blok mag niet groter zijn dan vorige");
                        }
                    }
                    else
                    {
                        stok[i] = tempBlockNr;
                        action = "get";
                     tempBlockNr = 0;
                     toren1.setTempBlock(tempBlockNr);
                     toren2.setTempBlock(tempBlockNr);
                     toren3.setTempBlock(tempBlockNr);
                    }
                    
                    
                    
                    break;
                }
            }

        }

        private void PerformAction(int[] stok,int stoknr)
        {
            System.Diagnostics.Debug.WriteLine("action : " + action);
            if (action == "get")
            {
                // True when the peg holds any stone from 1 to 10, meaning it is not empty.
                if (stok.Contains(1) || stok.Contains(2) || stok.Contains(3) || stok.Contains(4) || stok.Contains(5) || stok.Contains(6) || stok.Contains(7) || stok.Contains(8) || stok.Contains(9) || stok.Contains(10))
                {
                    GetBlockFromStok(stok, stoknr);
                    snd.clickSound();
                    // Shows the lifted stone over the tower just clicked.
                    if (tempStokSelected == 1)
                    {
                        toren1.setTempBlock(tempBlockNr);
                    }
                    else if (tempStokSelected == 2)
                    {
                        toren2.setTempBlock(tempBlockNr);
                    }
                    else
                    {
                        toren3.setTempBlock(tempBlockNr);
                    }

                }
            }
            else if(action =="set")
            {
                // aantalStappen rises here, before SetBlockOnStok applies the size rule.
                if (stok.Contains(0)) // erin zetten
                {
                    snd.clickSound();
                    aantalStappen++;
                    SetBlockOnStok(stok,stoknr);
                }

            }

            // Runs after every click, so a finish is noticed on the drop that completes peg 3. The
            // level earns its bonus and is charged for its moves and seconds before level is
            // advanced, so the penalty uses the finished level's factor.
            if (CheckLevelFinished())
            {
                toren1.Invalidate();
                score = score + (level * 1000);
                SetYourScore();
                level++;
                // A free game shows the popup after levels 1 to 3 and ends once level 4 is
                // finished. A full game ends when level reaches aantalLevels + 1, after level 8.
                // Training closes the form after its one level.
                if (!isTraining)
                {
                    if (isFreeGame)
                    {
                        if (level <= 4)
                        {
                            showMessage("complete");
                        }
                        else
                        {
                            GameOver();
                        }
                    }
                    else // geen training (normale game)
                    {
                        if (level == aantalLevels + 1)
                        {
                            GameOver();
                        }
                        else
                        {
                            showMessage("complete");
                        }
                    }
                }
                else // training
                {
                    tmr.Enabled = false;
                    this.Close();
                }
            }
        }

        private void SetYourScore()
        {
            // Each move costs (aantalLevels + 1 - level) points, so early levels charge more per
            // move. At level 1, 20 moves and 30 seconds take 20 * 8 + 30 = 190 off, turning 2000
            // into 1810.
            score = score - (aantalStappen * ((aantalLevels + 1) - level));
            score = score - aantalSeconden;
            // Charged once: the next level counts its own moves and seconds.
            aantalStappen = 0;
            aantalSeconden = 0;
            scoreObject.setScore(score);
            scoreObject.Invalidate();
        }

        /// <summary>
        /// This stops the clock, passes the final score to the win screen and closes this form,
        /// which also ends the dialog that frmGamemode shows it in.
        /// </summary>
        private void GameOver()
        {
            tmr.Enabled = false;
            if (isFreeGame)
            {
                MessageBox.Show("The freegame allows you to play only the first 4 Levels! By registrating the game, you will be able to post your scores online and unlock 4 extra levels.", "Free Game", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
            frmGewonnen winScreen = new frmGewonnen(score,isFreeGame);
            
            winScreen.Show();
            snd.stopAllSounds();
            this.Close();
        }

        /// <summary>
        /// "yes" saves the pegs, level, counters, score and held stone, then closes without
        /// scoring. "no" charges the current moves and seconds and ends the game with that score.
        /// </summary>
        private void vraag_KnopGedrukt(object sender, JaNeeEventArgs e)
        {
            if (e.Action == "yes")
            {
                clsSaveGame save = new clsSaveGame(stok1, stok2, stok3, level, aantalSeconden, aantalStappen, score, tempBlokVanStok, tempBlockNr, tempStokSelected);
                save.saveGame(); // saves game
                tmr.Enabled = false;
                this.Close();
            }
            else if (e.Action == "no")
            {
                SetYourScore();
                GameOver();
            }
        }


        /// <summary>
        /// Outside training every control, towers included, is disabled so that only the question
        /// box can be answered.
        /// </summary>
        private void pctClose_Click(object sender, EventArgs e)
        {
            if (!isTraining)
            {
            foreach (Control control in this.Controls)
            {
                control.Enabled = false;
            }
            vraag.Enabled = true;
            vraag.Visible = true;
            // Mono stacks the question under the pictures when showing it brings up the scroll
            // bars; moving it down and back to the front restacks it on top.
            this.Controls.SetChildIndex(vraag, 1);
            vraag.BringToFront();
            }
            else
            {
                // Training quits at once without asking, stopping the timer first.
                tmr.Enabled = false;
                this.Dispose();
            }
        }
        

        private void EnableTowers()
        {
            toren1.Enabled = true;
            toren2.Enabled = true;
            toren3.Enabled = true;
        }

        private void DisableTowers()
        {
            toren1.Enabled = false;
            toren2.Enabled = false;
            toren3.Enabled = false;
        }

        /// <summary>
        /// Freezes the towers while the popup is shown; pctBgPopup_Click undoes both steps.
        /// </summary>
        private void showMessage(string msg)
        {
            DisableTowers();
            pnlPopup.Visible = true;
        }

        #region InitializeComponent

        /// <summary>
        /// Releases the designer components if there are any, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates tmr with a one-second interval but leaves it disabled until StartGame turns it
        /// on. The form starts at 240 by 320, loads its icon from resources and is maximized later
        /// in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHanoi));
            tmr = new Timer();
            this.SuspendLayout();
            // 
            // tmr
            // 
            tmr.Interval = 1000;
            // 
            // frmHanoi
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmHanoi";
            this.Text = "Towers of Seldenia";
            
            this.ResumeLayout(false);
        }

        #endregion
    }
}
