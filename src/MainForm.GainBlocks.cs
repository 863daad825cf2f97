/*
 * Fills a hardware gain table for the projected image from a calibrated mask outline. MaskBuffer,
 * GainMaskBuffer, DataArray, NewRegionGain, CMOSProjectorMode, SPType, PArrayDown and
 * ArrayTouchDownTotal are shared fields, so MaskBuffer must already hold the outline points before
 * the call. For any model other than 12, the outline is run through DistortionCorrection and an
 * eight-point polygon is built from it. Each block that touches the polygon then gets one of 24
 * gains, picked by its band and column inside that polygon. For model 12, a four-by-four table of
 * 16 gains is laid over the top-to-bottom span of the mask instead. For LaserType 0, those 16
 * gains are first reduced from touch counts.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;
using AForge;
using AForge.Imaging.Filters;
using AForge.Video;
using AForge.Video.DirectShow;
using Microsoft.Win32;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices.ComTypes;

namespace HIDSP15
{
    public partial class MainForm : Form
    {
        #region SetManualGainTableTest
        /// <summary>
        /// Builds a per-cell gain table from the calibrated mask outline. The non-12 branch writes
        /// 8192 bytes into DataArray; SP12 writes a 64x128 NewRegionGain grid with 8-unit cells.
        /// Only SPModelType 12 takes the SP12 path; every other value takes the first branch.
        /// </summary>
        private void SetManualGainTable_New2(int LaserType, int ProjectorType, int SPModelType)
        {
            int XL = 0;
            int XR = 1024;
            int YT = 0;
            int YB = 0;
            int height = 0;
            // Column width for the model 12 grid, in the same units as jCount * 8, which run from
            // 0 to 1016. Four columns of 256 cover that whole range.
            int RegionLength = 256;
            int addLength = 0;
            float addLengthTest = 0.0f;
            byte[] RegionGain;

            // Block size in cells, and also the step for hCount and vCount. Each DataArray byte
            // stands for one 8x8 block of cells in the coordinate space of the outline divided by
            // 16.
            int Vcount = 8, Hcount = 8;
            double[] VPoints;

            // 8192 blocks make 64 rows of 128 blocks each. That is 512 by 1024 cells, which
            // matches the start value of XR.
            int v = 0, v1 = 0, h1 = 0, MCount = 8192;
            // vCount and hCount hold the top-left cell of the current block. jDataCount counts
            // blocks done in the current row, so it knows when to wrap to the next row.
            int v2 = 0, h2 = 0, vCount = 0, hCount = 0, jCount = 0, jDataCount = 0;

            if (SPModelType != 12)
            {
                // VPoints sets the lower edges of the four vertical bands, as multiples of DY. DY
                // is a quarter of the block's YStartBK, so the last value of 4.0 reaches the full
                // height. The first band is narrower in mode 0 than in the other mode.
                if (CMOSProjectorMode == 0)//below 
                {
                    VPoints = new double[4] { 0.75, 1.75, 2.75, 4.0 };
                }
                else
                {
                    VPoints = new double[4] { 1.75, 2.75, 3.5, 4.0 };
                }

                if (LaserType == 0)//80W
                {
                    RegionGain = new byte[24] { 160, 64, 15, 15, 64, 160, 110, 48, 32, 32, 48, 110,
                                                160, 96, 64, 64, 96, 160, 192, 128, 128, 128, 128, 192 };

                }
                else
                {
                    RegionGain = new byte[24] { 160, 64, 15, 15, 64, 160, 110, 48, 32, 32, 48, 110,
                                               160, 96, 64, 64, 96, 160, 192, 128, 128, 128, 128, 192 };
                }
                // Reversing all 24 entries flips both the band order and the column order. With
                // this, RG[0] takes RegionGain[23] and RG[5] takes RegionGain[18], so the first
                // band reads the last row of the table, right to left.
                if (CMOSProjectorMode == 0)//below 
                {
                    byte[] RG = new byte[24];
                    for (v2 = 0; v2 < 24; v2++)
                    {
                        RG[v2] = RegionGain[23 - v2];
                    }
                    RegionGain = RG;
                }

                // Copies the outline into GainMaskBuffer after undoing distortion on each point.
                // The DistortionCorrection call only runs when SPType is 15; for any other SPType,
                // x and y stay 0 and every point becomes (0, 0). MaskBuffer must have at least as
                // many entries as GainMaskBuffer.
                for (jCount = 0; jCount < GainMaskBuffer.Length; jCount++)
                {
                    float x = 0.0f, y = 0.0f;
                    int LDN = 10;
                    if (SPType == 15)
                    {
                        DistortionCorrection(10240, 7680, 0, 0, MaskBuffer[jCount].X, MaskBuffer[jCount].Y, -LDN, ref x, ref y);
                    }
                    GainMaskBuffer[jCount].X = (int)x;
                    GainMaskBuffer[jCount].Y = (int)y;
                }

                // Makes a bounding box in cells, dividing by 16. The top is the smallest Y of
                // points 0 to 2, the bottom the largest Y of points 4 to 6, the left the smallest
                // X of points 0, 7 and 6, and the right the largest X of points 2 to 4.
                YT = Math.Min(GainMaskBuffer[0].Y, GainMaskBuffer[1].Y) < GainMaskBuffer[2].Y ?
                     Math.Min(GainMaskBuffer[0].Y, GainMaskBuffer[1].Y) / 16 : GainMaskBuffer[2].Y / 16;
                YB = Math.Max(GainMaskBuffer[4].Y, GainMaskBuffer[5].Y) > GainMaskBuffer[6].Y ?
                     Math.Max(GainMaskBuffer[4].Y, GainMaskBuffer[5].Y) / 16 : GainMaskBuffer[6].Y / 16;
                XL = Math.Min(GainMaskBuffer[0].X, GainMaskBuffer[7].X) < GainMaskBuffer[6].X ?
                     Math.Min(GainMaskBuffer[0].X, GainMaskBuffer[7].X) / 16 : GainMaskBuffer[6].X / 16;
                XR = Math.Max(GainMaskBuffer[2].X, GainMaskBuffer[3].X) > GainMaskBuffer[4].X ?
                     Math.Max(GainMaskBuffer[2].X, GainMaskBuffer[3].X) / 16 : GainMaskBuffer[4].X / 16;

                // Only the left and top edges are clamped at zero. XR and YB may be larger than
                // the grid, and then blocks out there simply never pass the box test.
                XL = XL > 0 ? XL : 0;
                YT = YT > 0 ? YT : 0;

                // These are the eight edge slopes, with the sign flipped. The expressions below
                // use them to find where an edge lies at a given cell. The k01, k12, k65 and k54
                // values give Y per step in X, for the top and bottom edges. The k07, k76, k23 and
                // k34 values give X per step in Y, for the side edges. All of them are ratios, so
                // the same slope works on coordinates divided by 16.
                double k01 = (float)(GainMaskBuffer[0].Y - GainMaskBuffer[1].Y) / (float)(GainMaskBuffer[1].X - GainMaskBuffer[0].X);
                double k12 = (float)(GainMaskBuffer[1].Y - GainMaskBuffer[2].Y) / (float)(GainMaskBuffer[2].X - GainMaskBuffer[1].X);
                double k07 = (float)(GainMaskBuffer[0].X - GainMaskBuffer[7].X) / (float)(GainMaskBuffer[7].Y - GainMaskBuffer[0].Y);
                double k76 = (float)(GainMaskBuffer[6].X - GainMaskBuffer[7].X) / (float)(GainMaskBuffer[7].Y - GainMaskBuffer[6].Y);
                double k23 = (float)(GainMaskBuffer[2].X - GainMaskBuffer[3].X) / (float)(GainMaskBuffer[3].Y - GainMaskBuffer[2].Y);
                double k34 = (float)(GainMaskBuffer[3].X - GainMaskBuffer[4].X) / (float)(GainMaskBuffer[4].Y - GainMaskBuffer[3].Y);
                double k65 = (float)(GainMaskBuffer[6].Y - GainMaskBuffer[5].Y) / (float)(GainMaskBuffer[5].X - GainMaskBuffer[6].X);
                double k54 = (float)(GainMaskBuffer[5].Y - GainMaskBuffer[4].Y) / (float)(GainMaskBuffer[4].X - GainMaskBuffer[5].X);
                Point point = new Point((XR - XL), (YB - YT));

                // These three values are set by the last cell in the outline that matched, and
                // nothing resets them between blocks. A block with no matching cell never reads
                // them, because height stays 0 for it.
                int WidthBK = 0, XStartBK = 0, YStartBK = 0;

                // Each of the 8192 passes writes one byte, DataArray[v]. The gain test below uses
                // the block's own corner (vCount, hCount), as the SP12 grid tests its cells.
                for (v = 0; v < MCount; v++)
                {
                    v1 = 0;//Vertical


                    // Checks all 64 cells of the block in turn. If any one cell lies inside the
                    // outline, the whole block counts as covered.
                    for (; v1 < Vcount; v1++)//Vertical
                    {
                        h1 = 0;//Horizontal

                        for (; h1 < Hcount; h1++)
                        {
                            v2 = v1 + vCount;
                            h2 = h1 + hCount;

                            // Each value is where an edge lies at this cell. y01 is the Y of the
                            // edge from point 0 to point 1 at column h2, and x07 is the X of the
                            // edge from point 0 to point 7 at row v2. The others work the same way
                            // for their own pair of points. Each is truncated to a whole cell.
                            var y01 = (int)(GainMaskBuffer[0].Y / 16f - (k01) * (h2 - GainMaskBuffer[0].X / 16f));
                            var y12 = (int)(GainMaskBuffer[1].Y / 16f - (k12) * (h2 - GainMaskBuffer[1].X / 16f));
                            var x07 = (int)(GainMaskBuffer[0].X / 16f - (k07) * (v2 - GainMaskBuffer[0].Y / 16f));
                            var x23 = (int)(GainMaskBuffer[2].X / 16f - (k23) * (v2 - GainMaskBuffer[2].Y / 16f));
                            var x76 = (int)(GainMaskBuffer[7].X / 16f - (k76) * (v2 - GainMaskBuffer[7].Y / 16f));
                            var y65 = (int)(GainMaskBuffer[6].Y / 16f - (k65) * (h2 - GainMaskBuffer[6].X / 16f));
                            var y54 = (int)(GainMaskBuffer[5].Y / 16f - (k54) * (h2 - GainMaskBuffer[5].X / 16f));
                            var x34 = (int)(GainMaskBuffer[3].X / 16f - (k34) * (v2 - GainMaskBuffer[3].Y / 16f));


                            // Any edge position below zero is clamped to zero, so it can be
                            // compared with cell positions, which are never negative.
                            y01 = y01 < 0 ? 0 : y01;
                            y12 = y12 < 0 ? 0 : y12;
                            x07 = x07 < 0 ? 0 : x07;
                            x23 = x23 < 0 ? 0 : x23;
                            x76 = x76 < 0 ? 0 : x76;
                            y65 = y65 < 0 ? 0 : y65;
                            y54 = y54 < 0 ? 0 : y54;
                            x34 = x34 < 0 ? 0 : x34;

                            // The cell must first fall inside the bounding box. Only then is it
                            // checked against the four parts of the outline.
                            if (v2 >= YT && v2 <= YB && h2 >= XL && h2 <= XR)
                            {
                                // This is the upper-left part: below edge 0-1, right of edge 0-7,
                                // left of point 1 and above point 7. The row's width is then
                                // measured between the upper side edges, x07 and x23, and the
                                // height from YT down to the bottom edge 6-5.
                                if (v2 >= y01 && h2 <= GainMaskBuffer[1].X / 16 && h2 >= x07 && v2 <= GainMaskBuffer[7].Y / 16)
                                {
                                    height = 1;
                                    WidthBK = x23 - x07;
                                    XStartBK = x07;
                                    YStartBK = y65 - YT;
                                }
                                else if (v2 >= y12 && h2 >= GainMaskBuffer[1].X / 16 && h2 <= x23 && v2 <= GainMaskBuffer[3].Y / 16)
                                {
                                    // This is the upper-right part: below edge 1-2, left of edge
                                    // 2-3 and above point 3. The width is the same as in the
                                    // upper-left part, but the height is measured down to bottom
                                    // edge 5-4.
                                    height = 1;
                                    WidthBK = x23 - x07;
                                    XStartBK = x07;
                                    YStartBK = y54 - YT;
                                }
                                else
                                {
                                    // This is the lower part, for rows at or below either side
                                    // midpoint. There, the width is measured between the lower
                                    // side edges, x76 and x34.
                                    if (v2 >= GainMaskBuffer[7].Y / 16 || v2 >= GainMaskBuffer[3].Y / 16)
                                    {
                                        if (h2 <= GainMaskBuffer[5].X / 16 && h2 >= x76 && v2 <= y65)
                                        {
                                            height = 1;
                                            WidthBK = x34 - x76;
                                            XStartBK = x76;
                                            YStartBK = y65 - YT;
                                            // After a lower-left match, this moves on to the next
                                            // cell. It skips the lower-right test, which would
                                            // also pass when h2 equals point 5's X, and would then
                                            // replace YStartBK with y54 - YT.
                                            continue;
                                        }
                                    }
                                    if (v2 >= GainMaskBuffer[7].Y / 16 || v2 >= GainMaskBuffer[3].Y / 16)
                                    {
                                        if (h2 >= GainMaskBuffer[5].X / 16 && h2 <= x34 && v2 <= y54)
                                        {
                                            height = 1;
                                            WidthBK = x34 - x76;
                                            XStartBK = x76;
                                            YStartBK = y54 - YT;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    v1 = 0; h1 = 0;
                    // The block's gain is chosen from the width and height of the last matching
                    // cell, not from the whole polygon.
                    point = new Point(WidthBK, YStartBK);

                    // If no cell of the block lies inside the outline, the block gets gain 0.
                    if (height == 0)
                    {
                        DataArray[v] = 0x00;

                    }
                    else
                    {
                        // These are the right edges of the six columns, as multiples of DX, a
                        // quarter of the row width. The last column ends at 4.0, which is the full
                        // width. Any block to the left of XStartBK still falls into the first
                        // column.
                        float[] GLocationHeight = new float[6] { 0.5f, 1.25f, 2.0f, 2.75f, 3.5f, 4.0f };
                        // Both values use integer division. For example, WidthBK 403 gives DX 100,
                        // so the column edges sit at XStartBK plus 50, 125, 200, 275, 350 and 400.
                        // If WidthBK is below 4, DX is 0, so only blocks at or left of XStartBK
                        // get a gain.
                        int DX = point.X / 4;
                        int DY = point.Y / 4;

                        // Only the block's corner is tested here. For example, take YT 10,
                        // YStartBK 320 (so DY is 80) and mode 0. The band edges are then 70, 150,
                        // 230 and 330. A block with vCount 160 falls in the third band and uses
                        // RegionGain 12 to 17.
                        if ((vCount + v1) <= (YT + DY * VPoints[0])
                            )
                        {
                            if ((hCount + h1) <= (XStartBK + DX * GLocationHeight[0])
                                )
                            {
                                DataArray[v] = RegionGain[0];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[0]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[1])
                               )
                            {
                                DataArray[v] = RegionGain[1];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[1]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[2])
                                )
                            {
                                DataArray[v] = RegionGain[2];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[2]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[3])
                                  )
                            {
                                DataArray[v] = RegionGain[3];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[3]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[4])
                                  )
                            {
                                DataArray[v] = RegionGain[4];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[4]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[5])
                               )
                            {
                                DataArray[v] = RegionGain[5];
                            }
                            else
                            {
                                // A block right of the sixth column edge, past the full row width,
                                // gets gain 0.
                                DataArray[v] = 0x00;
                            }
                        }
                        else if (
                            (vCount + v1) > (YT + DY * VPoints[0]) && (vCount + v1) <= (YT + DY * VPoints[1]))
                        {
                            // This is the second band, which uses RegionGain 6 to 11 from left to
                            // right.
                            if ((hCount + h1) <= (XStartBK + DX * GLocationHeight[0])
                                )
                            {
                                DataArray[v] = RegionGain[6];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[0]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[1])
                               )
                            {
                                DataArray[v] = RegionGain[7];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[1]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[2])
                                )
                            {
                                DataArray[v] = RegionGain[8];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[2]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[3])
                                  )
                            {
                                DataArray[v] = RegionGain[9];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[3]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[4])
                                  )
                            {
                                DataArray[v] = RegionGain[10];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[4]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[5])
                               )
                            {
                                DataArray[v] = RegionGain[11];
                            }
                            else
                            {
                                DataArray[v] = 0x00;
                            }
                        }
                        else if (
                             (vCount + v1) > (YT + DY * VPoints[1]) && (vCount + v1) <= (YT + DY * VPoints[2]))
                        {
                            // This is the third band, which uses RegionGain 12 to 17.
                            if ((hCount + h1) <= (XStartBK + DX * GLocationHeight[0])
                                )
                            {
                                DataArray[v] = RegionGain[12];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[0]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[1])
                               )
                            {
                                DataArray[v] = RegionGain[13];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[1]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[2])
                                )
                            {
                                DataArray[v] = RegionGain[14];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[2]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[3])
                                  )
                            {
                                DataArray[v] = RegionGain[15];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[3]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[4])
                                  )
                            {
                                DataArray[v] = RegionGain[16];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[4]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[5])
                               )
                            {
                                DataArray[v] = RegionGain[17];
                            }
                            else
                            {
                                DataArray[v] = 0x00;
                            }

                        }
                        else if (
                            (vCount + v1) > (YT + DY * VPoints[2]) && (vCount + v1) <= (YT + DY * VPoints[3]))
                        {
                            // This is the last band, which uses RegionGain 18 to 23. It ends at
                            // 4.0 × DY below YT, which is the measured height.
                            if ((hCount + h1) <= (XStartBK + DX * GLocationHeight[0])
                                )
                            {
                                DataArray[v] = RegionGain[18];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[0]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[1])
                               )
                            {
                                DataArray[v] = RegionGain[19];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[1]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[2])
                                )
                            {
                                DataArray[v] = RegionGain[20];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[2]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[3])
                                  )
                            {
                                DataArray[v] = RegionGain[21];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[3]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[4])
                                  )
                            {
                                DataArray[v] = RegionGain[22];
                            }
                            else if ((hCount + h1) > (XStartBK + DX * GLocationHeight[4]) && (hCount + h1) <= (XStartBK + DX * GLocationHeight[5])
                               )
                            {
                                DataArray[v] = RegionGain[23];
                            }
                            else
                            {
                                DataArray[v] = 0x00;
                            }


                        }
                        else
                        {
                            // A block below the last band gets gain 0, even if some cell in it
                            // lies inside the outline.
                            DataArray[v] = 0x00;
                        }
                    }

                    if (DataArray[v] == 0xff)
                    {
                        height = 0;
                    }

                    // Blocks are stored row by row, so v equals row × 128 + column. For example, v
                    // 130 is handled with vCount 8 and hCount 16.
                    hCount += Hcount;
                    height = 0; jDataCount++;
                    // 8192 / 64 gives 128 blocks per row. When a row is full, the column goes back
                    // to 0 and the code moves down by one block.
                    if (jDataCount >= MCount / 64)
                    {
                        jDataCount = 0;
                        hCount = 0;
                        vCount += Vcount;

                    }

                }
                // This return keeps the model 12 code below from running after DataArray has been
                // filled.
                return;
            }
            else    // SP12
            {
                if (LaserType == 0)//80W
                {
                    // This is a four-by-four table: four bands from top to bottom, with four
                    // columns in each. It goes through the touch adjustment below before it is
                    // used.
                    RegionGain = new byte[16] {  70, 50, 60, 80,
                                                 50, 30, 30, 50,
                                                 65, 45, 55, 60,
                                                  80,60, 65, 65 };
                    byte[] RG = new byte[16];
                    for (v2 = 0; v2 < 16; v2++)
                    {

                        // PArrayDown and ArrayTouchDownTotal are indexed from 1, so they need at
                        // least 17 entries. Only regions whose state is 3 get a lower gain.
                        if (PArrayDown[v2 + 1] == 3)
                        {
                            // A count of 1 takes 15 off the gain, a count of 2 to 5 takes 20, and
                            // a count above 5 takes 30. If the state is 3 but the count is below
                            // 1, RG keeps its default 0, so that region's gain becomes 0. The
                            // result is cast to byte, so if a value goes below zero it wraps in an
                            // unchecked context instead of throwing.
                            if (ArrayTouchDownTotal[v2 + 1] == 1)
                            {
                                RG[v2] = (byte)(RegionGain[v2] - 15);
                            }
                            else if (ArrayTouchDownTotal[v2 + 1] >= 2 && ArrayTouchDownTotal[v2 + 1] <= 5)
                            {
                                RG[v2] = (byte)(RegionGain[v2] - 20);
                            }
                            else if (ArrayTouchDownTotal[v2 + 1] > 5)
                            {
                                RG[v2] = (byte)(RegionGain[v2] - 30);
                            }
                        }
                        else
                        {
                            RG[v2] = RegionGain[v2];
                        }
                        // The adjusted value is written back, so the band loops below read the
                        // reduced gains from RegionGain.
                        RegionGain[v2] = RG[v2];
                    }
                    // addLengthTest moves the line between the first and second columns to 256 ×
                    // addLengthTest. That is 256 here and 384 for the other laser type. The other
                    // column lines stay at 512 and 768.
                    addLengthTest = 1.0f;

                }
                else
                {
                    // The other laser type uses its 16 gains as they are, with no touch
                    // adjustment.
                    RegionGain = new byte[16] { 20,15,20,25,25,20,30,35,50,45,50,70,95,75,80,100};
                    addLengthTest = 1.5f;
                }


                // In mode 0, the top of the gain area is raised by 36 cells above the mask's top
                // and clamped at zero. In the other mode, it starts right at the mask's top and is
                // not clamped. This branch reads MaskBuffer directly, without distortion
                // correction.
                if (CMOSProjectorMode == 0)//below 
                {
                    YT = MaskBuffer[0].Y < MaskBuffer[1].Y ? MaskBuffer[0].Y / 16 - 36 : MaskBuffer[1].Y / 16 - 36;
                    YB = MaskBuffer[2].Y > MaskBuffer[3].Y ? MaskBuffer[2].Y / 16 : MaskBuffer[3].Y / 16;
                    if (YT <= 0)
                    {
                        YT = 0;
                    }
                }
                else
                {
                    YT = MaskBuffer[0].Y < MaskBuffer[1].Y ? MaskBuffer[0].Y / 16 : MaskBuffer[1].Y / 16;
                    YB = MaskBuffer[2].Y > MaskBuffer[3].Y ? MaskBuffer[2].Y / 16 : MaskBuffer[3].Y / 16;
                }

                // height is reused here for the span from the mask's top to its bottom. addLength
                // is a quarter of that span, using integer division.
                height = Math.Abs(YB - YT);
                // Because of the integer division, the four bands can stop short of YB. For
                // example, with YT 2 and YB 41, height is 39 and addLength is 9, so the bands end
                // at 38. The row at 40 is inside the span but in no band, so it keeps whatever
                // NewRegionGain held before.
                addLength = height / 4;
                // Runs through a grid of 64 rows and 128 columns. Row v2 and column jCount stand
                // for position v2 × 8 and jCount × 8, in the same units as YT and YB.
                for (v2 = 0; v2 < 64; v2++)
                {
                    for (jCount = 0; jCount < 128; jCount++)
                    {
                        // In this branch, XL is still 0 and XR is still 1024, and jCount × 8 is at
                        // most 1016. So only the row range decides whether a cell is inside or
                        // outside.
                        if (v2 * 8 >= YT && v2 * 8 <= YB && jCount * 8 >= XL && jCount * 8 <= XR)
                        {
                            // This is the first band, from YT up to but not including YT +
                            // addLength. It uses RegionGain 0 to 3.
                            if (v2 * 8 < YT + addLength)
                            {
                                #region StepOne
                                // Every column position is below 1024, so one of the four column
                                // tests always matches in each band.
                                if (jCount * 8 < RegionLength * addLengthTest)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[0];
                                }
                                else if (jCount * 8 >= RegionLength * addLengthTest && jCount * 8 < RegionLength * 2)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[1];
                                }
                                else if (jCount * 8 >= RegionLength * 2 && jCount * 8 < RegionLength * 3)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[2];
                                }
                                else if (jCount * 8 >= RegionLength * 3 && jCount * 8 < RegionLength * 4)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[3];
                                }
                                // In the top half of the first band, columns from 55 up to 73
                                // are forced to gain 15, overriding the value just set.
                                if (jCount > 54 && jCount < 74 && v2 * 8 < YT + addLength * 0.5f)
                                {
                                    NewRegionGain[v2, jCount] = 15;
                                }
                                #endregion
                            }
                            else if (v2 * 8 >= YT + addLength && v2 * 8 < YT + addLength * 2)
                            {
                                #region StepTwo
                                // This is the second band, which uses RegionGain 4 to 7.
                                if (jCount * 8 < RegionLength * addLengthTest)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[4];
                                }
                                else if (jCount * 8 >= RegionLength * addLengthTest && jCount * 8 < RegionLength * 2)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[5];
                                }
                                else if (jCount * 8 >= RegionLength * 2 && jCount * 8 < RegionLength * 3)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[6];
                                }
                                else if (jCount * 8 >= RegionLength * 3 && jCount * 8 < RegionLength * 4)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[7];
                                }
                                #endregion
                            }
                            else if (v2 * 8 >= YT + addLength * 2 && v2 * 8 < YT + addLength * 3)
                            {
                                #region StepThree
                                // This is the third band, which uses RegionGain 8 to 11.
                                if (jCount * 8 <  RegionLength * addLengthTest )
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[8];
                                }
                                else if (jCount * 8 >= RegionLength * addLengthTest && jCount * 8 < RegionLength * 2)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[9];
                                }
                                else if (jCount * 8 >= RegionLength * 2 && jCount * 8 < RegionLength * 3)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[10];
                                }
                                else if (jCount * 8 >= RegionLength * 3 && jCount * 8 < RegionLength * 4)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[11];
                                }
                                #endregion
                            }
                            else if (v2 * 8 >= YT + addLength * 3 && v2 * 8 <= YT + addLength * 4)
                            {
                                #region StepFour
                                // This is the last band, which uses RegionGain 12 to 15. Unlike
                                // the others, its lower edge, YT + 4 × addLength, is included.
                                if (jCount * 8 < RegionLength * addLengthTest)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[12];
                                }
                                else if (jCount * 8 >= RegionLength * addLengthTest && jCount * 8 < RegionLength * 2)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[13];
                                }
                                else if (jCount * 8 >= RegionLength * 2 && jCount * 8 < RegionLength * 3)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[14];
                                }
                                else if (jCount * 8 >= RegionLength * 3 && jCount * 8 < RegionLength * 4)
                                {
                                    NewRegionGain[v2, jCount] = RegionGain[15];
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            // Cells outside the vertical span get gain 0. That covers the raised
                            // 36-cell margin in mode 0 whenever YT was clamped.
                            NewRegionGain[v2, jCount] = 0x00;
                        }

                    }
                }
            }
        }
        #endregion SetManualGainTableTest
    }
}
