/*
 * Scales a GDI+ image to a new pixel size by drawing it into a fresh Bitmap with high-quality
 * bicubic interpolation. FitImage keeps the aspect ratio and StretchImage fills the exact size,
 * distorting if needed. The input image is left as it is, and the caller owns the returned bitmap.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace ImageProcessing
{
    /// <summary>
    /// Class about Image operation, including:
    /// </summary>
    static class ImageResizer
    {
        /// <summary>
        /// 按比例缩小或放大图片
        /// </summary>
        /// <param name="originalImage">原图，可以从文件中得到：System.Drawing.Image.FromFile(@“原图片路径”);</param>
        /// <param name="desiredSize">所要得到的目标图片大小,例如：new System.Drawing.Size(120,120)</param>
        /// <returns>缩略图</returns>
        internal static Image FitImage(Image originalImage, Size desiredSize)
        {
            int finalWidth = originalImage.Width;
            int finalHeight = originalImage.Height;

            float widthRatio = (float)desiredSize.Width / originalImage.Width;
            float heightRatio = (float)desiredSize.Height / originalImage.Height;
            // The smaller ratio wins so both sides fit inside desiredSize: 400x200 into 120x120
            // gives ratios 0.3 and 0.6, so 0.3 is used and the result is 120x60; ratios above 1
            // enlarge the image.
            float finalRatio = heightRatio < widthRatio ? heightRatio : widthRatio;
            // The int cast truncates, so a 99.7-pixel side becomes 99.
            finalWidth = (int)(originalImage.Width * finalRatio);
            finalHeight = (int)(originalImage.Height * finalRatio);

            Bitmap image = new Bitmap(finalWidth, finalHeight);
            Graphics g = Graphics.FromImage(image);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(originalImage, 0, 0, finalWidth, finalHeight);
            g.Dispose();

            return image;
        }

        internal static Image StretchImage(Image fromImage, Size desiredSize)
        {
            Image resized = new Bitmap(desiredSize.Width, desiredSize.Height);
            Graphics g = Graphics.FromImage(resized);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(fromImage, 0, 0, desiredSize.Width, desiredSize.Height);
            g.Dispose();
            return resized;
        }
    }
}
