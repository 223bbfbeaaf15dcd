/*
 * Converts positions and sizes from a 480×800 design layout to the given screen size, with a
 * separate ratio for each axis.
 */
using System.Windows.Forms;

namespace TowersOfSeldenia
{
    public class clsScaledSize
    {
        private double scaledWidth;
        private double scaledHeight;
        private double ratioWidth;
        private double ratioHeight;
        private double originalWidth = 480; 
        private double originalHeight = 800;

        public clsScaledSize(int iWidth, int iHeight)
        {
            scaledWidth = iWidth;
            scaledHeight = iHeight;

            ratioHeight = originalHeight / iHeight;
            ratioWidth = originalWidth / iWidth;
            
        }

        /// <summary>
        /// Mode "w" divides by the width ratio, and any other string uses the height ratio. On a
        /// 240-wide screen ratioWidth is 2, so 103 gives 51.5, which is truncated to 51.
        /// </summary>
        public int scaleSize(int originalSize, string mode)
        {
            double newScaledSize;
            
            if (mode == "w") {
                newScaledSize = originalSize / ratioWidth;
            } else {
                newScaledSize = originalSize / ratioHeight;
            }
                            
           return (int)newScaledSize;
        }
        
    }
}
