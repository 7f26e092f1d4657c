/*
 * Builds a new bitmap of the given size and fills it with a vertical gradient, from a start color
 * given as a packed 0xRRGGBB integer at the top to endColor at the bottom. The caller owns the
 * returned bitmap and must dispose it.
 */
using System;
using System.Drawing;

namespace LogArchive
{
    class GradientBuilder
    {

        public static Bitmap CreateGradation(int startColor, Color endColor, int width, int height)
        {
            Bitmap image = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(image);
            // The integer is printed as at least six hex digits and split into pairs. For example,
            // 0x336699 gives "336699", so R=0x33 (51), G=0x66 (102) and B=0x99 (153).
            string _16colorCode = String.Format("{0:X6}", startColor);
            int retR = Convert.ToInt32(_16colorCode.Substring(0, 2), 16);
            int retG = Convert.ToInt32(_16colorCode.Substring(2, 2), 16);
            int retB = Convert.ToInt32(_16colorCode.Substring(4, 2), 16);
            Color start = Color.FromArgb(retR, retG, retB);
            Color end = endColor;
            System.Drawing.Drawing2D.LinearGradientBrush gb = new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, start, end,
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            g.FillRectangle(gb, g.VisibleClipBounds);
            gb.Dispose();
            g.Dispose();

            return image;
        }
    }
}
