/*
 * Draws a highscore name as a vertical column of letter pictures on top of a background bar,
 * inside a PictureBox sized from fixed design dimensions. The constructor takes a shared
 * clsScaledSize and loads one image per lowercase letter plus the bar. setName stores the text to
 * show. OnPaint then lays the bar at the origin and stacks the matching letter images downward,
 * each one right below the previous. Every size and offset passes through scaleme with a "w" or
 * "h" axis key, so the column follows whatever scaling that object applies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TowersOfSeldenia
{
    /// <summary>
    /// Paints everything itself in OnPaint rather than through the PictureBox Image property.
    /// Letters are always drawn at the left edge, x = 0.
    /// </summary>
    public class clsNameWrite : PictureBox
    {
        // letters picture board for highscore name
        #region data
        private Image _a;
        private Image _z;
        private Image _e;
        private Image _r;
        private Image _t;
        private Image _y;
        private Image _u;
        private Image _i;
        private Image _o;
        private Image _p;
        private Image _q;
        private Image _s;
        private Image _d;
        private Image _f;
        private Image _g;
        private Image _h;
        private Image _j;
        private Image _k;
        private Image _l;
        private Image _m;
        private Image _w;
        private Image _x;
        private Image _c;
        private Image _v;
        private Image _b;
        private Image _n;
        /// <summary>
        /// The background bar is drawn before any letter, so letters appear over it.
        /// </summary>
        private Image _bgbar;

        /// <summary>
        /// Starts empty, so a control that never receives a name paints only the bar.
        /// </summary>
        private string _name = "";
        /// <summary>
        /// Supplied by the caller and kept for painting. The control never creates its own, so its
        /// sizes match whatever scale the owning form built.
        /// </summary>
        private clsScaledSize scaleme;
        #endregion

        /// <summary>
        /// Needs a non-null scale, because the first two statements already call scaleSize on it.
        /// </summary>
        public clsNameWrite(clsScaledSize scale)
        {
            // scalen van volledig object
            scaleme = scale;
            // Control size comes from fixed design values of 51 by 381, scaled per axis. It does
            // not depend on the bar image or on how many letters are shown.
            this.Width = scaleme.scaleSize(51, "w");
            this.Height = scaleme.scaleSize(381, "h");

            // images initialiseren
            _bgbar = Properties.Resources.bgbar;
            // Images are kept in fields so that OnPaint reads them on every repaint without going
            // back to the resources.
            _a = Properties.Resources.a;
            _z = Properties.Resources.z;
            _e = Properties.Resources.e;
            _r = Properties.Resources.r;
            _t = Properties.Resources.t;
            _y = Properties.Resources.y;
            _u = Properties.Resources.u;
            _i = Properties.Resources.i;
            _o = Properties.Resources.o;
            _p = Properties.Resources.p;
            _q = Properties.Resources.q;
            _s = Properties.Resources.s;
            _d = Properties.Resources.d;
            _f = Properties.Resources.f;
            _g = Properties.Resources.g;
            _h = Properties.Resources.h;
            _j = Properties.Resources.j;
            _k = Properties.Resources.k;
            _l = Properties.Resources.l;
            _m = Properties.Resources.m;
            _w = Properties.Resources.w;
            _x = Properties.Resources.x;
            _c = Properties.Resources.c;
            _v = Properties.Resources.v;
            _b = Properties.Resources.b;
            _n = Properties.Resources.n;    
        }

        #region write name form
        /// <summary>
        /// The stored text is used by the next OnPaint; this method itself does not trigger
        /// painting.
        /// </summary>
        public void setName(string naam)
        {
            // Accepts lengths 0 to 9 only. A 9-letter name replaces _name, while a 10-letter one
            // is ignored and the previous name stays. A null argument throws here, when Length is
            // read.
            if (naam.Length < 10)
            {
                _name = naam;
            }
        }
        #endregion

        #region paint event
        /// <summary>
        /// Everything visible comes from this method, which redraws the bar and the whole column
        /// from _name on each paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // The destination is the bar's own pixel size run through the scale, placed at the
            // origin. The source rectangle is the whole bar, so the full image is stretched or
            // shrunk to that scaled size.
            Rectangle myDestination = new Rectangle(0,0,scaleme.scaleSize(_bgbar.Width, "w"), scaleme.scaleSize(_bgbar.Height, "h"));
            Rectangle mySource = new Rectangle(0, 0, _bgbar.Width, _bgbar.Height);
            g.DrawImage(_bgbar, myDestination, mySource, GraphicsUnit.Pixel);

            Int32 name_lenght = _name.Length;
            // The first letter starts 20 design units below the top, scaled on the height axis.
            Int32 top_image = scaleme.scaleSize(20, "h");

            // Worked example: for the name "ab", suppose scaleSize(20, "h") returns 20 and the
            // scaled heights of the a and b images are 30 each. Then a is drawn at top 20 and top
            // moves to 50; b is drawn at 50 and top ends at 80.
            for(Int32 i=0;i<name_lenght;i++)
            {
                // Matching is per single character and case-sensitive. Only the 26 lowercase
                // letters have a case, so capitals, digits, spaces and other symbols fall through
                // with nothing drawn and top_image unchanged; the next letter then sits directly
                // under the previous one with no blank slot.
                switch (_name.Substring(i, 1))
                {
                    case "a":
                        // Each case uses the same steps with its own image. It builds a
                        // destination at the current top, sized from the image's pixel size
                        // through the scale, and a source covering the whole image. It then draws,
                        // and finally moves the top down by the scaled height.
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_a.Width, "w"), scaleme.scaleSize(_a.Height, "h"));
                        mySource = new Rectangle(0, 0, _a.Width, _a.Height);
                        // GraphicsUnit.Pixel makes mySource read as image pixels, so the whole
                        // letter is mapped into myDestination.
                        g.DrawImage(_a, myDestination, mySource, GraphicsUnit.Pixel);
                        // Advancing by the scaled height of the letter just drawn stacks letters
                        // with no gap, even when letter images differ in height.
                        top_image = top_image + scaleme.scaleSize(_a.Height, "h");
                        break;
                    // Same steps as case a, with the z image; the remaining cases differ only in
                    // the image field they read.
                    case "z":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_z.Width, "w"), scaleme.scaleSize(_z.Height, "h"));
                        mySource = new Rectangle(0, 0, _z.Width, _z.Height);
                        g.DrawImage(_z, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_z.Height, "h");
                        break;
                    case "e":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_e.Width, "w"), scaleme.scaleSize(_e.Height, "h"));
                        mySource = new Rectangle(0, 0, _e.Width, _e.Height);
                        g.DrawImage(_e, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_e.Height, "h");
                        break;
                    case "r":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_r.Width, "w"), scaleme.scaleSize(_r.Height, "h"));
                        mySource = new Rectangle(0, 0, _r.Width, _r.Height);
                        g.DrawImage(_r, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_r.Height, "h");
                        break;
                    case "t":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_t.Width, "w"), scaleme.scaleSize(_t.Height, "h"));
                        mySource = new Rectangle(0, 0, _t.Width, _t.Height);
                        g.DrawImage(_t, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_t.Height, "h");
                        break;
                    case "y":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_y.Width, "w"), scaleme.scaleSize(_y.Height, "h"));
                        mySource = new Rectangle(0, 0, _y.Width, _y.Height);
                        g.DrawImage(_y, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_y.Height, "h");
                        break;
                    case "u":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_u.Width, "w"), scaleme.scaleSize(_u.Height, "h"));
                        mySource = new Rectangle(0, 0, _u.Width, _u.Height);
                        g.DrawImage(_u, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_u.Height, "h");
                        break;
                    case "i":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_i.Width, "w"), scaleme.scaleSize(_i.Height, "h"));
                        mySource = new Rectangle(0, 0, _i.Width, _i.Height);
                        g.DrawImage(_i, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_i.Height, "h");
                        break;
                    case "o":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_o.Width, "w"), scaleme.scaleSize(_o.Height, "h"));
                        mySource = new Rectangle(0, 0, _o.Width, _o.Height);
                        g.DrawImage(_o, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_o.Height, "h");
                        break;
                    case "p":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_p.Width, "w"), scaleme.scaleSize(_p.Height, "h"));
                        mySource = new Rectangle(0, 0, _p.Width, _p.Height);
                        g.DrawImage(_p, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_p.Height, "h");
                        break;
                    case "q":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_q.Width, "w"), scaleme.scaleSize(_q.Height, "h"));
                        mySource = new Rectangle(0, 0, _q.Width, _q.Height);
                        g.DrawImage(_q, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_q.Height, "h");
                        break;
                    case "s":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_s.Width, "w"), scaleme.scaleSize(_s.Height, "h"));
                        mySource = new Rectangle(0, 0, _s.Width, _s.Height);
                        g.DrawImage(_s, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_s.Height, "h");
                        break;
                    case "d":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_d.Width, "w"), scaleme.scaleSize(_d.Height, "h"));
                        mySource = new Rectangle(0, 0, _d.Width, _d.Height);
                        g.DrawImage(_d, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_d.Height, "h");
                        break;
                    case "f":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_f.Width, "w"), scaleme.scaleSize(_f.Height, "h"));
                        mySource = new Rectangle(0, 0, _f.Width, _f.Height);
                        g.DrawImage(_f, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_f.Height, "h");
                        break;
                    case "g":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_g.Width, "w"), scaleme.scaleSize(_g.Height, "h"));
                        mySource = new Rectangle(0, 0, _g.Width, _g.Height);
                        g.DrawImage(_g, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_g.Height, "h");
                        break;
                    case "h":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_h.Width, "w"), scaleme.scaleSize(_h.Height, "h"));
                        mySource = new Rectangle(0, 0, _h.Width, _h.Height);
                        g.DrawImage(_h, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_h.Height, "h");
                        break;
                    case "j":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_j.Width, "w"), scaleme.scaleSize(_j.Height, "h"));
                        mySource = new Rectangle(0, 0, _j.Width, _j.Height);
                        g.DrawImage(_j, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_j.Height, "h");
                        break;
                    case "k":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_k.Width, "w"), scaleme.scaleSize(_k.Height, "h"));
                        mySource = new Rectangle(0, 0, _k.Width, _k.Height);
                        g.DrawImage(_k, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_k.Height, "h");
                        break;
                    case "l":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_l.Width, "w"), scaleme.scaleSize(_l.Height, "h"));
                        mySource = new Rectangle(0, 0, _l.Width, _l.Height);
                        g.DrawImage(_l, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_l.Height, "h");
                        break;
                    case "m":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_m.Width, "w"), scaleme.scaleSize(_m.Height, "h"));
                        mySource = new Rectangle(0, 0, _m.Width, _m.Height);
                        g.DrawImage(_m, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_m.Height, "h");
                        break;
                    case "w":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_w.Width, "w"), scaleme.scaleSize(_w.Height, "h"));
                        mySource = new Rectangle(0, 0, _w.Width, _w.Height);
                        g.DrawImage(_w, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_w.Height, "h");
                        break;
                    case "x":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_x.Width, "w"), scaleme.scaleSize(_x.Height, "h"));
                        mySource = new Rectangle(0, 0, _x.Width, _x.Height);
                        g.DrawImage(_x, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_x.Height, "h");
                        break;
                    case "c":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_c.Width, "w"), scaleme.scaleSize(_c.Height, "h"));
                        mySource = new Rectangle(0, 0, _c.Width, _c.Height);
                        g.DrawImage(_c, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_c.Height, "h");
                        break;
                    case "v":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_v.Width, "w"), scaleme.scaleSize(_v.Height, "h"));
                        mySource = new Rectangle(0, 0, _v.Width, _v.Height);
                        g.DrawImage(_v, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_v.Height, "h");
                        break;
                    case "b":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_b.Width, "w"), scaleme.scaleSize(_b.Height, "h"));
                        mySource = new Rectangle(0, 0, _b.Width, _b.Height);
                        g.DrawImage(_b, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_b.Height, "h");
                        break;
                    // This is the last case. After the loop nothing else is drawn, so the column
                    // ends at the starting offset plus the sum of the drawn letters' scaled
                    // heights.
                    case "n":
                        myDestination = new Rectangle(0, top_image, scaleme.scaleSize(_n.Width, "w"), scaleme.scaleSize(_n.Height, "h"));
                        mySource = new Rectangle(0, 0, _n.Width, _n.Height);
                        g.DrawImage(_n, myDestination, mySource, GraphicsUnit.Pixel);
                        top_image = top_image + scaleme.scaleSize(_n.Height, "h");
                        break;
                }
            }
        }
        #endregion
    }
}
