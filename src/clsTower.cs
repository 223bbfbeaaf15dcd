using System.Drawing;

namespace TowersOfSeldenia
{
    /// <summary>
    /// Draws one tower: the steel image at the origin, up to ten stones laid out left to right, and
    /// an optional picked-up stone that slides toward a fixed x position over four frames.
    /// </summary>
    public class clsTower : System.Windows.Forms.Panel
    {
        private int[] _stok;

        // De afbeeldingen van de stenen
        private Image img1;
        private Image img2;
        private Image img3;
        private Image img4;
        private Image img5;
        private Image img6;
        private Image img7;
        private Image img8;
        private Image img9;
        private Image img10;
        private Image imgSteel;

        // Y-Coördinaat, breedte en hoogte van imgage 10
        private int _yImg10;
        private int _widthImg10;
        private int _heightImg10;

        // Y-Coördinaat, breedte en hoogte van imgage 9
        private int _yImg9;
        private int _widthImg9;
        private int _heightImg9;

        // Y-Coördinaat, breedte en hoogte van imgage 8
        private int _yImg8;
        private int _widthImg8;
        private int _heightImg8;

        // Y-Coördinaat, breedte en hoogte van imgage 7
        private int _yImg7;
        private int _widthImg7;
        private int _heightImg7;

        // Y-Coördinaat, breedte en hoogte van imgage 6
        private int _yImg6;
        private int _widthImg6;
        private int _heightImg6;

        // Y-Coördinaat, breedte en hoogte van imgage 5
        private int _yImg5;
        private int _widthImg5;
        private int _heightImg5;

        // Y-Coördinaat, breedte en hoogte van imgage 4
        private int _yImg4;
        private int _widthImg4;
        private int _heightImg4;

        // Y-Coördinaat, breedte en hoogte van imgage 3
        private int _yImg3;
        private int _widthImg3;
        private int _heightImg3;

        // Y-Coördinaat, breedte en hoogte van imgage 2
        private int _yImg2;
        private int _widthImg2;
        private int _heightImg2;

        // Y-Coördinaat, breedte en hoogte van imgage 1
        private int _yImg1;
        private int _widthImg1;
        private int _heightImg1;

        // Breedte en Hoogte van de siteel
        private int _widthSteel;
        private int _heightSteel;

        // Y-Offset van het geselecteerde steentje
        private int _ySelectedOffset;

        // Y-Offset van de andere steentjes
        private int _yOffset;

        // Het thema van het object van het scherm
        clsScaledSize scaleme = null;

        /// <summary>
        /// Variabelen voor de grootte van het hele object
        /// </summary>
        private int _height;
        private int _width;

        /// <summary>
        /// 0 means no picked-up stone is drawn; 1 to 10 select the image of the stone that slides.
        /// </summary>
        private int DrawTempBlock = 0;
        /// <summary>
        /// 1 and 2 choose steel1 and steel2; any other number falls back to steel3.
        /// </summary>
        private int Toren = 0;

        /// <summary>
        /// animate
        /// </summary>
        private int animationstep;
        /// <summary>
        /// This is true only from setTempBlock until the fourth animation frame. While it is false,
        /// a set stone is drawn straight at its resting position.
        /// </summary>
        private bool isAnimating = false;

        /// <summary>
        /// De constructor voor de toren.
        /// </summary>
        /// <param name="stok">De stok met ringen erop</param>
        /// <param name="torennr">Het nummer van de toren</param>
        /// <param name="scale">De grootte van het scherm</param>
        public clsTower(int[] stok, int torennr, clsScaledSize scale)
        {
            // De standaardinstellingen maken.
            this.scaleme = scale;
            // De grootte eerst genereren aan de hand van de grootte van het thema
            this.Width = scaleme.scaleSize(460, "w");
            this.Height = scaleme.scaleSize(215, "h");

            // These copies must be set before setImageSizes runs, because every stone's vertical
            // centre is computed from _height.
            _height = this.Height;
            _width = this.Width;
            this.Toren = torennr;

            // Het plaatje van de pilaar laden
            // Er wordt in tegenstelling tot de stokjes rekening gehouden
            // Met de hoogte en breedte van het thema, zodat het scherm
            // de plaatjes mee kan geven. (plaatjes bovenkant tegen de
            // bovenkant van het scherm.)
            if (Toren == 1)
            {
                // The steel image has to be loaded before setImageSizes, which reads its size to
                // scale it.
                this.imgSteel = TowersOfSeldenia.Properties.Resources.steel1;
            }
            else if (Toren == 2)
            {
                this.imgSteel = TowersOfSeldenia.Properties.Resources.steel2;
            }
            else
            {
                this.imgSteel = TowersOfSeldenia.Properties.Resources.steel3;
            }
            // De grootte van de stenen, de y-coordinaten en de afbeeldingen
            // instellen.
            setImageSizes();

            // De y-coordinaat van het geselecteerde steen op
            // de toren opvragen
            // Nu is de breedte het imgage
            _ySelectedOffset = scaleme.scaleSize(380, "w");

            // De y-offset van het steentje opvragen van het plaatje
            _yOffset = this.img1.Width;

            // The array is kept by reference, so changes the caller makes to it show on the next
            // paint. OnPaint reads indices 0 to 9, so it needs at least ten entries. Values 1 to
            // 10 pick a stone image; any other value leaves that slot empty.
            this._stok = stok;
        }

        /// <summary>
        /// Setting the block and change condition to true
        /// </summary>
        /// <param name="block"></param>
        public void setTempBlock(int block)
        {
            // This only arms the animation; nothing repaints until the caller invalidates the
            // panel. Passing 0 draws no picked-up stone.
            isAnimating = true;
            animationstep = 1;
            DrawTempBlock = block;
        }

        /// <summary>
        /// De grootte van de plaatjes ophalen.
        /// </summary>
        private void setImageSizes()
        {
            // This must run after _height and imgSteel are set. It replaces every image with a
            // copy resized to its scaled size, and the constructor then reads _yOffset from the
            // resized img1. The step between stones therefore follows the scale.
            this.img1 = TowersOfSeldenia.Properties.Resources._1;
            this.img2 = TowersOfSeldenia.Properties.Resources._2;
            this.img3 = TowersOfSeldenia.Properties.Resources._3;
            this.img4 = TowersOfSeldenia.Properties.Resources._4;
            this.img5 = TowersOfSeldenia.Properties.Resources._5;
            this.img6 = TowersOfSeldenia.Properties.Resources._6;
            this.img7 = TowersOfSeldenia.Properties.Resources._7;
            this.img8 = TowersOfSeldenia.Properties.Resources._8;
            this.img9 = TowersOfSeldenia.Properties.Resources._9;
            this.img10 = TowersOfSeldenia.Properties.Resources._10;

            // De y-coordinaat van het plaatje opvragen in het thema
            // zodat het midden van het scherm in komt
            this._yImg10 = (this._height - scaleme.scaleSize(this.img10.Height, "h")) / 2;

            // De breedte van het plaatje opvragen
            this._widthImg10 = scaleme.scaleSize(this.img10.Width, "w");

            // De hoogte van het plaatje opvragen
            this._heightImg10 = scaleme.scaleSize(this.img10.Height, "h");

            // De y-coordinaat van het plaatje opvragen in het thema
            // zodat het midden van het scherm in komt
            this._yImg9 = (this._height - scaleme.scaleSize(this.img9.Height, "h")) / 2;

            // De breedte van het plaatje opvragen
            this._widthImg9 = scaleme.scaleSize(this.img9.Width, "w");

            // De hoogte van het plaatje opvragen
            this._heightImg9 = scaleme.scaleSize(this.img9.Height, "h");

            // De y-coordinaat van het plaatje opvragen in het thema
            // zodat het midden van het scherm in komt
            this._yImg8 = (this._height - scaleme.scaleSize(this.img8.Height, "h")) / 2;

            // De breedte van het plaatje opvragen
            this._widthImg8 = scaleme.scaleSize(this.img8.Width, "w");

            // De hoogte van het plaatje opvragen
            this._heightImg8 = scaleme.scaleSize(this.img8.Height, "h");

            // De y-coordinaat van het plaatje opvragen in het thema
            // zodat het midden van het scherm in komt
            this._yImg7 = (this._height - scaleme.scaleSize(this.img7.Height, "h")) / 2;

            // De breedte van het plaatje opvragen
            this._widthImg7 = scaleme.scaleSize(this.img7.Width, "w");

            // De hoogte van het plaatje opvragen
            this._heightImg7 = scaleme.scaleSize(this.img7.Height, "h");

            // De y-coordinaat van het plaatje opvragen in het thema
            // zodat het midden van het scherm in komt
            this._yImg6 = (this._height - scaleme.scaleSize(this.img6.Height, "h")) / 2;

            // De breedte van het plaatje opvragen
            this._widthImg6 = scaleme.scaleSize(this.img6.Width, "w");

            // De hoogte van het plaatje opvragen
            this._heightImg6 = scaleme.scaleSize(this.img6.Height, "h");

            // De y-coordinaat van het plaatje opvragen in het thema
            // zodat het midden van het scherm in komt
            this._yImg5 = (this._height - scaleme.scaleSize(this.img5.Height, "h")) / 2;

            // De breedte van het plaatje opvragen
            this._widthImg5 = scaleme.scaleSize(this.img5.Width, "w");

            // De hoogte van het plaatje opvragen
            this._heightImg5 = scaleme.scaleSize(this.img5.Height, "h");

            // De y-coordinaat van het plaatje opvragen in het thema
            // zodat het midden van het scherm in komt
            this._yImg4 = (this._height - scaleme.scaleSize(this.img4.Height, "h")) / 2;

            // De breedte van het plaatje opvragen
            this._widthImg4 = scaleme.scaleSize(this.img4.Width, "w");

            // De hoogte van het plaatje opvragen
            this._heightImg4= scaleme.scaleSize(this.img4.Height, "h");

            // De y-coordinaat van het plaatje opvragen in het thema
            // zodat het midden van het scherm in komt
            this._yImg3 = (this._height - scaleme.scaleSize(this.img3.Height, "h")) / 2;

            // De breedte van het plaatje opvragen
            this._widthImg3 = scaleme.scaleSize(this.img3.Width, "w");

            // De hoogte van het plaatje opvragen
            this._heightImg3 = scaleme.scaleSize(this.img3.Height, "h");

            // De y-coordinaat van het plaatje opvragen in het thema
            // zodat het midden van het scherm in komt
            this._yImg2 = (this._height - scaleme.scaleSize(this.img2.Height, "h")) / 2;

            // De breedte van het plaatje opvragen
            this._widthImg2 = scaleme.scaleSize(this.img2.Width, "w");

            // De hoogte van het plaatje opvragen
            this._heightImg2 = scaleme.scaleSize(this.img2.Height, "h");

            // De y-coordinaat van het plaatje opvragen in het thema
            // zodat het midden van het scherm in komt
            this._yImg1 = (this._height - scaleme.scaleSize(this.img1.Height, "h")) / 2;

            // De breedte van het plaatje opvragen
            this._widthImg1 = scaleme.scaleSize(this.img1.Width, "w");

            // De hoogte van het plaatje opvragen
            this._heightImg1 = scaleme.scaleSize(this.img1.Height, "h");

            // De grootte van de siteel opvragen
            this._widthSteel = scaleme.scaleSize(this.imgSteel.Width, "w");
            this._heightSteel = scaleme.scaleSize(this.imgSteel.Height, "h");

            // Each bitmap is redrawn once at its scaled size, so OnPaint draws it at native size.
            // Stones are centred vertically: with a panel height of 215 and a scaled stone height
            // of 100, the top sits at (215 - 100) / 2 = 57. The casts require the resources to be
            // Bitmaps.
            this.img1 = Resize((Bitmap) this.img1, this._widthImg1, this._heightImg1);
            this.img2 = Resize((Bitmap) this.img2, this._widthImg2, this._heightImg2);
            this.img3 = Resize((Bitmap) this.img3, this._widthImg3, this._heightImg3);
            this.img4 = Resize((Bitmap) this.img4, this._widthImg4, this._heightImg4);
            this.img5 = Resize((Bitmap) this.img5, this._widthImg5, this._heightImg5);
            this.img6 = Resize((Bitmap) this.img6, this._widthImg6, this._heightImg6);
            this.img7 = Resize((Bitmap) this.img7, this._widthImg7, this._heightImg7);
            this.img8 = Resize((Bitmap) this.img8, this._widthImg8, this._heightImg8);
            this.img9 = Resize((Bitmap) this.img9, this._widthImg9, this._heightImg9);
            this.img10 = Resize((Bitmap)this.img10, this._widthImg10, this._heightImg10);

            // The steel image keeps its own scaled width and height; it is not stretched to fill
            // the panel.
            this.imgSteel = Resize((Bitmap) this.imgSteel, this._widthSteel, this._heightSteel);
        }

        /// <summary>
        /// Resizing the image and returning it.
        /// http://stackoverflow.com/questions/1922040/resize-an-image-c-sharp
        /// </summary>
        /// <param name="source"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public Bitmap Resize(Bitmap source, int width, int height)
        {
            // Width and height must be positive, or the Bitmap constructor throws.
            var bitmap = new Bitmap(width, height);
            using(var graphics = Graphics.FromImage(bitmap))
            {
                var fromBounds = new Rectangle(0,0,width, height);
                var fromImage = new Rectangle(0, 0, source.Width, source.Height);
                // The whole source is stretched into the whole new bitmap, so the aspect ratio
                // follows the requested size, not the source.
                graphics.DrawImage(source,fromBounds,fromImage, GraphicsUnit.Pixel);
            }
            return bitmap;
        }

        /// <summary>
        /// Tekenen van de steentjes
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {

            // Het tekenen beginnen van het scherm.
            System.Drawing.Graphics graph = e.Graphics;

            // Het plaatje van de siteel tekenen.
            graph.DrawImage(this.imgSteel, 0, 0);

            // 10 rondes doorgaan met loopen
            for (int i = 0; i < 10; i++)
                // Kijken welk plaatje getekent moet worden.
                switch (_stok[i])
                {
                    // Slot i is drawn at x = _yOffset * i, so stones sit one stone-width apart;
                    // with img1 40 pixels wide, slot 3 starts at x 120. Values outside 1 to 10
                    // match no case and leave a gap.
                    case 10:
                        // Het plaatje tekenen met de gewenste grootte.
                        graph.DrawImage(this.img10, _yOffset * i, _yImg10);
                        break;

                    case 9:
                        // Het plaatje tekenen met de gewenste grootte.
                        graph.DrawImage(this.img9, _yOffset * i, _yImg9);
                        break;

                    case 8:
                        // Het plaatje tekenen met de gewenste grootte.
                        graph.DrawImage(this.img8, _yOffset * i, _yImg8);
                        break;

                    case 7:
                        // Het plaatje tekenen met de gewenste grootte.
                        graph.DrawImage(this.img7, _yOffset * i, _yImg7);
                        break;

                    case 6:
                        // Het plaatje tekenen met de gewenste grootte.
                        graph.DrawImage(this.img6, _yOffset * i, _yImg6);
                        break;

                    case 5:
                        // Het plaatje tekenen met de gewenste grootte.
                        graph.DrawImage(this.img5, _yOffset * i, _yImg5);
                        break;

                    case 4:
                        // Het plaatje tekenen met de gewenste grootte.
                        graph.DrawImage(this.img4, _yOffset * i, _yImg4);
                        break;

                    case 3:
                        // Het plaatje tekenen met de gewenste grootte.
                        graph.DrawImage(this.img3, _yOffset * i, _yImg3);
                        break;

                    case 2:
                        // Het plaatje tekenen met de gewenste grootte.
                        graph.DrawImage(this.img2, _yOffset * i, _yImg2);
                        break;

                    case 1:
                        // Het plaatje tekenen met de gewenste grootte.
                        graph.DrawImage(this.img1, _yOffset * i, _yImg1);
                        break;
                }

            // The picked-up stone is drawn after the tower's stones so it lands on top of them.
            if (DrawTempBlock != 0)
            {
                int YPosition;
                int animationspeed;
                if (isAnimating)
                {
                    animationspeed = 4;
                    // The start x is slot 11 - DrawTempBlock. For example, block 3 with _yOffset
                    // 40 starts at 40 * 8 = 320. With _ySelectedOffset 380, the gap of 60 splits
                    // into steps of 60 / 4 = 15, so frames 1 to 4 are drawn at 320, 335, 350 and
                    // 365.
                    int currentdrawstone = _yOffset * (10 - DrawTempBlock + 1);
                    int verschil = _ySelectedOffset - currentdrawstone;
                    // Integer division drops the remainder, so the last animated frame can stop
                    // short of _ySelectedOffset. The final non-animated paint puts the stone
                    // exactly there.
                    int verschilset = verschil / animationspeed;
                    YPosition = currentdrawstone + (verschilset * (animationstep - 1));

                    System.Diagnostics.Debug.WriteLine("OFFSET: " + YPosition);
                }
                else
                {
                    animationspeed = 1;
                    // Once the animation is done, every paint puts the stone at _ySelectedOffset.
                    YPosition = _ySelectedOffset;
                }

                // This uses the same image choice as the tower slots.
                switch (DrawTempBlock)
                {
                    case 10:
                        graph.DrawImage(this.img10, YPosition, _yImg10);
                        break;

                    case 9:
                        graph.DrawImage(this.img9, YPosition, _yImg9);
                        break;

                    case 8:
                        graph.DrawImage(this.img8, YPosition, _yImg8);
                        break;

                    case 7:
                        graph.DrawImage(this.img7, YPosition, _yImg7);
                        break;

                    case 6:
                        graph.DrawImage(this.img6, YPosition, _yImg6);
                        break;

                    case 5:
                        graph.DrawImage(this.img5, YPosition, _yImg5);
                        break;

                    case 4:
                        graph.DrawImage(this.img4, YPosition, _yImg4);
                        break;

                    case 3:
                        graph.DrawImage(this.img3, YPosition, _yImg3);
                        break;

                    case 2:
                        graph.DrawImage(this.img2, YPosition, _yImg2);
                        break;

                    case 1:
                        graph.DrawImage(this.img1, YPosition, _yImg1);
                        break;
                }

                // Frames 1 to 4 are drawn. After the fourth, one more Invalidate paints the
                // resting position; with isAnimating false, that paint requests no further
                // repaint, which ends the chain.
                if(animationstep == 4 && isAnimating)
                {
                    isAnimating = false;
                    Invalidate();                   
                }
                else if(animationstep != 4 && isAnimating)
                {
                    // Each Invalidate queues the next frame. The 30 ms pause runs inside the paint
                    // handler and spaces the frames apart.
                    animationstep++;
                    Invalidate();
                    System.Threading.Thread.Sleep(30);
                }
            }
        }
    }
}
