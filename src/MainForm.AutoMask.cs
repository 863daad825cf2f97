/*
 * Builds a table of mask points from a list of points, writing the results into the shared
 * MaskBuffer. DoAutoMask measures two reference distances between points in the list. It moves
 * selected points outward by those distances times per-slot ratio factors, multiplies the result
 * by 16 and clamps it into range. SPType chooses between an eight-slot layout (15) and a
 * four-corner layout (12). CMOSProjectorMode chooses the ratio tables: AutoMaskArrayRatioXD/YD in
 * mode 0, AutoMaskArrayRatioX/Y otherwise. Both fields, the ratio tables and MaskBuffer must
 * therefore be ready before the call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Media;
using AForge;
using AForge.Imaging;
using AForge.Video;
using AForge.Video.DirectShow;

namespace HIDSP15
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Layout selector read by DoAutoMask. 15 fills eight MaskBuffer entries and 12 fills four.
        /// With any other value, including the default 0, nothing is recomputed, though the
        /// clamping still runs over all eight entries.
        /// </summary>
        int SPType = 0;
        /// <summary>
        /// Zero picks the ratio tables ending in D; any other value picks the plain
        /// AutoMaskArrayRatioX/Y tables.
        /// </summary>
        int CMOSProjectorMode;
        int Max = 0;



        /// <summary>
        /// PointArray must hold at least nine points because index 8 is read; a shorter list throws
        /// ArgumentOutOfRangeException. PointArray[4] is used only for the lower reference length
        /// and is never copied into the mask. Only the slots covered by the current SPType are
        /// overwritten.
        /// </summary>
        private void DoAutoMask(List<Point> PointArray)
        {
            int CenterBianBigger = 0;
            int CenterBianLess = 0;
            int i = 0;
            
            // Upper reference length is the straight-line distance from point 0 to point 2,
            // truncated to int. For example, (100,50) and (300,50) give 200, and (0,0) and (3,4)
            // give 5.
            CenterBianBigger = (int)Math.Sqrt(Math.Pow(PointArray[0].X - PointArray[2].X, 2.0) + Math.Pow(PointArray[0].Y - PointArray[2].Y, 2.0));
            // Lower reference length runs from point 6 to point 4; the offsets for the lower slots
            // scale with this one instead.
            CenterBianLess = (int)Math.Sqrt(Math.Pow(PointArray[6].X - PointArray[4].X, 2.0) + Math.Pow(PointArray[6].Y - PointArray[4].Y, 2.0));

            // Each pass writes slot i and then clamps it, so the range checks below only ever
            // touch the entry just computed.
            for (i = 0; i < 8; i++)
            {
                if (SPType == 15)
                {
                    if (CMOSProjectorMode == 0)
                    {
                        // Slot numbers do not match point indexes: slot 7 comes from point 3, slot
                        // 3 from point 5, slot 5 from point 7 and slot 4 from point 8. Slots 0, 1,
                        // 2, 7 and 3 move up (Y minus); slots 6, 5 and 4 move down (Y plus). For
                        // example, point 0 at (100,50), length 200 and ratios 0.1 and 0.05 give
                        // offsets 20 and 10, so slot 0 becomes ((100-20)*16, (50-10)*16) = (1280,
                        // 640).
                        switch (i)
                        {
                            case 0:
                                {
                                    // The offset is cast to int on its own before the subtraction,
                                    // so its fraction is dropped there, and the multiplication by
                                    // 16 comes last. With length 200 and ratio 0.13, this gives
                                    // 100 - 26 = 74, then 1184.
                                    MaskBuffer[0].X = (int)((PointArray[0].X - (int)((CenterBianBigger) * AutoMaskArrayRatioXD[0])) * 16);
                                    MaskBuffer[0].Y = (int)((PointArray[0].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioYD[0])) * 16);
                                    break;
                                }
                            case 1:
                                {
                                    MaskBuffer[1].X = (int)((PointArray[1].X - (int)((CenterBianBigger) * AutoMaskArrayRatioXD[1])) * 16);
                                    MaskBuffer[1].Y = (int)((PointArray[1].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioYD[1])) * 16);
                                    break;
                                }
                            case 2:
                                {
                                    MaskBuffer[2].X = (int)((PointArray[2].X + (int)((CenterBianBigger) * AutoMaskArrayRatioXD[2])) * 16);
                                    MaskBuffer[2].Y = (int)((PointArray[2].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioYD[2])) * 16);
                                    break;
                                }
                            case 7:
                                {
                                    MaskBuffer[7].X = (int)((PointArray[3].X - (int)((CenterBianBigger) * AutoMaskArrayRatioXD[7])) * 16);
                                    MaskBuffer[7].Y = (int)((PointArray[3].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioYD[7])) * 16);
                                    break;
                                }
                            case 3:
                                {
                                    MaskBuffer[3].X = (int)((PointArray[5].X + (int)((CenterBianBigger) * AutoMaskArrayRatioXD[3])) * 16);
                                    MaskBuffer[3].Y = (int)((PointArray[5].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioYD[3])) * 16);
                                    break;
                                }
                            case 6:
                                {
                                    MaskBuffer[6].X = (int)((PointArray[6].X - (int)((CenterBianLess) * AutoMaskArrayRatioXD[6])) * 16);
                                    MaskBuffer[6].Y = (int)((PointArray[6].Y + (int)((CenterBianLess) * AutoMaskArrayRatioYD[6])) * 16);
                                    break;
                                }
                            case 5:
                                {
                                    MaskBuffer[5].X = (int)((PointArray[7].X + (int)((CenterBianLess) * AutoMaskArrayRatioXD[5])) * 16);
                                    MaskBuffer[5].Y = (int)((PointArray[7].Y + (int)((CenterBianLess) * AutoMaskArrayRatioYD[5])) * 16);
                                    break;
                                }
                            case 4:
                                {
                                    MaskBuffer[4].X = (int)((PointArray[8].X + (int)((CenterBianLess) * AutoMaskArrayRatioXD[4])) * 16);
                                    MaskBuffer[4].Y = (int)((PointArray[8].Y + (int)((CenterBianLess) * AutoMaskArrayRatioYD[4])) * 16);
                                    break;
                                }
                        }  /// switch end 
                    }
                    else
                    {
                        // Same slot mapping and signs as the mode-0 branch; only the ratio tables
                        // differ.
                        switch (i)
                        {
                            case 0:
                                {
                                    MaskBuffer[0].X = (int)((PointArray[0].X - (int)((CenterBianBigger) * AutoMaskArrayRatioX[0])) * 16);
                                    MaskBuffer[0].Y = (int)((PointArray[0].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioY[0])) * 16);
                                    break;
                                }
                            case 1:
                                {
                                    MaskBuffer[1].X = (int)((PointArray[1].X - (int)((CenterBianBigger) * AutoMaskArrayRatioX[1])) * 16);
                                    MaskBuffer[1].Y = (int)((PointArray[1].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioY[1])) * 16);
                                    break;
                                }
                            case 2:
                                {
                                    MaskBuffer[2].X = (int)((PointArray[2].X + (int)((CenterBianBigger) * AutoMaskArrayRatioX[2])) * 16);
                                    MaskBuffer[2].Y = (int)((PointArray[2].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioY[2])) * 16);
                                    break;
                                }
                            case 7:
                                {
                                    MaskBuffer[7].X = (int)((PointArray[3].X - (int)((CenterBianBigger) * AutoMaskArrayRatioX[7])) * 16);
                                    MaskBuffer[7].Y = (int)((PointArray[3].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioY[7])) * 16);
                                    break;
                                }
                            case 3:
                                {
                                    MaskBuffer[3].X = (int)((PointArray[5].X + (int)((CenterBianBigger) * AutoMaskArrayRatioX[3])) * 16);
                                    MaskBuffer[3].Y = (int)((PointArray[5].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioY[3])) * 16);
                                    break;
                                }
                            case 6:
                                {
                                    MaskBuffer[6].X = (int)((PointArray[6].X - (int)((CenterBianLess) * AutoMaskArrayRatioX[6])) * 16);
                                    MaskBuffer[6].Y = (int)((PointArray[6].Y + (int)((CenterBianLess) * AutoMaskArrayRatioY[6])) * 16);
                                    break;
                                }
                            case 5:
                                {
                                    MaskBuffer[5].X = (int)((PointArray[7].X + (int)((CenterBianLess) * AutoMaskArrayRatioX[5])) * 16);
                                    MaskBuffer[5].Y = (int)((PointArray[7].Y + (int)((CenterBianLess) * AutoMaskArrayRatioY[5])) * 16);
                                    break;
                                }
                            case 4:
                                {
                                    MaskBuffer[4].X = (int)((PointArray[8].X + (int)((CenterBianLess) * AutoMaskArrayRatioX[4])) * 16);
                                    MaskBuffer[4].Y = (int)((PointArray[8].Y + (int)((CenterBianLess) * AutoMaskArrayRatioY[4])) * 16);
                                    break;
                                }
                        }  /// switch end 
                    }


                }


                else if (SPType == 12)
                {
                    // The four-corner layout returns as soon as i reaches 4, so MaskBuffer entries
                    // 4 to 7 keep their previous values and are not clamped.
                    if (i > 3)
                        return;

                    // Corners come from points 0, 2, 8 and 6, clockwise from top-left. Each uses
                    // the ratio entry of that point's eight-slot position (0, 2, 4, 6) rather than
                    // its own corner index.
                    if (CMOSProjectorMode == 0)
                    {
                        switch (i)
                        {
                            case 0: //左上
                                {
                                    MaskBuffer[0].X = (int)((PointArray[0].X - (int)((CenterBianBigger) * AutoMaskArrayRatioXD[0])) * 16);
                                    MaskBuffer[0].Y = (int)((PointArray[0].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioYD[0])) * 16);
                                    break;
                                }
                            case 1: //右上
                                {
                                    MaskBuffer[1].X = (int)((PointArray[2].X + (int)((CenterBianBigger) * AutoMaskArrayRatioXD[2])) * 16);
                                    MaskBuffer[1].Y = (int)((PointArray[2].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioYD[2])) * 16);
                                    break;
                                }
                            case 2: //右下
                                {
                                    // Bottom corners use the lower reference length, as slots 4
                                    // and 6 do in the eight-slot layout.
                                    MaskBuffer[2].X = (int)((PointArray[8].X + (int)((CenterBianLess) * AutoMaskArrayRatioXD[4])) * 16);
                                    MaskBuffer[2].Y = (int)((PointArray[8].Y + (int)((CenterBianLess) * AutoMaskArrayRatioYD[4])) * 16);
                                    break;
                                }
                            case 3:  //左下
                                {
                                    MaskBuffer[3].X = (int)((PointArray[6].X - (int)((CenterBianLess) * AutoMaskArrayRatioXD[6])) * 16);
                                    MaskBuffer[3].Y = (int)((PointArray[6].Y + (int)((CenterBianLess) * AutoMaskArrayRatioYD[6])) * 16);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // Same corner mapping and signs as above, with the plain ratio tables.
                        switch (i)
                        {
                            case 0: //左上
                                {
                                    MaskBuffer[0].X = (int)((PointArray[0].X - (int)((CenterBianBigger) * AutoMaskArrayRatioX[0])) * 16);
                                    MaskBuffer[0].Y = (int)((PointArray[0].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioY[0])) * 16);
                                    break;
                                }
                            case 1: //右上
                                {
                                    MaskBuffer[1].X = (int)((PointArray[2].X + (int)((CenterBianBigger) * AutoMaskArrayRatioX[2])) * 16);
                                    MaskBuffer[1].Y = (int)((PointArray[2].Y - (int)((CenterBianBigger) * AutoMaskArrayRatioY[2])) * 16);
                                    break;
                                }
                            case 2: //右下
                                {
                                    MaskBuffer[2].X = (int)((PointArray[8].X + (int)((CenterBianLess) * AutoMaskArrayRatioX[4])) * 16);
                                    MaskBuffer[2].Y = (int)((PointArray[8].Y + (int)((CenterBianLess) * AutoMaskArrayRatioY[4])) * 16);
                                    break;
                                }
                            case 3:  //左下
                                {
                                    MaskBuffer[3].X = (int)((PointArray[6].X - (int)((CenterBianLess) * AutoMaskArrayRatioX[6])) * 16);
                                    MaskBuffer[3].Y = (int)((PointArray[6].Y + (int)((CenterBianLess) * AutoMaskArrayRatioY[6])) * 16);
                                    break;
                                }
                        }
                    }
                 
                }



                // The X ceiling depends on the layout, 10240 for 15 and 20480 for 12, both already
                // in the ×16 units. For SPType 15, an X of 11000 becomes 10240.
                if (SPType == 15)
                {
                    if (MaskBuffer[i].X > 10240)   
                    { MaskBuffer[i].X = 10240; }
                }
                else if (SPType == 12)
                {
                    if (MaskBuffer[i].X > 20480)
                    { MaskBuffer[i].X = 20480; }
                }

                // Negative X is raised to 0. For example, a point at X 5 with an offset of 20
                // gives (5-20)*16 = -240, which becomes 0.
                if (MaskBuffer[i].X < 0)
                { MaskBuffer[i].X = 0; }
              
                // Y is held to 0..7680 for every layout; since only one bound can be exceeded, the
                // else-if skips the second check.
                if (MaskBuffer[i].Y > 7680)
                { MaskBuffer[i].Y = 7680; }
                else if (MaskBuffer[i].Y < 0)
                { MaskBuffer[i].Y = 0; }


            }  /// for (i = 0; i < 8; i++) end
        }
    }
}
