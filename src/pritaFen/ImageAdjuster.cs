/*
 * Brightens an image by drawing it onto a new bitmap through a GDI+ color matrix that adds a
 * constant to the red, green and blue channels.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace pritaFen
{
	class ImageAdjuster
	{
        /// <summary>
        /// 明るさ調整する関数
        /// </summary>
        /// <param name="img">Image 画像ファイル </param>
        /// <param name="brightness">int (1~255) </param>
        public static Image AdjustBrightness(Image img, int brightness)
        {
            Bitmap bmp = new Bitmap(img.Width, img.Height); // Blank Bitmap
            Graphics g = Graphics.FromImage(bmp);
            // The matrix's last row is a translation on a 0–1 color scale. Brightness 255 gives b
            // = 1, which pushes every channel to full, while 51 adds 0.2 to each channel. Alpha is
            // left unchanged.
            float b = (float)brightness / 255;
            ColorMatrix colorMatrix = new ColorMatrix(new float[][] {
            new float[] { 1, 0, 0, 0, 0 },
            new float[] { 0, 1, 0, 0, 0 },
            new float[] { 0, 0, 1, 0, 0 },
            new float[] { 0, 0, 0, 1, 0 },
            new float[] { b, b, b, 0, 1 }
         });
            ImageAttributes ia = new ImageAttributes();
            ia.SetColorMatrix(colorMatrix);
            g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height),
           0, 0, img.Width, img.Height, GraphicsUnit.Pixel, ia);
            g.Dispose();
            // The graphics object is disposed and the new bitmap is returned to the caller, while
            // the input image is left as it was.
            return bmp;
        }
	}
}
