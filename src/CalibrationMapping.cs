namespace HIDSP15
{
    /// <summary>
    /// Perspective (four point) mapping from device coordinates to screen pixels. Corners are given
    /// in the order top-left, top-right, bottom-left, bottom-right. The source corners are where
    /// the calibration targets lie in the device's absolute range 0..32768: the device is
    /// calibrated with an edge of calibrationMargin (5 %, sent as edgepercent), so its targets sit
    /// 5 % in from each edge. The destination corners are the same targets on screen
    /// (setDestination). Until setDestination is called the mapping is the identity.
    /// </summary>
    public class CalibrationMapping
    {
        const float DeviceRange = 32768f;
        const float DeviceEdge = 0.05f;

        float[] srcX = { DeviceRange * DeviceEdge, DeviceRange * (1 - DeviceEdge), DeviceRange * DeviceEdge, DeviceRange * (1 - DeviceEdge) };
        float[] srcY = { DeviceRange * DeviceEdge, DeviceRange * DeviceEdge, DeviceRange * (1 - DeviceEdge), DeviceRange * (1 - DeviceEdge) };

        // Row-major 3x3 matrix of the homography, applied to (x, y, 1).
        double[] warpMatrix = new double[9];

        public CalibrationMapping()
        {
            setDestination(srcX[0], srcY[0], srcX[1], srcY[1], srcX[2], srcY[2], srcX[3], srcY[3]);
        }

        public void setDestination(float x0, float y0, float x1, float y1, float x2, float y2, float x3, float y3)
        {
            double[] toSquare = invert(squareToQuad(srcX[0], srcY[0], srcX[1], srcY[1], srcX[2], srcY[2], srcX[3], srcY[3]));
            double[] fromSquare = squareToQuad(x0, y0, x1, y1, x2, y2, x3, y3);
            warpMatrix = multiply(fromSquare, toSquare);
        }

        public void warp(float x, float y, ref float dstX, ref float dstY)
        {
            double[] m = warpMatrix;
            double w = m[6] * x + m[7] * y + m[8];
            dstX = (float)((m[0] * x + m[1] * y + m[2]) / w);
            dstY = (float)((m[3] * x + m[4] * y + m[5]) / w);
        }

        // Maps the unit square (0,0) (1,0) (0,1) (1,1) onto the quad top-left, top-right,
        // bottom-left, bottom-right.
        static double[] squareToQuad(double x0, double y0, double x1, double y1, double x2, double y2, double x3, double y3)
        {
            double sx = x0 - x1 + x3 - x2;
            double sy = y0 - y1 + y3 - y2;
            double g, h;
            if (sx == 0 && sy == 0)
            {
                // Parallelogram: the mapping is affine.
                g = 0;
                h = 0;
            }
            else
            {
                double dx1 = x1 - x3, dx2 = x2 - x3;
                double dy1 = y1 - y3, dy2 = y2 - y3;
                double den = dx1 * dy2 - dx2 * dy1;
                g = (sx * dy2 - dx2 * sy) / den;
                h = (dx1 * sy - sx * dy1) / den;
            }
            return new double[] {
                x1 - x0 + g * x1, x2 - x0 + h * x2, x0,
                y1 - y0 + g * y1, y2 - y0 + h * y2, y0,
                g, h, 1 };
        }

        static double[] multiply(double[] a, double[] b)
        {
            double[] r = new double[9];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    r[i * 3 + j] = a[i * 3] * b[j] + a[i * 3 + 1] * b[3 + j] + a[i * 3 + 2] * b[6 + j];
            return r;
        }

        // The adjugate is enough: a homography is only defined up to a scale factor.
        static double[] invert(double[] m)
        {
            return new double[] {
                m[4] * m[8] - m[5] * m[7], m[2] * m[7] - m[1] * m[8], m[1] * m[5] - m[2] * m[4],
                m[5] * m[6] - m[3] * m[8], m[0] * m[8] - m[2] * m[6], m[2] * m[3] - m[0] * m[5],
                m[3] * m[7] - m[4] * m[6], m[1] * m[6] - m[0] * m[7], m[0] * m[4] - m[1] * m[3] };
        }
    }
}
