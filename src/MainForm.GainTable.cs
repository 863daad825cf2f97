/*
 * Builds per-block gain tables from the calibrated screen outline and runs the main form's
 * calibration, sensitivity, driver-mode and display-mode controls. The gain builders read the
 * outline points in MaskBuffer and correct them into GainMaskBuffer where needed. They write byte
 * gains either into DataArray, one per 8x8 block, or into the NewRegionGain grid, so those arrays
 * must be sized before a call. Device queries run a Worker on its own thread while the UI thread
 * polls it with 1 ms sleeps, for up to CmdTimeout tries, and then aborts the thread. Many handlers
 * are one-shot WinForms timers that stop themselves and chain into the next step, sharing flags
 * such as Triggerflag and DoCheckit and the counters pointindex and calibrationPencount. User
 * choices are stored in the application Settings object and saved at once.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Media;

namespace HIDSP15
{
    public partial class MainForm : Form
    {
        #region
        /// <summary>
        /// Builds the per-region camera gain table for manual calibration. Non-12 models fill
        /// DataArray with one byte per 8x8 pixel block. SPModelType 12 fills NewRegionGain[row,
        /// column] instead.
        /// </summary>
        private void SetManualGainTable_New(int LaserType, int ProjectorType, int SPModelType)
        {
            // GainTable_row and GainTable_column are the pixel row and column of the current
            // block's top-left corner. They advance by 8 after each block, and the column resets
            // every 128 blocks.
            int GainTable_row = 0;
            int GainTable_column = 0;
            // Only the model 12 branch uses this, as its right column limit. The largest column it
            // tests is 127 * 8 = 1016, so the limit never excludes a column there.
            int GainTable_ColLength = 1024;
            int region_width = 0;
            // In the model 12 branch the column band edges are multiples of offset: 256 *
            // motor_distance, 512, 640 and 1024 pixels.
            int offset = 256;
            int points_row_wdh = 0;
            int points_col_wdh = 0;
            // motor_distance moves the first model 12 column edge: 1.15 puts it at 294.4 pixels
            // and 1.50 at 384.
            float motor_distance = 0.0f;
            byte[] distribution;
            byte[] distribution_new;
            double[] RowLength;
            int row, column;
            int point_x_intval = 8;	//横排间隔8个像素  
            int point_y_intval = 8;	//列距                 
            int point_x = 0, point_y = 0;
            // Min_l and Max_l end up as the top and bottom pixel rows of the region. Max_r is used
            // only in the model 12 branch, where it holds the region height.
            int Max_l = 0, Min_l = 0, Max_r = 0;
            // DataArray needs at least this many entries, since each loop pass writes
            // DataArray[row] once.
            int whiteboardpointcnt = 8192;
            // Counts the blocks written in the current block row and drives the wrap to the next
            // row.
            int insertcolumn = 0;

            // Leftmost and rightmost pixel columns of the region. Only the non-12 branch assigns
            // them, so the model 12 branch sees middle_l as 0.
            int middle_l = 0, middle_r = 0;

            // Set to 1 when any pixel of the current block falls in one of the four outline parts.
            // It is cleared after every block, so each block is judged only on its own pixels.
            int rowgain = 0;
            // Region height in pixels, measured from Min_l down to the bottom outline edge at the
            // column of the matching pixel.
            int rowpointcntTemp = 0;

            if (SPModelType != 12)
            {
                // RowLength gives the four row band edges in quarters of the region height, so
                // edge k sits at Min_l + height_number * RowLength[k], and 4.0 is the full height.
                // Mode 0 makes the first band 0.75 quarters tall; other modes make it 1.75.
                if (CMOSProjectorMode == 0)
                    RowLength = new double[] { 0.75, 1.75, 2.75, 4.0 };
                else
                    RowLength = new double[] { 1.75, 2.75, 3.5, 4.0 };

                if (LaserType == 0)
                {

                    // 24 gains laid out as four row bands of six column bands each, read as
                    // distribution[row band * 6 + column band].
                    distribution = new byte[] { 
                        0xa0, 0x40, 0x0f, 0x0f, 0x40,
                        0xa0, 0x6e, 0x30, 0x20, 0x20, 
                        0x30, 0x6e, 0xa0, 0x60, 0x40, 
                        0x40, 0x60, 0xa0, 0xc0, 0x80, 
                        0x80, 0x80, 0x80, 0xc0
                    };
                }
                else
                {
                    distribution = new byte[] { 
                        0xa0, 0x40, 0x0f, 0x0f, 0x40,
                        0xa0, 0x6e, 0x30, 0x20, 0x20, 
                        0x30, 0x6e, 0xa0, 0x60, 0x40, 
                        0x40, 0x60, 0xa0, 0xc0, 0x80, 
                        0x80, 0x80, 0x80, 0xc0
                    };
                }

                if (CMOSProjectorMode == 0)
                {
                    // In mode 0 the table is reversed end to end, so the new entry 0 is the old
                    // entry 23. This flips the order of the row bands and also the order of the
                    // column bands within each row band.
                    distribution_new = new byte[24];
                    for (row = 0; row < 24; row++)
                        distribution_new[row] = distribution[23 - row];
                    distribution = distribution_new;
                }

                // Corrects each outline point with DistortionCorrection using a fixed 10240x7680
                // frame and a -10 horizontal term. The results stay in sixteenth-pixel units and
                // are divided by 16 wherever they are used. MaskBuffer needs at least as many
                // entries as GainMaskBuffer.
                for (row = 0; row < GainMaskBuffer.Length; row++)
                {
                    float xx = 0.0f, yy = 0.0f;
                    int horizontal = 10;
                    if (SPType == 15)
                        DistortionCorrection(10240, 7680, 0, 0, MaskBuffer[row].X, MaskBuffer[row].Y, -horizontal, ref xx, ref yy);
                    GainMaskBuffer[row].X = (int)xx;
                    GainMaskBuffer[row].Y = (int)yy;
                }
                // Min_l is the smallest Y of points 0, 1 and 2, and Max_l the largest Y of points
                // 4, 5 and 6, both converted to pixels. For example, Y values 320, 336 and 352
                // give Min_l = 320 / 16 = 20.
                Min_l = (Math.Min(GainMaskBuffer[0].Y, GainMaskBuffer[1].Y) < GainMaskBuffer[2].Y) ? (Math.Min(GainMaskBuffer[0].Y, GainMaskBuffer[1].Y) / 16) : (GainMaskBuffer[2].Y / 16);
                Max_l = (Math.Max(GainMaskBuffer[4].Y, GainMaskBuffer[5].Y) > GainMaskBuffer[6].Y) ? (Math.Max(GainMaskBuffer[4].Y, GainMaskBuffer[5].Y) / 16) : (GainMaskBuffer[6].Y / 16);

                // middle_l is the smallest X of points 0, 7 and 6, and middle_r the largest X of
                // points 2, 3 and 4. Read together with the slopes below, points 0-1-2 form the
                // top edge, 2-3-4 the right, 4-5-6 the bottom and 6-7-0 the left.
                middle_l = (Math.Min(GainMaskBuffer[0].X, GainMaskBuffer[7].X) < GainMaskBuffer[6].X) ? (Math.Min(GainMaskBuffer[0].X, GainMaskBuffer[7].X) / 16) : (GainMaskBuffer[6].X / 16);
                middle_r = (Math.Max(GainMaskBuffer[2].X, GainMaskBuffer[3].X) > GainMaskBuffer[4].X) ? (Math.Max(GainMaskBuffer[2].X, GainMaskBuffer[3].X) / 16) : (GainMaskBuffer[4].X / 16);


                // Only the low sides are clamped, so a point corrected to a negative coordinate
                // cannot push the bounding box below pixel 0.
                middle_l = middle_l > 0 ? middle_l : 0;
                Min_l = Min_l > 0 ? Min_l : 0;


                // k_l and k_l1 are the negated slopes, Y change per X, of top edges 0-1 and 1-2.
                // Y0/16 - k_l * (x - X0/16) therefore gives the top edge's row at column x.
                float k_l = (float)(GainMaskBuffer[0].Y - GainMaskBuffer[1].Y) / (float)(GainMaskBuffer[1].X - GainMaskBuffer[0].X);
                float k_l1 = (float)(GainMaskBuffer[1].Y - GainMaskBuffer[2].Y) / (float)(GainMaskBuffer[2].X - GainMaskBuffer[1].X);

                // k_m and k_m1 are negated inverse slopes, X change per Y, of left edges 0-7 and
                // 7-6. They give the left edge's column at a given row.
                float k_m = (float)(GainMaskBuffer[0].X - GainMaskBuffer[7].X) / (float)(GainMaskBuffer[7].Y - GainMaskBuffer[0].Y);
                float k_m1 = (float)(GainMaskBuffer[6].X - GainMaskBuffer[7].X) / (float)(GainMaskBuffer[7].Y - GainMaskBuffer[6].Y);

                // k_r and k_r1 do the same for right edges 2-3 and 3-4.
                float k_r = (float)(GainMaskBuffer[2].X - GainMaskBuffer[3].X) / (float)(GainMaskBuffer[3].Y - GainMaskBuffer[2].Y);
                float k_r1 = (float)(GainMaskBuffer[3].X - GainMaskBuffer[4].X) / (float)(GainMaskBuffer[4].Y - GainMaskBuffer[3].Y);

                // k_rm and k_rm1 are negated slopes of bottom edges 6-5 and 5-4. They give the
                // bottom edge's row at a given column.
                float k_rm = (float)(GainMaskBuffer[6].Y - GainMaskBuffer[5].Y) / (float)(GainMaskBuffer[5].X - GainMaskBuffer[6].X);
                float k_rm1 = (float)(GainMaskBuffer[5].Y - GainMaskBuffer[4].Y) / (float)(GainMaskBuffer[4].X - GainMaskBuffer[5].X);

                // Reassigned for each block from line_len and rowpointcntTemp before its quarters
                // are taken.
                Point middle_points = new System.Drawing.Point(middle_r - middle_l, Max_l - Min_l);
                // The region width and left edge at the matching pixel's row. When several pixels
                // of one block match, the last pixel checked sets them.
                int line_len = 0;
                int line_offset_left = 0;
                // 8192 blocks = 128 columns x 64 rows of 8x8 pixels, a 1024x512 pixel span.
                // insertcolumn wraps the column every 128 blocks.
                for (row = 0; row < whiteboardpointcnt; row++)
                {
                    // Scans all 64 pixels of the block; the block counts as inside if any one of
                    // them passes.
                    for (points_row_wdh = 0; points_row_wdh < point_y_intval; points_row_wdh++)
                    {
                        for (points_col_wdh = 0; points_col_wdh < point_x_intval; points_col_wdh++)
                        {
                            point_y = GainTable_row + points_row_wdh;
                            point_x = GainTable_column + points_col_wdh;

                            // Edge positions at this pixel. left_up_x, left_down_x, right_up_x and
                            // right_down_x are rows of the top and bottom edges at column point_x.
                            // The four *_y values are columns of the left and right edges at row
                            // point_y.
                            int left_up_x = (int)((float)GainMaskBuffer[0].Y / 16.0 - k_l * ((float)point_x - (float)GainMaskBuffer[0].X / 16.0));
                            int left_down_x = (int)((float)GainMaskBuffer[1].Y / 16.0 - k_l1 * ((float)point_x - (float)GainMaskBuffer[1].X / 16.0));
                            int up_left_y = (int)((float)GainMaskBuffer[0].X / 16.0 - k_m * ((float)point_y - (float)GainMaskBuffer[0].Y / 16.0));
                            int up_right_y = (int)((float)GainMaskBuffer[2].X / 16.0 - k_r * ((float)point_y - (float)GainMaskBuffer[2].Y / 16.0));
                            int down_left_y = (int)((float)GainMaskBuffer[7].X / 16.0 - k_m1 * ((float)point_y - (float)GainMaskBuffer[7].Y / 16.0));
                            int right_up_x = (int)((float)GainMaskBuffer[6].Y / 16.0 - k_rm * ((float)point_x - (float)GainMaskBuffer[6].X / 16.0));
                            int right_down_x = (int)((float)GainMaskBuffer[5].Y / 16.0 - k_rm1 * ((float)point_x - (float)GainMaskBuffer[5].X / 16.0));
                            int down_right_y = (int)((float)GainMaskBuffer[3].X / 16.0 - k_r1 * ((float)point_y - (float)GainMaskBuffer[3].Y / 16.0));

                            // Negative edge positions are clamped to 0, so pixels near the frame's
                            // top or left still compare against a valid edge.
                            if (left_up_x < 0) left_up_x = 0;
                            if (left_down_x < 0) left_down_x = 0;
                            if (up_left_y < 0) up_left_y = 0;
                            if (up_right_y < 0) up_right_y = 0;
                            if (down_right_y < 0) down_right_y = 0;
                            if (down_left_y < 0) down_left_y = 0;
                            if (right_up_x < 0) right_up_x = 0;
                            if (right_down_x < 0) right_down_x = 0;

                            // A bounding-box test comes first, and only pixels inside it go
                            // through the per-edge tests.
                            if (point_y >= Min_l && point_y <= Max_l && point_x >= middle_l && point_x <= middle_r)
                            {
                                // Upper-left part: below top edge 0-1, left of point 1, right of
                                // left edge 0-7 and above point 7's row. Width comes from the left
                                // and right edges at this row; height comes from bottom edge 6-5
                                // at this column.
                                if (point_y >= (left_up_x) && point_x <= (GainMaskBuffer[1].X / 16) && point_x >= (up_left_y) && point_y <= (GainMaskBuffer[7].Y / 16))
                                {
                                    rowgain = 1;
                                    line_len = up_right_y - up_left_y;
                                    line_offset_left = up_left_y;
                                    rowpointcntTemp = (right_up_x - Min_l);
                                }
                                else if (point_y >= (left_down_x) && point_x >= (GainMaskBuffer[1].X / 16)
                                    && point_x <= (up_right_y) && point_y <= (GainMaskBuffer[3].Y / 16))
                                {
                                    rowgain = 1;
                                    line_len = up_right_y - up_left_y;
                                    line_offset_left = up_left_y;
                                    rowpointcntTemp = (right_down_x - Min_l);
                                }
                                else
                                {
                                    // Lower-left part: at or below point 7's or point 3's row,
                                    // left of point 5, right of left edge 7-6 and above bottom
                                    // edge 6-5. Width is taken between the lower edges 7-6 and
                                    // 3-4.
                                    if ((point_y >= (GainMaskBuffer[7].Y / 16) || point_y >= GainMaskBuffer[3].Y / 16)
                                        && (point_x <= (GainMaskBuffer[5].X / 16) && point_x >= (down_left_y) && point_y <= right_up_x))
                                    {
                                        rowgain = 1;
                                        line_len = down_right_y - down_left_y;
                                        line_offset_left = down_left_y;
                                        rowpointcntTemp = (right_up_x - Min_l);
                                    }
                                    else if ((point_y >= (GainMaskBuffer[7].Y / 16) || point_y >= GainMaskBuffer[3].Y / 16)
                                        && (point_x >= (GainMaskBuffer[5].X / 16) && point_x <= down_right_y && point_y <= right_down_x))
                                    {
                                        rowgain = 1;
                                        line_len = down_right_y - down_left_y;
                                        line_offset_left = down_left_y;
                                        rowpointcntTemp = (right_down_x - Min_l);
                                    }
                                }
                            }
                        }
                    }

                    // line_len is the region width and rowpointcntTemp is its height in pixels.
                    // Both are split into quarters to place the band boundaries. The bands are
                    // tested at the block's own corner (GainTable_row, GainTable_column).
                    points_row_wdh = 0; points_col_wdh = 0;
                    middle_points.X = line_len;
                    middle_points.Y = rowpointcntTemp;

                    // A block with no pixel in any part gets gain 0.
                    if (rowgain == 0)
                    {
                        DataArray[row] = 0;
                    }
                    else
                    {
                        // Column band edges, in quarters of the region width counted from
                        // line_offset_left. For line_len 400, width_number is 100 and the edges
                        // fall at line_offset_left + 50, 125, 200, 275, 350 and 400. Columns past
                        // the last edge get 0.
                        float[] TableByRow_height_new = { 0.5f, 1.25f, 2f, 2.75f, 3.5f, 4.0f };
                        // Integer division drops the remainder, so a width of 403 still gives 100
                        // per quarter.
                        int width_number = middle_points.X / 4;
                        int height_number = middle_points.Y / 4;

                        // First row band, down to Min_l + height_number * RowLength[0]. With Min_l
                        // 20, height 200 and mode 0, height_number is 50 and the edges fall at
                        // rows 57.5, 107.5, 157.5 and 220. This first test has no lower bound, so
                        // a block whose corner sits above Min_l still lands in it.
                        if ((GainTable_row + points_row_wdh) <= (Min_l + height_number * RowLength[0]))
                        {
                            // Picks distribution[0] to [5] by column band. The first column test
                            // has no lower bound, so a corner left of line_offset_left takes band
                            // 0.
                            if ((GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[0]))
                                DataArray[row] = distribution[0];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[0])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[1]))
                                DataArray[row] = distribution[1];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[1])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[2]))
                                DataArray[row] = distribution[2];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[2])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[3]))
                                DataArray[row] = distribution[3];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[3])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[4]))
                                DataArray[row] = distribution[4];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[4])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[5]))
                                DataArray[row] = distribution[5];
                            else
                                DataArray[row] = 0;
                        }
                        else if ((GainTable_row + points_row_wdh) > (Min_l + height_number * RowLength[0])
                                    && (GainTable_row + points_row_wdh) <= (Min_l + height_number * RowLength[1]))
                        {
                            // Second row band, which uses distribution[6] to [11].
                            if ((GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[0]))
                                DataArray[row] = distribution[6];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[0])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[1]))
                                DataArray[row] = distribution[7];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[1])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[2]))
                                DataArray[row] = distribution[8];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[2])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[3]))
                                DataArray[row] = distribution[9];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[3])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[4]))
                                DataArray[row] = distribution[10];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[4])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[5]))
                                DataArray[row] = distribution[11];
                            else
                                DataArray[row] = 0;
                        }
                        else if ((GainTable_row + points_row_wdh) > (Min_l + height_number * RowLength[1])
                                    && (GainTable_row + points_row_wdh) <= (Min_l + height_number * RowLength[2]))
                        {
                            // Third row band, which uses distribution[12] to [17].
                            if ((GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[0]))
                                DataArray[row] = distribution[12];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[0])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[1]))
                                DataArray[row] = distribution[13];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[1])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[2]))
                                DataArray[row] = distribution[14];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[2])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[3]))
                                DataArray[row] = distribution[15];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[3])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[4]))
                                DataArray[row] = distribution[16];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[4])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[5]))
                                DataArray[row] = distribution[17];
                            else
                                DataArray[row] = 0;
                        }
                        else if ((GainTable_row + points_row_wdh) > (Min_l + height_number * RowLength[2])
                                    && (GainTable_row + points_row_wdh) <= (Min_l + height_number * RowLength[3]))
                        {
                            // Fourth row band, which uses distribution[18] to [23] and ends at the
                            // full region height.
                            if ((GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[0]))
                                DataArray[row] = distribution[18];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[0])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[1]))
                                DataArray[row] = distribution[19];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[1])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[2]))
                                DataArray[row] = distribution[20];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[2])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[3]))
                                DataArray[row] = distribution[21];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[3])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[4]))
                                DataArray[row] = distribution[22];
                            else if ((GainTable_column + points_col_wdh) > (line_offset_left + width_number * TableByRow_height_new[4])
                                                && (GainTable_column + points_col_wdh) <= (line_offset_left + width_number * TableByRow_height_new[5]))
                                DataArray[row] = distribution[23];
                            else
                                DataArray[row] = 0;
                        }
                        else
                        {
                            // Blocks below the last row edge get 0.
                            DataArray[row] = 0;
                        }

                    }

                    if (DataArray[row] == 255)
                        rowgain = 0;

                    // Moves to the next block to the right.
                    GainTable_column += point_x_intval;


                    rowgain = 0;

                    insertcolumn++;
                    if (insertcolumn >= 128)
                    {
                        insertcolumn = 0;
                        GainTable_column = 0;
                        // Drops to the next block row. Block n therefore starts at column (n %
                        // 128) * 8 and row (n / 128) * 8, so block 130 starts at column 16, row 8.
                        GainTable_row += point_y_intval;
                    }
                }


            }
            else
            {
                // Model 12 uses 16 gains as four row bands of four column bands each, read as
                // distribution_new[row band * 4 + column band]. LaserType also sets
                // motor_distance.
                if (LaserType == 0)
                {
                    distribution_new = new byte[] { 
                        0x3c, 0x0f, 0x0f, 0x3c, 0x23,
                        0x14, 0x14, 0x23, 0x2d, 0x23,
                        0x32, 0x3c, 0x37, 0x28, 0x37, 
                        0x41, 
                    };

                    motor_distance = 1.15f;
                }
                else
                {
                    distribution_new = new byte[] { 
                        0x14,0x0f,0x14,0x19,
                        0x19,0x14,0x1e,0x23,
                        0x32,0x2d,0x32,0x46,
                        0x5f,0x4b,0x50,0x64
                    };

                    motor_distance = 1.50f;
                }


                // The vertical range comes from raw MaskBuffer Y values in sixteenth-pixel units.
                // Min_l is the smaller of points 0 and 1, and Max_l the larger of points 2 and 3.
                // Mode 0 also raises the top by 36 pixels and clamps it at 0.
                if (CMOSProjectorMode == 0)
                {
                    if (MaskBuffer[0].Y < MaskBuffer[1].Y)
                        Min_l = MaskBuffer[0].Y / 16 - 36;
                    else
                        Min_l = MaskBuffer[1].Y / 16 - 36;
                    if (MaskBuffer[2].Y > MaskBuffer[3].Y)
                        Max_l = MaskBuffer[2].Y / 16;
                    else
                        Max_l = MaskBuffer[3].Y / 16;
                    if (Min_l <= 0)
                        Min_l = 0;
                }
                else
                {
                    if (MaskBuffer[0].Y < MaskBuffer[1].Y)
                        Min_l = MaskBuffer[0].Y / 16;
                    else
                        Min_l = MaskBuffer[1].Y / 16;
                    if (MaskBuffer[2].Y > MaskBuffer[3].Y)
                        Max_l = MaskBuffer[2].Y / 16;
                    else
                        Max_l = MaskBuffer[3].Y / 16;
                }


                // Math.Abs keeps the height positive even if Max_l ends up above Min_l.
                Max_r = Math.Abs(Max_l - Min_l);


                // Row band edges sit at Min_l + region_width * 1.75, 2.75, 3.75 and 4. With Min_l
                // 40 and Max_l 440, region_width is 100 and the edges are rows 215, 315, 415 and
                // 440.
                region_width = Max_r / 4;

                // Walks a 64x128 grid of 8-pixel cells and tests each cell's top-left pixel, so
                // NewRegionGain must be at least 64 by 128.
                for (row = 0; row < 64; row++)
                {
                    for (column = 0; column < 128; column++)
                    {
                        // Cells outside the row range get 0. A cell inside the range that misses
                        // every band keeps whatever NewRegionGain held before. An example is a row
                        // between Min_l + region_width * 4 and Max_l left over when the quarter
                        // was truncated.
                        if (row * 8 >= Min_l && row * 8 <= Max_l && column * 8 >= middle_l && column * 8 <= GainTable_ColLength)
                        {
                            if (row * 8 < (Min_l + (region_width * 1.75)))
                            {
                                // Column bands run from 0 to 256 * motor_distance, then to 512, to
                                // 640 and to 1024 pixels.
                                if (column * 8 < (offset * motor_distance))
                                    NewRegionGain[row, column] = distribution_new[0];
                                else if (column * 8 >= (offset * motor_distance) && column * 8 < (offset * 2))
                                    NewRegionGain[row, column] = distribution_new[1];
                                else if (column * 8 >= (offset * 2) && column * 8 < (offset * 2.5))
                                    NewRegionGain[row, column] = distribution_new[2];
                                else if (column * 8 >= (offset * 2.5) && column * 8 < (offset * 4))
                                    NewRegionGain[row, column] = distribution_new[3];
                            }
                            else if (row * 8 >= (Min_l + (region_width * 1.75))
                                 && row * 8 < (Min_l + (region_width * 2.75)))
                            {
                                if (column * 8 < (offset * motor_distance))
                                    NewRegionGain[row, column] = distribution_new[4];
                                else if (column * 8 >= (offset * motor_distance) && column * 8 < (offset * 2))
                                    NewRegionGain[row, column] = distribution_new[5];
                                else if (column * 8 >= (offset * 2) && column * 8 < (offset * 2.5))
                                    NewRegionGain[row, column] = distribution_new[6];
                                else if (column * 8 >= (offset * 2.5) && column * 8 < (offset * 4))
                                    NewRegionGain[row, column] = distribution_new[7];
                            }
                            else if (row * 8 >= (Min_l + (region_width * 2.75))
                                && row * 8 < (Min_l + (region_width * 3.75)))
                            {
                                if (column * 8 < (offset * motor_distance))
                                    NewRegionGain[row, column] = distribution_new[8];
                                else if (column * 8 >= (offset * motor_distance) && column * 8 < (offset * 2))
                                    NewRegionGain[row, column] = distribution_new[9];
                                else if (column * 8 >= (offset * 2) && column * 8 < (offset * 2.5))
                                    NewRegionGain[row, column] = distribution_new[10];
                                else if (column * 8 >= (offset * 2.5) && column * 8 < (offset * 4))
                                    NewRegionGain[row, column] = distribution_new[11];
                            }
                            else if (row * 8 >= (Min_l + (region_width * 3.75))
                                && row * 8 <= (Min_l + (region_width * 4)))
                            {
                                if (column * 8 < (offset * motor_distance))
                                    NewRegionGain[row, column] = distribution_new[12];
                                else if (column * 8 >= (offset * motor_distance) && column * 8 < (offset * 2))
                                    NewRegionGain[row, column] = distribution_new[13];
                                else if (column * 8 >= (offset * 2) && column * 8 < (offset * 2.5))
                                    NewRegionGain[row, column] = distribution_new[14];
                                else if (column * 8 >= (offset * 2.5) && column * 8 < (offset * 4))
                                    NewRegionGain[row, column] = distribution_new[15];
                            }
                        }
                        else
                        {
                            NewRegionGain[row, column] = 0;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Corrects the outline points into pixels and fills a polygon with them. Each 8-pixel cell
        /// of a 60x80 grid inside the polygon gets a gain that rises with its distance from one
        /// outline point; cells outside get 0.
        /// </summary>
        private void SetManualGainTable()
        {
            System.Drawing.Drawing2D.GraphicsPath lightArea = new System.Drawing.Drawing2D.GraphicsPath();          
            for (int i = 0; i < GainMaskBuffer.Length; i++)
            {
                float xx=0.0f,yy=0.0f;
                int horizontalcorrd = 10;

                // Unlike SetManualGainTable_New, the frame width is 10240 for SPType 15 and 20480
                // otherwise. The result is divided by 16 here, so GainMaskBuffer holds whole
                // pixels.
                if (SPType == 15)
                    DistortionCorrection(10240, 7680, 0, 0, MaskBuffer[i].X, MaskBuffer[i].Y, -horizontalcorrd, ref xx, ref yy);
                else
                    DistortionCorrection(20480, 7680, 0, 0, MaskBuffer[i].X, MaskBuffer[i].Y, -horizontalcorrd, ref xx, ref yy);

                GainMaskBuffer[i].X =(int)(xx/16);
                GainMaskBuffer[i].Y = (int)(yy/16);
            }
            // The polygon joins GainMaskBuffer in array order, so the point order defines the
            // outline.
            lightArea.AddPolygon(GainMaskBuffer);

            // 60 rows by 80 columns of 8 pixels cover 480 by 640 pixels. Each cell is tested at
            // its top-left pixel (j * 8, i * 8).
            for (int i = 0; i < 60; i++)
            {
                for (int j = 0; j < 80; j++)
                {
                    if (checkPointInArea(ref lightArea, j * 8, i * 8))
                    {
                        //计算距图形中心的距离
                        int radius;

                        int middleradius = 220;
                        // Mode 0 measures the radius from outline point 5; other modes measure
                        // from point 1.
                        if (CMOSProjectorMode == 0)
                        {
                            radius = (int)(Math.Sqrt(Math.Pow(((float)j * 8 - GainMaskBuffer[5].X), 2) + Math.Pow(((float)i * 8 - GainMaskBuffer[5].Y), 2)));
                        }
                        else
                        {
                            radius = (int)(Math.Sqrt(Math.Pow(((float)j * 8 - GainMaskBuffer[1].X), 2) + Math.Pow(((float)i * 8 - GainMaskBuffer[1].Y), 2)));
                        }

                        // A radius of 220 or more gives GainMax, 50 or less gives GainMin, and in
                        // between the gain ramps linearly. For GainMin 20, GainMax 100 and radius
                        // 135: 80 * 85 / 170 + 20 = 60.
                        if (radius >= middleradius)
                            NewRegionGain[i, j] = (byte)GainMax;
                        else if (radius < middleradius && radius > 50)
                        {
                            NewRegionGain[i, j] = (byte)((float)(GainMax - GainMin) * (float)(radius - 50) / (middleradius - 50) + GainMin);
                        }
                        else
                            NewRegionGain[i, j] = (byte)GainMin;
                    }
                    else
                    {
                        NewRegionGain[i, j] = 0;
                    }
                }
            }
            // The path is local to this call, and disposing it releases its GDI+ resources.
            lightArea.Dispose();
        }
        /// <summary>
        /// Returns whether the point lies in the path's filled interior under the path's fill mode,
        /// which is Alternate for a new GraphicsPath.
        /// </summary>
        public bool checkPointInArea(ref System.Drawing.Drawing2D.GraphicsPath Mypath, int xpoint, int ypoint)
        {
            System.Drawing.Point p = new System.Drawing.Point(); 
            p.X = xpoint; 
            p.Y = ypoint;

            if (Mypath.IsVisible(p))
                return true;
            return false;
        }
        #endregion

        private void tabControl2_Click(object sender, EventArgs e)
        {
            // Get9Point runs first, so the repaint of pictureBoxCalibration sees its result.
            Get9Point();
            pictureBoxCalibration.Refresh();
             
        }

        private void pictureBoxSource_Click(object sender, EventArgs e)
        {
            // Does nothing unless a device is connected.
            if (b_IsDeviceOn)
            {
                // The Worker sends the video source query to a fixed device path on its own
                // thread.
                Worker worker = new Worker("hid#vid_0451&pid_4421&mi_00", (byte)HIDCommand.Get_VideoSource);
                Thread readerThread = new Thread(new ThreadStart(worker.DoSetSourceWork));
                readerThread.Start();

                //While thread to start Please don't remove this while, its main mechanism!
                while (!readerThread.IsAlive) ;

                // The UI thread polls the worker with 1 ms sleeps until it reports 0xFF or
                // CmdTimeout polls pass, so the form stays blocked for at least about CmdTimeout
                // milliseconds on a timeout. A timeout calls RequestStop, and whatever
                // RequestValue holds is still shown.
                byte ProcessStatus = 0;
                int timeout = 0;
                while (ProcessStatus != 0xFF)
                {
                    ProcessStatus = worker.RequestWait();
                    Thread.Sleep(1);
                    timeout++;
                    if (timeout > CmdTimeout)//ForCmdWaiting
                    {
                        worker.RequestStop();
                        break;
                    }
                }
                textBoxMSG.Text = "Source >> " + worker.RequestValue().ToString();
                // The reader thread is aborted once the result has been read, whether or not it
                // finished.
                readerThread.Abort();
            }
        }

        private void timerdelaytrigger_Tick(object sender, EventArgs e)
        {
            // One-shot: clears Triggerflag when the delay started in touchdelaytimer2_Tick ends.
            // That handler does not replay the chime while this timer is enabled.
            timerdelaytrigger.Stop();
            Triggerflag = false;
        }

        private void ThresholdtrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (b_IsDeviceOn)
            {
                // The trackbar position indexes SMMode and THMode, so both arrays need an entry
                // for every trackbar value. The saved sensitivity is one-based, so position 0
                // stores 1.
                numericUpDownSM.Value = SMMode[ThresholdtrackBar.Value];
                numeric_TH.Value = THMode[ThresholdtrackBar.Value];
                labelSensitivity.Text = (ThresholdtrackBar.Value + 1).ToString();
                HIDSP15.Properties.Settings.Default.Sensitivity = ThresholdtrackBar.Value + 1;
                HIDSP15.Properties.Settings.Default.Save();

                // Re-applies the current pen mode so the new values take effect.
                SwitchPenTouchMode(PenMode, false);
            }
        }

        private void timerSTrigger_Tick(object sender, EventArgs e)
        {
            // Stops itself first so it fires once per debounce period, then does the same work as
            // ThresholdtrackBar_MouseUp.
            timerSTrigger.Stop();
            if (b_IsDeviceOn)
            {
                numericUpDownSM.Value = SMMode[ThresholdtrackBar.Value];
                numeric_TH.Value = THMode[ThresholdtrackBar.Value];
                labelSensitivity.Text = (ThresholdtrackBar.Value + 1).ToString();
                HIDSP15.Properties.Settings.Default.Sensitivity = ThresholdtrackBar.Value + 1;
                HIDSP15.Properties.Settings.Default.Save();

                SwitchPenTouchMode(PenMode, false);
            }
        }

        /// <summary>
        /// Each scroll event restarts the timer, so timerSTrigger_Tick applies the value only after
        /// scrolling has settled.
        /// </summary>
        private void ThresholdtrackBar_Scroll(object sender, EventArgs e)
        {
            // Setting Enabled starts the timer. If it is already running, Stop followed by Start
            // restarts the full countdown.
            if (timerSTrigger.Enabled == false)
            {
                timerSTrigger.Enabled = true;
                timerSTrigger.Start();
            }
            else
            { timerSTrigger.Stop(); timerSTrigger.Start(); }
        }

        private void touchdelaytimer_Tick(object sender, EventArgs e)
        {
            // One-shot. It hands over to touchdelaytimer2 and sets DoCheckit, unless
            // touchdelaytimer2 is already counting; in that case the running timer is left alone.
            touchdelaytimer.Enabled = false;
            if (!touchdelaytimer2.Enabled)
            {
                touchdelaytimer2.Enabled = true;
                DoCheckit = true;
            }
        }

        private void Filtertimer_Tick(object sender, EventArgs e)
        {
            // One-shot, disabled before any work so it does not tick again.
            Filtertimer.Enabled = false;

            try
            {
                // Acts only in mode 0: it restores the target image while calibrating and clears
                // Triggerflag.
                if (MaskOrCalibration == 0)
                {
                    if (IntoCalibration)
                        CalibrationForm.target.Image = bmpUP;

                    Triggerflag = false;
                }
            }
            catch (Exception)
            {

                // Any exception also resets the sample count and pen count along with the flag, so
                // the next touch starts fresh.
                pointindex = 0;
                calibrationPencount = 0;
                Triggerflag = false;
            }

        }
        private void labelTitle_Click(object sender, EventArgs e)
        {

        }

        #region Timers
        private void StartKiller3(int mseconds)
        {
            // Each StartKiller variant creates a new timer and stores it in _TimersTimer.
            // Timer_Tick stops only the timer that fired, so every timer created here ticks once
            // and closes the progress box.
            _TimersTimer = new System.Windows.Forms.Timer();
            _TimersTimer.Interval = mseconds;
            _TimersTimer.Tick += new EventHandler(Timer_Tick);
            _TimersTimer.Start(); 
        }
        private void StartKiller()
        {
            // Same as StartKiller3 with a fixed 2000 ms delay.
            _TimersTimer = new System.Windows.Forms.Timer();
            _TimersTimer.Interval = 2000;
            _TimersTimer.Tick += new EventHandler(Timer_Tick);
            _TimersTimer.Start();
        }

        private void StartKiller2()
        {
            // Same as StartKiller3 with a fixed 800 ms delay.
            _TimersTimer = new System.Windows.Forms.Timer();
            _TimersTimer.Interval = 800;
            _TimersTimer.Tick += new EventHandler(Timer_Tick);
            _TimersTimer.Start();
        }        

        private void RedoTimer_Tick(object sender, EventArgs e)
        {
            // One-shot that unchecks checkBoxDriver.
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)sender;
            timer.Stop();
            checkBoxDriver.Checked = false;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {            
            // Closes the box first, then stops the sender so only the timer that fired is
            // affected.
            KillMessageBox();
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)sender;
            timer.Stop();            
        }        

        private void TimerUI_Tick(object sender, EventArgs e)
        {
            // Stops itself first so the connection sequence runs once per start.
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)sender;
            timer.Stop();
            // After ImagePhotoMode(true) it waits CmdTimeout * 5 ms on the UI thread before trying
            // the UVC connection.
            ImagePhotoMode(true);
            Thread.Sleep(CmdTimeout * 5);
            if (UVCConnect())
            {
                // Enters calibration mode and asks another program's window, found by either of
                // two fixed titles, to do the same. SendMessage waits until that window handles
                // the message, and if neither window exists the step is skipped. AutoCalibration
                // runs either way.
                MaskOrCalibration = (byte)MODE_BTN.Mode_CAL;
                IntPtr ipHidDesktopWnd = Win32Api.FindWindow(null, "LightPenIII");
                if (ipHidDesktopWnd != IntPtr.Zero)
                {
                    Win32Api.SendMessage(ipHidDesktopWnd, (uint)Win32Api.ModeBtnShortcutKeyMessageID.ModeBtnShortcutKeyMessageID_CALIBRATION, (IntPtr)0, (IntPtr)0);
                }
                else
                {
                    ipHidDesktopWnd = Win32Api.FindWindow(null, "LightPen Plus");
                    if (ipHidDesktopWnd != IntPtr.Zero)
                    {
                        Win32Api.SendMessage(ipHidDesktopWnd, (uint)Win32Api.ModeBtnShortcutKeyMessageID.ModeBtnShortcutKeyMessageID_CALIBRATION, (IntPtr)0, (IntPtr)0);
                    }
                }
                AutoCalibration();
            }
            else
            {
                // The first connection failed: disconnect, wait again and retry once. A second
                // failure shows the UVC error box instead of calibrating.
                disconnectButton_Click(null, null);
                Thread.Sleep(CmdTimeout * 5);
                if (UVCConnect())
                {
                    MaskOrCalibration = (byte)MODE_BTN.Mode_CAL;
                    IntPtr ipHidDesktopWnd = Win32Api.FindWindow(null, "LightPenIII");
                    if (ipHidDesktopWnd != IntPtr.Zero)
                    {
                        Win32Api.SendMessage(ipHidDesktopWnd, (uint)Win32Api.ModeBtnShortcutKeyMessageID.ModeBtnShortcutKeyMessageID_CALIBRATION, (IntPtr)0, (IntPtr)0);
                    }
                    else
                    {
                        ipHidDesktopWnd = Win32Api.FindWindow(null, "LightPen Plus");
                        if (ipHidDesktopWnd != IntPtr.Zero)
                        {
                            Win32Api.SendMessage(ipHidDesktopWnd, (uint)Win32Api.ModeBtnShortcutKeyMessageID.ModeBtnShortcutKeyMessageID_CALIBRATION, (IntPtr)0, (IntPtr)0);
                        }
                    }
                    AutoCalibration();
                }
                else
                {
                    UserResetBoxFail("Info.", Msg_UVCERROR, OKStr, CancelStr, false, Language);
                }
            }
        }

        private void KillMessageBox()
        {
            // Finds the progress box by the title that buttonStart_Click_1 gives it and posts
            // WM_CLOSE (0x0010). PostMessage queues the close and returns without waiting. If no
            // such window exists, nothing happens.
            IntPtr ptr = Win32Api.FindWindow(null, "Anto Info.");

            if (ptr != IntPtr.Zero)
            {
                int WM_CLOSE = 0x0010;
                Win32Api.PostMessage(ptr, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }
        #endregion

        #region  Main  Auto/Manual caibration
        private void buttonStart_Click_1(object sender, EventArgs e)
        {
            // Ignored without a connected device.
            if (b_IsDeviceOn)
            {
                if (radioButtonAuto.Checked)
                {
                    // Auto path: TimerUI_Tick starts connection and calibration after 1000 ms,
                    // while StartKiller3 closes the progress box at 800 ms, before connecting
                    // begins. Controls stay disabled meanwhile.
                    _TimersTimerUI = new System.Windows.Forms.Timer();
                    _TimersTimerUI.Interval = 1000;
                    _TimersTimerUI.Tick += new EventHandler(TimerUI_Tick);
                    _TimersTimerUI.Start();
                    MaskOrCalibration = (byte)MODE_BTN.Mode_CAL;
                    StartKiller3(800);
                    EnableFunction(false);
                    UserProcessBoxOK("Anto Info.", ProcessStr, OKStr, CancelStr, false, Language, EDIGeneric);
                }
                else
                {
                    // Manual path: driver mode off and mask on, then the model's mask reduction,
                    // then ManualCalibration.
                    checkBoxDriver.Checked = false;
                    if (PenMode == 0)
                    {
                        checkBoxMask.Checked = true;
                    }
                    else
                    {
                        checkBoxMask.Checked = true;
                    }

                    // SPType 15 uses its own mask reduction; every other type uses the SP12 one.
                    if (SPType == 15)
                    {
                        ManualCalibrationReduceMaskSP15();
                    }
                    else
                    {
                        ManualCalibrationReduceMaskSP12();
                    }
                    ManualCalibration();                    
                }
            }
        }
        #endregion

        private void radioButtonAuto_Click(object sender, EventArgs e)
        {
            // AutoSetting is true exactly when Auto is selected.
            HIDSP15.Properties.Settings.Default.AutoSetting = (radioButtonAuto.Checked ? true : false);
            HIDSP15.Properties.Settings.Default.Save();
        }

        private void radioButtonManual_Click(object sender, EventArgs e)
        {
            // Keeps the same meaning as the Auto handler: selecting Manual stores false.
            HIDSP15.Properties.Settings.Default.AutoSetting = (radioButtonManual.Checked ? false : true);
            HIDSP15.Properties.Settings.Default.Save();
        }

        #region To Change Multi-Graphcs modes              
        /// <summary>
        /// Display targets, each mapped below to a displayswitch argument.
        /// </summary>
        public enum DisplayMode
        {
            External,
            Internal,
            Duplicate,
            Extend
        }

        private void SetDisplayMode(DisplayMode mode)
        {
            // Runs only for OS codes above 61 in GetOS terms, that is versions after 6.1;
            // otherwise nothing happens.
            if (OSVersionNum > 61)
            {
                // The switch goes through a batch file in the temp folder, overwritten on each
                // call and opened through explorer.exe.
                string path = System.IO.Path.GetTempPath() + "SwitchDP.bat";
                string para = "external";
                System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false);

                switch (mode)
                {
                    case DisplayMode.External:
                        para = "/external";
                        break;
                    case DisplayMode.Internal:
                        para = "/internal";
                        break;
                    case DisplayMode.Extend:
                        para = "/extend";
                        break;
                    case DisplayMode.Duplicate:
                        para = "/clone";
                        break;
                }

                string cmdline = "start \"%windir%\\system32\" displayswitch.exe " + para;
                sw.WriteLine(cmdline);
                sw.Flush();
                sw.Close();
                sw.Dispose();
                sw = null;

                Process proc = new Process();
                proc.StartInfo.FileName = "explorer.exe";
                proc.StartInfo.Arguments = path;

                proc.Start();

                // Waits 3 s on the UI thread for the switch. Only External mode then sets a
                // resolution: 1920x1080 when HD, otherwise 1280x800, both at 60 Hz.
                Thread.Sleep(3000);

                if (mode == DisplayMode.External)
                {
                    if (HD)
                    {
                        change(1920, 1080, 60);
                    }
                    else
                    {
                        change(1280, 800, 60);
                    }
                }
            }
        }

        private void change(int intWidth, int intHeight, int intFrequency)
        {
            DEVMODE dm = new DEVMODE();
            // dmSize must hold the structure size for the API to read it. dmFields marks the only
            // fields to apply, so the other DEVMODE fields are ignored.
            dm.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
            dm.dmPelsWidth = intWidth;
            dm.dmPelsHeight = intHeight;
            dm.dmDisplayFrequency = intFrequency;
            dm.dmFields = DEVMODE.DM_PELSWIDTH | DEVMODE.DM_PELSHEIGHT | DEVMODE.DM_DISPLAYFREQUENCY;
            ChangeDisplaySettings(ref dm, 0x40000001);

        }
        #endregion
        private static string GetOS()
        {
            // Codes are major * 10 + minor as strings, so 6.1 gives "61" and 10.0 gives "100". Any
            // version not listed gives "0".
            System.Version os = System.Environment.OSVersion.Version;
            // Mono on Linux gives the kernel's version here; read it as the Windows 10 the program runs on.
            if (System.Environment.OSVersion.Platform != PlatformID.Win32NT) return "100";

            if (os.Major == 5 && os.Minor == 0) return "50";
            else if (os.Major == 5 && os.Minor == 1) return "51";
            else if (os.Major == 5 && os.Minor == 2) return "52";
            else if (os.Major == 6 && os.Minor == 0) return "60";
            else if (os.Major == 6 && os.Minor == 1) return "61";
            else if (os.Major == 6 && os.Minor == 2) return "62";
            else if (os.Major == 6 && os.Minor == 3) return "63";
            else if (os.Major == 10 && os.Minor == 0) return "100";
            else return "0";
            /*
            根据Microsoft 的说明， 系统识别的对比如下：

            OS Series         Major Minor Other    
            Windows 10       10    0    <workstation>
            Windows Server 2016  10    0    Not <workstation>
            Windows 8.1       6    3    <workstation>
            Windows Server 2012 R2  6    3    Not <workstation>
            Windows 8        6    2    <workstation>
            Windows Server 2012  6    2    Not <workstation>
            Windows 7        6    1    <workstation>
            Windows Server 2008 R2  6    1    Not <workstation>
            Windows Server 2008   6    0    Not <workstation>
            Windows Vista    6    0    <workstation>
            Windows Server 2003 R2  5    2    Not <workstation>
            Windows Server 2003  5    2    Not <workstation>
            Windows XP       5    1    <workstation>
            Windows 2000       5    0
             * */
        }

        private void labelManual_Click(object sender, EventArgs e)
        {

        }

        private void checkBoxHook_CheckedChanged(object sender, EventArgs e)
        {
            // MouseorPoint follows the checkbox and is passed to the worker below.
            if (checkBoxHook.Checked)
            {                
                MouseorPoint = true;
                
            }
            else
            {
                MouseorPoint = false;
            }

            // Runs only when a device entry is listed. It selects the first entry, opens its HID
            // handle for shared read and write, then runs DoDriverModeWork with the lens, driver,
            // SM and MouseorPoint settings.
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ, Win32Api.FILE_SHARE_WRITE | Win32Api.FILE_SHARE_READ, false, false, 1);

                Worker worker = new Worker(OpenHIDHandle, checkBoxLens.Checked, checkBoxDriver.Checked, (byte)numericUpDownSM.Value, MouseorPoint);


                Thread readerThread = new Thread(new ThreadStart(worker.DoDriverModeWork));
                readerThread.Start();

                //While thread to start Please don't remove this while, its main mechanism!
                while (!readerThread.IsAlive) ;

                // Same polling as pictureBoxSource_Click: 1 ms sleeps for up to CmdTimeout polls,
                // with RequestStop on a timeout.
                byte ProcessStatus = 0;
                int timeout = 0;
                while (ProcessStatus != 0xFF)
                {
                    ProcessStatus = worker.RequestWait();
                    Thread.Sleep(1);
                    timeout++;
                    if (timeout > CmdTimeout)//ForCmdWaiting
                    {
                        worker.RequestStop();
                        break;
                    }
                }
                // Reads the smoothing and faucet values back from the worker after the wait; only
                // the smoothing value and RequestValue2 are shown.
                byte m_faucet = 0, m_smooth = 0;
                worker.RequestSetValue(ref m_smooth, ref m_faucet);
                textBoxMSG.Text = "Driver Free >> :" + worker.RequestValue2().ToString() + "  , Smooth :" + m_smooth.ToString();

                // The reader thread is aborted after the values are read, finished or not.
                readerThread.Abort();
            }
        }

        private void touchdelaytimer2_Tick(object sender, EventArgs e)
        {
            touchdelaytimer2.Enabled = false;
            // Runs only after touchdelaytimer_Tick has set DoCheckit.
            if (DoCheckit)
            {
                // Takes the sample two thirds of the way into the points collected for this touch:
                // 9 points use NewPoint[6], and 0 points use NewPoint[0].
                int sampleIndex = (int)(pointindex * 2.0f / 3.0f);
                calibrationstateNew(NewPoint[sampleIndex]);
                // Resets both counters so the next touch starts a new sample run.
                pointindex = 0;
                calibrationPencount = 0;

                // The chime plays only while timerdelaytrigger is idle, and enabling it starts the
                // delay that timerdelaytrigger_Tick ends, so touches inside that delay stay
                // silent. SoundPlayer.Play returns at once and plays on another thread.
                if (timerdelaytrigger.Enabled == false)
                {
                    timerdelaytrigger.Enabled = true;
                    SoundPlayer Soundplayer = new SoundPlayer("c:\\Windows\\Media\\chimes.wav");
                    Soundplayer.Play();
                }
                // Restores the target image while calibrationState is above zero.
                if (calibrationState > 0)
                    CalibrationForm.target.Image = bmpUP;
            }
        }

        private void touchdelaytimerUP_Tick(object sender, EventArgs e)
        {
            // One-shot. Outside calibration mode it restores the target image, and in every mode
            // it clears the collected points and pen count.
            touchdelaytimerUP.Enabled = false;
            if (MaskOrCalibration != (byte)MODE_BTN.Mode_CAL)
            {
                CalibrationForm.target.Image = bmpUP;
            }
            pointindex = 0;
            calibrationPencount = 0;
        }
    }
}
