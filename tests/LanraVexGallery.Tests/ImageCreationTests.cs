/*
 * Checks the thumbnail writer on a blank 400×100 JPEG in its own temporary folder.
 * SmartResizeAndCrop must fill the requested 100×80 exactly and write JPEG or PNG by its flag,
 * while GenerateViewerThumb must keep the 4:1 shape. Both tests expect the backslashed subfolder
 * 3\thumb\ to end up as nested folders under Gallery/5/Lightbox.
 */
namespace LanraVex.Modules.LanraVexGallery.Tests
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using Xunit;

    public class ImageCreationTests
    {
        private static string Source()
        {
            string home = Path.Combine(Path.GetTempPath(), "lanravex-thumbs-" + Path.GetRandomFileName());
            Directory.CreateDirectory(home);
            string source = Path.Combine(home, "wide.jpg");
            using (Bitmap image = new Bitmap(400, 100))
            {
                image.Save(source, ImageFormat.Jpeg);
            }
            return source;
        }

        [Fact]
        public void SmartResizeAndCropFillsTheSizeAsJpegOrPng()
        {
            string source = Source(), home = Path.GetDirectoryName(source);
            ImageCreation.SmartResizeAndCrop(home, "/Portals/0/", source, 5, "Lightbox", 100, 80, @"3\thumb\", 90, false, 95);
            // This call differs from the one above only in the flag and the last number, so a .jpg
            // and a .png of the same name sit side by side.
            ImageCreation.SmartResizeAndCrop(home, "/Portals/0/", source, 5, "Lightbox", 100, 80, @"3\thumb\", 90, true, 75);
            using (Image jpeg = Image.FromFile(Path.Combine(home, "Gallery/5/Lightbox/3/thumb/wide.jpg")))
            using (Image png = Image.FromFile(Path.Combine(home, "Gallery/5/Lightbox/3/thumb/wide.png")))
            {
                Assert.Equal(new Size(100, 80), jpeg.Size);
                Assert.Equal(ImageFormat.Jpeg, jpeg.RawFormat);
                Assert.Equal(ImageFormat.Png, png.RawFormat);
            }
        }

        [Fact]
        public void GenerateViewerThumbKeepsTheProportions()
        {
            string source = Source(), home = Path.GetDirectoryName(source);
            ImageCreation.GenerateViewerThumb(home, "/Portals/0/", source, 5, "Lightbox", 100, 80, @"3\thumb\", 90, false, 95);
            using (Image thumb = Image.FromFile(Path.Combine(home, "Gallery/5/Lightbox/3/thumb/wide.jpg")))
            {
                // Fitting 400×100 inside 100×80 without distortion is limited by the width, a
                // quarter scale, so the result is 100×25.
                Assert.Equal(new Size(100, 25), thumb.Size);
            }
        }
    }
}
