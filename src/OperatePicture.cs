/*
 * Recolors a bitmap by copying it, locking its pixels as 32-bit ARGB, and writing the target
 * color's blue, green and red bytes into each pixel while keeping each pixel's alpha byte, then
 * returns the copy.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace PictureHelper
{
    /// <summary>
    /// 图片操作类
    /// </summary>
    public class OperatePicture
    {
        /// <summary>
        /// 改变一张位图的颜色[非线程安全]
        /// </summary>
        /// <param name="originalBmp">需修改的位图</param>
        /// <param name="color">目标颜色</param>
        /// <returns>转换后的位图对象，转换错误会返回NULL</returns>
        public static unsafe Bitmap ChangeColor(Bitmap originalBmp, Color color)
        {
            if (originalBmp == null)
                return null;

            // The pixels are changed on a clone, so the caller's bitmap stays as it was.
            Bitmap Result = originalBmp.Clone() as Bitmap;
            Rectangle Rect = new Rectangle(0, 0, Result.Width, Result.Height);
            BitmapData BmpData = Result.LockBits(Rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

            //图像所用的4个字节2进制是由低到高排列的
            byte* Pointer = (byte*)BmpData.Scan0;
            for (int i = 0; i < BmpData.Width; i++)//width=图片宽度
            {

                for (int j = 0; j < BmpData.Height; j++)//height=图片高度
                {
                    // For example, with Color.Red, bytes B, G, R become 0, 0, 255, and a
                    // half-transparent pixel stays half-transparent.
                    Pointer[0] = color.B;//修改颜色
                    Pointer[1] = color.G;
                    Pointer[2] = color.R;

                    //图像的第4字节保存了透明度，保留不变
                    Pointer += 4;//每个像素占4字节，所以跳过4字节

                }
                Pointer += BmpData.Stride - BmpData.Width * 4;//stride(步幅)=width(宽)*4(byte)+补充空位=实际位图下一行开端，减去width*4，剩余就是补充的空位，需跳过
            }
            // Unlocking ends direct pixel access; it has to happen before the bitmap is returned
            // or used.
            Result.UnlockBits(BmpData);
            return Result;
        }
    }
}
