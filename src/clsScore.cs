/*
 * Shows the running score as a heading image with a column of digit images below it, top to bottom
 * at the left edge of a panel. The panel's size comes from fixed base sizes passed through the
 * shared clsScaledSize, not from the images. setScore only stores the number as text, so the new
 * value appears at the next repaint. OnPaint draws the heading at the top and places each digit
 * directly below the previous one. Characters that are not digits are skipped.
 */
using System.Drawing;

namespace TowersOfSeldenia
{
    /// <summary>
    /// No background is drawn and the column is not centred; it always begins at the top edge.
    /// </summary>
    public class clsScore : System.Windows.Forms.Panel
    {
        // De grootte van het scherm.
        private clsScaledSize scaleme;

        // De score
        string score = "0";

        // De cijfers voor de weergave van de score.
        private Image getal0 = TowersOfSeldenia.Properties.Resources.getal0;
        private Image getal1 = TowersOfSeldenia.Properties.Resources.getal1;
        private Image getal2 = TowersOfSeldenia.Properties.Resources.getal2;
        private Image getal3 = TowersOfSeldenia.Properties.Resources.getal3;
        private Image getal4 = TowersOfSeldenia.Properties.Resources.getal4;
        private Image getal5 = TowersOfSeldenia.Properties.Resources.getal5;
        private Image getal6 = TowersOfSeldenia.Properties.Resources.getal6;
        private Image getal7 = TowersOfSeldenia.Properties.Resources.getal7;
        private Image getal8 = TowersOfSeldenia.Properties.Resources.getal8;
        private Image getal9 = TowersOfSeldenia.Properties.Resources.getal9;
        /// <summary>
        /// Heading image drawn above the digits; its scaled height is the y at which the first
        /// digit starts.
        /// </summary>
        private Image Imgscore = TowersOfSeldenia.Properties.Resources.score;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="scaled"></param>
        public clsScore(clsScaledSize scaled)
        {
            this.scaleme = scaled;
            // The base sizes 29 by 300 pass through scaleSize in width and height mode. The images
            // are not consulted, so the panel can be larger or smaller than what OnPaint draws.
            this.Width = scaleme.scaleSize(29, "w");
            this.Height = scaleme.scaleSize(300, "h");
        }

        /// <summary>
        /// Setting the score
        /// </summary>
        /// <param name="getal"></param>
        public void setScore(int getal)
        {
            // Decimal text of the value, so 305 becomes "305". A negative value's minus sign
            // matches no case in OnPaint and is not drawn. Nothing is invalidated here, so a
            // caller must trigger a repaint for the change to show.
            score = ""+getal;
        }

        /// <summary>
        /// Tekenen van de cijfers
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics graph = e.Graphics;

            // Running y position, starting at the panel's top edge and moved down by the scaled
            // height of each image drawn.
            int height = 0;
            int Length = score.Length;         
            Rectangle rect;
            Rectangle img;

            // The heading is stretched from its full pixel size to its scaled size at the top
            // left.
            rect = new Rectangle(0, height, scaleme.scaleSize(Imgscore.Width, "w"), scaleme.scaleSize(Imgscore.Height, "h"));
            img = new Rectangle(0, 0, Imgscore.Width, Imgscore.Height);
            graph.DrawImage(this.Imgscore, rect, img, GraphicsUnit.Pixel);
            // Digits start directly below the heading.
            height += scaleme.scaleSize(Imgscore.Height, "h");

            // Digits are drawn from the most significant one downward, one character per pass.
            for (int i = 0; i < Length; i++)
            {
                // Kijken welk plaatje getekent moet worden.
                switch (score.Substring(i, 1))
                {
                    // Each digit case draws the matching image at x = 0 and the running y, scaled
                    // the same way as the heading, then moves y down by its scaled height.
                    // Example: with the heading scaled to 60 high, digits 30 high and a score of
                    // 42, the heading is at y = 0, the 4 at y = 60 and the 2 at y = 90.
                    case "0":
                        rect = new Rectangle(0, height, scaleme.scaleSize(getal0.Width, "w"), scaleme.scaleSize(getal0.Height, "h"));
                        img = new Rectangle(0, 0, getal0.Width, getal0.Height);
                        graph.DrawImage(this.getal0, rect, img, GraphicsUnit.Pixel);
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
