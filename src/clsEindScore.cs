/*
 * Shows a final score as a column of digit images, centred on a background bar that is stretched
 * over the panel. The constructor sizes the panel from the bar image through the shared
 * clsScaledSize. setScore only stores the number as text, so the new value appears at the next
 * repaint. During painting, CountScoreLength adds up the scaled heights of the digits to find the
 * top offset that centres the column. OnPaint then draws the bar over the whole panel and places
 * each digit below the previous one at the left edge. Characters that are not digits match no
 * case, so they are neither measured nor drawn.
 */
using System.Drawing;

namespace TowersOfSeldenia
{
    /// <summary>
    /// Derives from Panel so that all drawing happens in the overridden OnPaint; no child controls
    /// are added.
    /// </summary>
    public class clsEindScore : System.Windows.Forms.Panel
    {
        // De grootte van het scherm.
        private clsScaledSize scaleme;

        // De score
        string score = "0";

        // De cijfers voor de weergave van de score.
        private Image getal0 = TowersOfSeldenia.Properties.Resources.score0;
        private Image getal1 = TowersOfSeldenia.Properties.Resources.score1;
        private Image getal2 = TowersOfSeldenia.Properties.Resources.score2;
        private Image getal3 = TowersOfSeldenia.Properties.Resources.score3;
        private Image getal4 = TowersOfSeldenia.Properties.Resources.score4;
        private Image getal5 = TowersOfSeldenia.Properties.Resources.score5;
        private Image getal6 = TowersOfSeldenia.Properties.Resources.score6;
        private Image getal7 = TowersOfSeldenia.Properties.Resources.score7;
        private Image getal8 = TowersOfSeldenia.Properties.Resources.score8;
        private Image getal9 = TowersOfSeldenia.Properties.Resources.score9;
        /// <summary>
        /// Background bar. Its pixel size sets the panel size in the constructor, and it is the
        /// source rectangle when the bar is stretched over the panel in OnPaint.
        /// </summary>
        private Image ImgBg = TowersOfSeldenia.Properties.Resources.scoreBalk;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="scaled"></param>
        public clsEindScore(clsScaledSize scaled)
        {
            this.scaleme = scaled;
            // The panel takes the bar image's size passed through scaleSize, so bar and panel
            // match and CountScoreLength centres the digits relative to the bar.
            this.Width = scaleme.scaleSize(ImgBg.Width, "w");
            this.Height = scaleme.scaleSize(ImgBg.Height, "h");
        }

        /// <summary>
        /// Set de score in het scherm.
        /// </summary>
        /// <param name="getal"></param>
        public void setScore(int getal)
        {
            // Concatenating with an empty string turns the int into its decimal text, one
            // character per digit; a negative value gets a leading minus sign, which the painting
            // switch skips. Nothing is redrawn here, so a caller must invalidate or refresh the
            // panel for the change to show.
            score = "" + getal;
        }

        /// <summary>
        /// Kijken hoe groot de score is.
        /// Kijken hoeveel spatie ervoor moet.
        /// (Midden tonen in scherm)
        /// </summary>
        /// <returns></returns>
        private int CountScoreLength()
        {
            // Accumulates the total scaled height of all the digits that will be drawn.
            int ReturnScore = 0;

            for (int i = 0; i < score.Length; i++)
            {
                // Only the characters 0 to 9 add height, which are exactly the characters OnPaint
                // draws, so the measured and drawn heights agree.
                switch (score.Substring(i, 1))
                {
                    case "0":
                        ReturnScore += scaleme.scaleSize(this.getal0.Height, "h");
                        break;

                    case "1":
                        ReturnScore += scaleme.scaleSize(this.getal1.Height, "h");
                        break;

                    case "2":
                        ReturnScore += scaleme.scaleSize(this.getal2.Height, "h");
                        break;

                    case "3":
                        ReturnScore += scaleme.scaleSize(this.getal3.Height, "h");
                        break;

                    case "4":
                        ReturnScore += scaleme.scaleSize(this.getal4.Height, "h");
                        break;

                    case "5":
                        ReturnScore += scaleme.scaleSize(this.getal5.Height, "h");
                        break;

                    case "6":
                        ReturnScore += scaleme.scaleSize(this.getal6.Height, "h");
                        break;

                    case "7":
                        ReturnScore += scaleme.scaleSize(this.getal7.Height, "h");
                        break;

                    case "8":
                        ReturnScore += scaleme.scaleSize(this.getal8.Height, "h");
                        break;

                    case "9":
                        ReturnScore += scaleme.scaleSize(this.getal9.Height, "h");
                        break;
                }
            }
            // Half the spare height becomes the top margin. Example: a panel 300 high and three
            // digits of scaled height 40 give (300 - 120) / 2 = 90. Integer division drops an odd
            // pixel, and digits taller than the panel make the result negative.
            return (this.Height - ReturnScore) / 2;
        }

        /// <summary>
        /// De score tekenen
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {

            // Het tekenen beginnen van het scherm.
            System.Drawing.Graphics graph = e.Graphics;

            // Start y for the first digit, already offset so the column is centred; it moves down
            // after each digit.
            int height = CountScoreLength();

            // The destination covers the whole panel and the source is the full bar image in
            // pixels, so the bar is stretched to the panel size.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            Rectangle img = new Rectangle(0, 0, this.ImgBg.Width, this.ImgBg.Height);
            
            // Het plaatje van de balk tekenen.
            graph.DrawImage(this.ImgBg, rect, img, GraphicsUnit.Pixel);

            // Digits are drawn after the bar so they lie over it, from the most significant digit
            // downward.
            int Length = score.Length;
            for (int i = 0; i < Length; i++)
            {
                // Kijken welk plaatje getekent moet worden.
                switch (score.Substring(i, 1))
                {
                    // Each digit case draws the same way. The destination sits at x = 0 and the
                    // running y, sized by the scaled width and height of the image; the source is
                    // the whole image. y then moves down by that scaled height. In the earlier
                    // example, the digits land at y = 90, 130 and 170.
                    case "0":
                        rect = new Rectangle(0, height, scaleme.scaleSize(getal0.Width, "w"), scaleme.scaleSize(getal0.Height, "h"));
                        img = new Rectangle(0, 0, getal0.Width, getal0.Height);
                        graph.DrawImage(this.getal0, rect, img, GraphicsUnit.Pixel);
                        // This step must equal the height CountScoreLength counted for this digit,
                        // otherwise the column would no longer be centred.
                        height += scaleme.scaleSize(getal0.Height, "h");
                        break;

                    case "1":
                        rect = new Rectangle(0, height, scaleme.scaleSize(getal1.Width, "w"), scaleme.scaleSize(getal1.Height, "h"));
                        img = new Rectangle(0, 0, getal1.Width, getal1.Height);
                        graph.DrawImage(this.getal1, rect, img, GraphicsUnit.Pixel);
                        height += scaleme.scaleSize(getal1.Height, "h");
                        break;

                    case "2":
                        rect = new Rectangle(0, height, scaleme.scaleSize(getal2.Width, "w"), scaleme.scaleSize(getal2.Height, "h"));
                        img = new Rectangle(0, 0, getal2.Width, getal2.Height);
                        graph.DrawImage(this.getal2, rect, img, GraphicsUnit.Pixel);
                        height += scaleme.scaleSize(getal2.Height, "h");
                        break;

                    case "3":
                        rect = new Rectangle(0, height, scaleme.scaleSize(getal3.Width, "w"), scaleme.scaleSize(getal3.Height, "h"));
                        img = new Rectangle(0, 0, getal3.Width, getal3.Height);
                        graph.DrawImage(this.getal3, rect, img, GraphicsUnit.Pixel);
                        height += scaleme.scaleSize(getal3.Height, "h");
                        break;

                    case "4":
                        rect = new Rectangle(0, height, scaleme.scaleSize(getal4.Width, "w"), scaleme.scaleSize(getal4.Height, "h"));
                        img = new Rectangle(0, 0, getal4.Width, getal4.Height);
                        graph.DrawImage(this.getal4, rect, img, GraphicsUnit.Pixel);
                        height += scaleme.scaleSize(getal4.Height, "h");
                        break;

                    case "5":
                        rect = new Rectangle(0, height, scaleme.scaleSize(getal5.Width, "w"), scaleme.scaleSize(getal5.Height, "h"));
                        img = new Rectangle(0, 0, getal5.Width, getal5.Height);
                        graph.DrawImage(this.getal5, rect, img, GraphicsUnit.Pixel);
                        height += scaleme.scaleSize(getal5.Height, "h");
                        break;

                    case "6":
                        rect = new Rectangle(0, height, scaleme.scaleSize(getal6.Width, "w"), scaleme.scaleSize(getal6.Height, "h"));
                        img = new Rectangle(0, 0, getal6.Width, getal6.Height);
                        graph.DrawImage(this.getal6, rect, img, GraphicsUnit.Pixel);
                        height += scaleme.scaleSize(getal6.Height, "h");
                        break;

                    case "7":
                        rect = new Rectangle(0, height, scaleme.scaleSize(getal7.Width, "w"), scaleme.scaleSize(getal7.Height, "h"));
                        img = new Rectangle(0, 0, getal7.Width, getal7.Height);
                        graph.DrawImage(this.getal7, rect, img, GraphicsUnit.Pixel);
                        height += scaleme.scaleSize(getal7.Height, "h");
                        break;

                    case "8":
                        rect = new Rectangle(0, height, scaleme.scaleSize(getal8.Width, "w"), scaleme.scaleSize(getal8.Height, "h"));
                        img = new Rectangle(0, 0, getal8.Width, getal8.Height);
                        graph.DrawImage(this.getal8, rect, img, GraphicsUnit.Pixel);
                        height += scaleme.scaleSize(getal8.Height, "h");
                        break;

                    case "9":
                        rect = new Rectangle(0, height, scaleme.scaleSize(getal9.Width, "w"), scaleme.scaleSize(getal9.Height, "h"));
                        img = new Rectangle(0, 0, getal9.Width, getal9.Height);
                        graph.DrawImage(this.getal9, rect, img, GraphicsUnit.Pixel);
                        height += scaleme.scaleSize(getal9.Height, "h");
                        break;
                }
            }
        }
    }
}
