/*
 * Turns an uploaded image stream into a saved file. Renameimage builds the new name; Resize and
 * Resizenowatermark write a copy scaled to a width. Both resize forms pass everything to Save, the
 * second with empty watermark arguments. Save decodes the stream, draws the scaled copy,
 * optionally adds the watermark image bottom-right and the text bottom-left, and writes the file
 * in the format Format picks from its extension.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;

namespace Common
{
    /// <summary>
    /// Uploaded images: unique names, resizing and watermarks.
    /// </summary>
    public class Imagetopic
    {
        /// <summary>
        /// A unique file name that keeps the extension: time stamp plus the name without accents.
        /// </summary>
        public string Renameimage(string fileName)
        {
            Stringtopic st = new Stringtopic();
            // Accents are removed before the link-symbol step, so "Ảnh đẹp.JPG" gives "anh-dep"
            // and ".jpg". Without the first step, the accented letters would be cut out as dashes,
            // leaving "nh-p".
            string name = st.ConvertAsciiToText(st.ConvertToUnSign(Path.GetFileNameWithoutExtension(fileName)));
            return DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + name + Path.GetExtension(fileName).ToLowerInvariant();
        }

        /// <summary>
        /// Saves the image scaled to the width (never enlarged) as saveFolder + newFileName (the
        /// original name when newFileName is empty), with the watermark image when that file exists
        /// and the watermark text when it is not empty.
        /// </summary>
        public void Resize(string saveFolder, string watermarkImagePath, string watermarkText, string originalFileName, string newFileName, int width, Stream input)
        {
            Save(saveFolder, watermarkImagePath, watermarkText, originalFileName, newFileName, width, input);
        }

        /// <summary>
        /// As Resize, without any watermark.
        /// </summary>
        public void Resizenowatermark(string saveFolder, string watermarkImagePath, string watermarkText, string originalFileName, string newFileName, int width, Stream input)
        {
            Save(saveFolder, "", "", originalFileName, newFileName, width, input);
        }

        private void Save(string saveFolder, string watermarkImagePath, string watermarkText, string originalFileName, string newFileName, int width, Stream input)
        {
            // Rewinding lets one stream be passed again, for example once for a large copy and
            // once for a small one. A stream that cannot seek must already be at its start.
            if (input.CanSeek)
                input.Position = 0;
            string name = string.IsNullOrEmpty(newFileName) ? Path.GetFileName(originalFileName) : newFileName;
            Directory.CreateDirectory(saveFolder);
            using (Image source = Image.FromStream(input))
            {
                // Capping at the source width means nothing is enlarged, and the height keeps the
                // ratio. For example, 1600×1200 at width 800 gives 800×600, and a 500-wide source
                // asked for 800 stays 500 wide. The long product keeps Height × w from overflowing
                // an int, and the height is at least one pixel.
                int w = Math.Min(width, source.Width);
                int h = Math.Max(1, (int)((long)source.Height * w / source.Width));
                using (Bitmap bmp = new Bitmap(w, h))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(source, 0, 0, w, h);
                        if (!string.IsNullOrEmpty(watermarkImagePath) && File.Exists(watermarkImagePath))
                        {
                            using (Image mark = Image.FromFile(watermarkImagePath))
                            {
                                // Each side of the watermark is limited to the picture's side,
                                // squeezing it if larger. It is then placed flush with the
                                // bottom-right corner.
                                int mw = Math.Min(mark.Width, w), mh = Math.Min(mark.Height, h);
                                g.DrawImage(mark, w - mw, h - mh, mw, mh);
                            }
                        }
                        if (!string.IsNullOrEmpty(watermarkText))
                        {
                            // The font size is w / 30 with a floor of 8, so 800 pixels wide gives
                            // 26 and 150 gives 8. The text is white at alpha 128, sitting 5 pixels
                            // in from the left and 5 above the bottom.
                            using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(8, w / 30)))
                            using (Brush brush = new SolidBrush(Color.FromArgb(128, Color.White)))
                            {
                                g.DrawString(watermarkText, font, brush, 5, h - font.Height - 5);
                            }
                        }
                    }
                    bmp.Save(Path.Combine(saveFolder, name), Format(name));
                }
            }
        }

        private ImageFormat Format(string name)
        {
            string ext = Path.GetExtension(name).ToLowerInvariant();
            // Only .png, .gif and .bmp are matched. Any other extension, or none, is saved as
            // JPEG, whatever format the upload had.
            if (ext == ".png") return ImageFormat.Png;
            if (ext == ".gif") return ImageFormat.Gif;
            if (ext == ".bmp") return ImageFormat.Bmp;
            return ImageFormat.Jpeg;
        }
    }
}
