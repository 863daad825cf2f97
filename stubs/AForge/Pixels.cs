// Stand-in helper for the AForge imaging classes: copies a bitmap's pixels in and out as 24 bpp BGR bytes.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging
{
    internal static class Pixels
    {
        // LockBits converts any source format to 24 bpp and back, so the filters work on 24 and 32 bpp.
        public static byte[] Read(Bitmap image, out int stride)
        {
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            stride = data.Stride;
            byte[] buffer = new byte[stride * image.Height];
            Marshal.Copy(data.Scan0, buffer, 0, buffer.Length);
            image.UnlockBits(data);
            return buffer;
        }

        public static void Write(Bitmap image, byte[] buffer)
        {
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            Marshal.Copy(buffer, 0, data.Scan0, buffer.Length);
            image.UnlockBits(data);
        }

        // Runs op on every pixel and channel with the window of the given radius clipped to the image.
        public static Bitmap ApplyWindow(Bitmap image, int radius, System.Func<byte[], int, int, int, int, int, int, byte> op)
        {
            int width = image.Width, height = image.Height, stride;
            byte[] src = Read(image, out stride);
            byte[] dst = new byte[src.Length];
            for (int y = 0; y < height; y++)
            {
                int y0 = System.Math.Max(0, y - radius), y1 = System.Math.Min(height - 1, y + radius);
                for (int x = 0; x < width; x++)
                {
                    int x0 = System.Math.Max(0, x - radius), x1 = System.Math.Min(width - 1, x + radius);
                    for (int c = 0; c < 3; c++)
                    {
                        dst[y * stride + x * 3 + c] = op(src, stride, c, x0, x1, y0, y1);
                    }
                }
            }
            Bitmap result = new Bitmap(width, height, image.PixelFormat);
            Write(result, dst);
            return result;
        }
    }
}
