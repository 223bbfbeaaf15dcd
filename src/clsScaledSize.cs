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
            scaledWidth = (double)iWidth;
            scaledHeight = (double)iHeight;

            ratioHeight = originalHeight / iHeight;
            ratioWidth = originalWidth / iWidth;
            
        }

        public int scaleSize(int originalSize, string mode)
        {
            double newScaledSize;
            
            if (mode == "w") {
                newScaledSize = (double)originalSize / ratioWidth;
            } else {
                newScaledSize = (double)originalSize / ratioHeight;
            }
                            
           int originalScaledSize = (int)newScaledSize;
           return originalScaledSize;
        }
        
    }
}
