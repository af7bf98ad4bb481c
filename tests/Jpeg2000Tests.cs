using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Tests
{
    public class Jpeg2000Tests
    {
        private static readonly string Jp2 = Path.Combine("data", "photo.jp2");

        [Fact]
        public void ToJpegWritesAJpegOfTheSameSize()
        {
            string jpeg = Path.GetTempFileName();
            Assert.True(Jpeg2000.Convert.ToJpeg(Jp2, jpeg));
            using (var image = Image.FromStream(new MemoryStream(File.ReadAllBytes(jpeg))))
            {
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                Assert.Equal(new Size(24, 16), image.Size);
            }
            File.Delete(jpeg);
        }

        [Fact]
        public void ToBitmapGivesABitmapOfTheSameSize()
        {
            using (Bitmap bitmap = Jpeg2000.Convert.ToBitmap(Jp2))
            {
                Assert.Equal(new Size(24, 16), bitmap.Size);
            }
        }

        [Fact]
        public void AMissingSourceGivesFalseAndNull()
        {
            Assert.False(Jpeg2000.Convert.ToJpeg("missing.jp2", Path.GetTempFileName()));
            Assert.Null(Jpeg2000.Convert.ToBitmap("missing.jp2"));
        }
    }
}
