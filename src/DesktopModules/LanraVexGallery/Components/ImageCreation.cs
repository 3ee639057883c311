/*
 * Loads a source image, draws it scaled into a new bitmap and writes it to a folder under
 * homeDirectoryMapPath, creating that folder as needed. SmartResizeAndCrop fills the exact
 * requested size and crops what overflows. GenerateViewerThumb fits the whole image inside that
 * size and keeps its proportions. Both then hand the bitmap size and drawing rectangle to Save,
 * which writes PNG when webp is set and JPEG at jpegQuality otherwise, naming the file after the
 * source.
 */
namespace LanraVex.Modules.LanraVexGallery
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Thumbnails of gallery images, written to {home}Gallery\{module}\{display type}\{sub folder} under the source's file name:
    /// JPEG, or PNG for the webp variant (no WebP encoder on every platform).
    /// </summary>
    public class ImageCreation
    {
        /// <summary>Resizes the source to cover width x height and crops the overflow from the centre.</summary>
        public static void SmartResizeAndCrop(string homeDirectoryMapPath, string homeDirectory, string sourceFile, int moduleId, string displayType,
            int width, int height, string subFolder, int jpegQuality, bool webp, int webpQuality)
        {
            using (Image source = Image.FromFile(sourceFile))
            {
                // The larger ratio makes the drawn image cover both dimensions. An 800x400 source
                // for 200x200 gets scale 0.5 and is drawn 400x200 at x -100, so 100 pixels fall
                // off each side.
                float scale = Math.Max((float)width / source.Width, (float)height / source.Height);
                float drawWidth = source.Width * scale, drawHeight = source.Height * scale;
                Save(source, new Size(width, height), new RectangleF((width - drawWidth) / 2, (height - drawHeight) / 2, drawWidth, drawHeight),
                    homeDirectoryMapPath, sourceFile, moduleId, displayType, subFolder, jpegQuality, webp);
            }
        }

        /// <summary>Resizes the source proportionally to fit inside width x height.</summary>
        public static void GenerateViewerThumb(string homeDirectoryMapPath, string homeDirectory, string sourceFile, int moduleId, string displayType,
            int width, int height, string subFolder, int jpegQuality, bool webp, int webpQuality)
        {
            using (Image source = Image.FromFile(sourceFile))
            {
                float scale = Math.Min((float)width / source.Width, (float)height / source.Height);
                // The smaller ratio fits both dimensions: 800x400 into 200x200 gives scale 0.25
                // and a 200x50 thumbnail. Math.Max keeps a very thin source from rounding to a
                // zero-pixel side, which Bitmap rejects.
                int thumbWidth = Math.Max(1, (int)Math.Round(source.Width * scale)), thumbHeight = Math.Max(1, (int)Math.Round(source.Height * scale));
                Save(source, new Size(thumbWidth, thumbHeight), new RectangleF(0, 0, thumbWidth, thumbHeight),
                    homeDirectoryMapPath, sourceFile, moduleId, displayType, subFolder, jpegQuality, webp);
            }
        }

        private static void Save(Image source, Size size, RectangleF target, string homeDirectoryMapPath, string sourceFile, int moduleId,
            string displayType, string subFolder, int jpegQuality, bool webp)
        {
            // Backslashes in subFolder become forward slashes before combining. CreateDirectory
            // also builds any missing parent folders and does nothing when the folder exists.
            string folder = Path.Combine(homeDirectoryMapPath, "Gallery", moduleId.ToString(), displayType, subFolder.Replace('\\', '/'));
            Directory.CreateDirectory(folder);
            // Replacing backslashes lets GetFileNameWithoutExtension find the name even where
            // backslash isn't a path separator.
            string name = Path.GetFileNameWithoutExtension(sourceFile.Replace('\\', '/'));
            using (Bitmap thumb = new Bitmap(size.Width, size.Height))
            using (Graphics graphics = Graphics.FromImage(thumb))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Any part of target outside the bitmap is clipped, which is what does the
                // cropping for SmartResizeAndCrop.
                graphics.DrawImage(source, target);
                if (webp)
                {
                    // The webp variant is saved as PNG with a .png extension, and jpegQuality
                    // plays no part.
                    thumb.Save(Path.Combine(folder, name + ".png"), ImageFormat.Png);
                    return;
                }
                // First throws InvalidOperationException if the platform offers no JPEG encoder.
                ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)jpegQuality);
                // The output keeps the source's extension, so a source named photo.png yields a
                // JPEG-encoded file named photo.png.
                thumb.Save(Path.Combine(folder, name + Path.GetExtension(sourceFile)), jpeg, parameters);
            }
        }
    }
}
