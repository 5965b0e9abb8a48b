/*
 * Checks that OperatePicture.ChangeColor returns a bitmap whose pixels take the new colour's RGB
 * but keep each source pixel's alpha, leaves the source bitmap unchanged, and returns null for a
 * null bitmap.
 */
using System.Drawing;
using Xunit;

namespace PictureHelper.Tests
{
    public class OperatePictureTests
    {
        [Fact]
        public void ChangeColorSetsColorAndKeepsAlpha()
        {
            // Opaque, half-transparent and fully transparent pixels cover the alpha range.
            Color[] Old = { Color.FromArgb(255, 10, 20, 30), Color.FromArgb(100, 40, 50, 60), Color.FromArgb(0, 0, 0, 0) };
            using (Bitmap Original = new Bitmap(3, 2))
            {
                // (x + y) % 3 spreads the three colours, e.g. pixel (2,1) gets Old[0].
                for (int x = 0; x < 3; x++)
                    for (int y = 0; y < 2; y++)
                        Original.SetPixel(x, y, Old[(x + y) % 3]);
                using (Bitmap Result = OperatePicture.ChangeColor(Original, Color.Red))
                {
                    for (int x = 0; x < 3; x++)
                        for (int y = 0; y < 2; y++)
                        {
                            Color Expected = Old[(x + y) % 3];
                            // Comparing ToArgb values avoids Color equality also comparing names.
                            Assert.Equal(Color.FromArgb(Expected.A, 255, 0, 0).ToArgb(), Result.GetPixel(x, y).ToArgb());
                            Assert.Equal(Expected.ToArgb(), Original.GetPixel(x, y).ToArgb());
                        }
                }
            }
        }

        [Fact]
        public void ChangeColorOfNullIsNull()
        {
            Assert.Null(OperatePicture.ChangeColor(null, Color.Red));
        }
    }
}
