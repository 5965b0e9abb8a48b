using System.Drawing;
using System.Drawing.Imaging;
using PictureHelper;

namespace Example
{
    /// <summary>
    /// Example: Example.exe IN COLOR OUT recolours the image IN and saves it to OUT as PNG.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            using (Bitmap Original = new Bitmap(args[0]))
            using (Bitmap Result = OperatePicture.ChangeColor(Original, ColorTranslator.FromHtml(args[1])))
                Result.Save(args[2], ImageFormat.Png);
        }
    }
}
