// Stand-in for AForge.Imaging.BlobCounter and ObjectsOrder: 8-connected components of non-black pixels.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace AForge.Imaging
{
    public enum ObjectsOrder
    {
        None,
        Size
    }

    public class BlobCounter
    {
        private Rectangle[] rectangles = new Rectangle[0];

        // As in AForge, these filter nothing unless FilterBlobs is set, which the program never does.
        public int MinWidth { get; set; }

        public int MinHeight { get; set; }

        public ObjectsOrder ObjectsOrder { get; set; }

        public void ProcessImage(Bitmap image)
        {
            int width = image.Width, height = image.Height, stride;
            byte[] pixels = Pixels.Read(image, out stride);
            bool[] seen = new bool[width * height];
            Stack<int> stack = new Stack<int>();
            List<Rectangle> found = new List<Rectangle>();
            for (int start = 0; start < seen.Length; start++)
            {
                if (seen[start] || !IsObject(pixels, stride, start % width, start / width))
                    continue;
                int left = width, top = height, right = -1, bottom = -1;
                seen[start] = true;
                stack.Push(start);
                while (stack.Count > 0)
                {
                    int p = stack.Pop(), px = p % width, py = p / width;
                    left = System.Math.Min(left, px);
                    right = System.Math.Max(right, px);
                    top = System.Math.Min(top, py);
                    bottom = System.Math.Max(bottom, py);
                    for (int y = System.Math.Max(0, py - 1); y <= System.Math.Min(height - 1, py + 1); y++)
                    {
                        for (int x = System.Math.Max(0, px - 1); x <= System.Math.Min(width - 1, px + 1); x++)
                        {
                            int q = y * width + x;
                            if (!seen[q] && IsObject(pixels, stride, x, y))
                            {
                                seen[q] = true;
                                stack.Push(q);
                            }
                        }
                    }
                }
                found.Add(new Rectangle(left, top, right - left + 1, bottom - top + 1));
            }
            // Size order is by bounding-box area, largest first.
            if (ObjectsOrder == ObjectsOrder.Size)
                found = found.OrderByDescending(r => r.Width * r.Height).ToList();
            rectangles = found.ToArray();
        }

        public Rectangle[] GetObjectsRectangles()
        {
            return rectangles;
        }

        private static bool IsObject(byte[] pixels, int stride, int x, int y)
        {
            int i = y * stride + x * 3;
            return pixels[i] != 0 || pixels[i + 1] != 0 || pixels[i + 2] != 0;
        }
    }
}
