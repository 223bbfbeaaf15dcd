using System.Drawing;
using System.Windows.Forms;

namespace TowersOfSeldenia
{
    /// <summary>
    /// A yes/no panel for the resume or save question. It reports the tapped answer through
    /// KnopGedrukt.
    /// </summary>
    public class clsQuestion : Panel
    {
        // De afbeelding voor de achtergrond.
        private Image imgBG;

        // De afbeelding van de vraag.
        private Image imgQuestion;

        // De afbeelding van de ja-sticker.
        private Image imgYes;

        // De afbeelding van de nee-sticker.
        private Image imgNo;

        // De plaatjes van de afbeeldingen
        public PictureBox pctBg;
        public PictureBox pctQuestion;
        public PictureBox pctYes;
        public PictureBox pctNo;

        // De grootte van het scherm.
        private clsScaledSize scaleme;

        /// <summary>
        /// Raised on MouseUp of the yes or no picture, with Action set to "yes" or "no".
        /// </summary>
        public event KnopGedruktDel KnopGedrukt;

        /// <summary>
        /// This constructor leaves every picture box null and adds no controls; only the other
        /// constructor builds the panel.
        /// </summary>
        public clsQuestion()
        {
        }

        /// <summary>
        /// De constructor voor het vraagscherm
        /// </summary>
        /// <param name="question">1 of 2 (resume of save)</param>
        /// <param name="HowBig">De grootte van het venster</param>
        public clsQuestion(int question, Size HowBig)
        {
            // Creating the objects
            pctBg = new PictureBox();
            pctNo = new PictureBox();
            pctYes = new PictureBox();
            pctQuestion = new PictureBox();

            // The panel scales from the size passed in, with its own clsScaledSize.
            this.scaleme = new clsScaledSize(HowBig.Width, HowBig.Height);

            // Het plaatje voor de vraag inladen
            if (question == 1)
            {
                // Question 1 shows the resume picture; every other value shows the save picture.
                this.imgQuestion = TowersOfSeldenia.Properties.Resources.questionresume;
            }
            else
            {
                this.imgQuestion = TowersOfSeldenia.Properties.Resources.questionsave;
            }

            // De plaatjes inladen
            this.imgBG = TowersOfSeldenia.Properties.Resources.questionbg;
            this.imgNo = TowersOfSeldenia.Properties.Resources.questionno;
            this.imgYes = TowersOfSeldenia.Properties.Resources.questionyes;

            // De grootte van het panel genereren aan de hand van het thema
            this.Width = scaleme.scaleSize(this.imgBG.Width, "w");
            this.Height = scaleme.scaleSize(this.imgBG.Height, "h");

            // De ja, nee en vraag-picturebox maken.
            pctBg.Image = this.imgBG;
            pctBg.SizeMode = PictureBoxSizeMode.StretchImage;
            pctBg.Location = new Point(0,0);
            pctBg.Width = scaleme.scaleSize(this.imgBG.Width, "w");
            pctBg.Height = scaleme.scaleSize(this.imgBG.Height, "h");

            pctNo.Image = this.imgNo;
            pctNo.SizeMode = PictureBoxSizeMode.StretchImage;
            pctNo.Width = scaleme.scaleSize(this.imgNo.Width, "w");
            pctNo.Height = scaleme.scaleSize(this.imgNo.Height, "h");
            // No and yes both sit at x 0, stacked at scaled heights 247 and 137.
            pctNo.Location = new Point(0, scaleme.scaleSize(247, "h"));
            pctNo.MouseUp += new MouseEventHandler(pctNo_MouseUp);

            pctYes.Image = this.imgYes;
            pctYes.SizeMode = PictureBoxSizeMode.StretchImage;
            pctYes.Width = scaleme.scaleSize(this.imgYes.Width, "w");
            pctYes.Height = scaleme.scaleSize(this.imgYes.Height, "h");
            pctYes.Location = new Point(0, scaleme.scaleSize(137, "h"));
            pctYes.MouseUp += new MouseEventHandler(pctYes_MouseUp);

            pctQuestion.Image = this.imgQuestion;
            pctQuestion.SizeMode = PictureBoxSizeMode.StretchImage;
            pctQuestion.Width = scaleme.scaleSize(this.imgQuestion.Width, "w");
            pctQuestion.Height = scaleme.scaleSize(this.imgQuestion.Height, "h");
            // The question picture is right-aligned: its x is the panel width minus its own width.
            pctQuestion.Location = new Point(this.Width - pctQuestion.Width, 0);

            // Het panel toevoegen aan het scherm met alle plaatjes
            this.Controls.Add(pctYes);
            this.Controls.Add(pctNo);
            this.Controls.Add(pctQuestion);
            this.Controls.Add(pctBg);
        }

        /// <summary>
        /// Knop nee is ingedrukt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pctNo_MouseUp(object sender, MouseEventArgs e)
        {
            JaNeeEventArgs e1 = new JaNeeEventArgs("no");
            OnKnopGedrukt(e1);
        }

        /// <summary>
        /// Functie voor het event als op de knop gedrukt wordt
        /// basisfunctie
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnKnopGedrukt(JaNeeEventArgs e)
        {
            // With no subscriber, a tap does nothing.
            if (KnopGedrukt != null)
                KnopGedrukt(this, e);
        }

        /// <summary>
        /// Knop ja is ingedrukt. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void pctYes_MouseUp(object sender, MouseEventArgs e)
        {
            JaNeeEventArgs e1 = new JaNeeEventArgs("yes");
            OnKnopGedrukt(e1);
        }
    }
}
