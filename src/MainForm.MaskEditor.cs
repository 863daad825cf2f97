/*
 * Implements the mask editor shown in installationDialg. The user places four or eight corner
 * points over a live camera preview, either by clicking on it or by picking a point with the P
 * buttons or number keys. The mouse-down handler hit-tests the handles, checks that the click lies
 * in the area allowed for the selected corner, and stores the point in MaskBuffer in a ×16 scaled
 * space. The paint handler scales the points back, draws the outline and handles, and refreshes
 * MaskBufferDraw, which the next hit test reads. Load selects point 1 before it enables the
 * preview, a timer feeds camera frames, and Cancel undoes the setup in a fixed order and resets
 * MaskOrCalibration so later clicks are ignored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Management;
using AForge.Video;
using AForge.Video.DirectShow;

namespace HIDSP15
{
	// Summary description for MainForm.
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region System.Windows.Forms.Form    event method
        /// <summary>
        /// Moves the selected mask point to the clicked position. The shared state is
        /// ManualMaskPointIndex, which is 1-based and set by the buttonPn_Click handlers, plus
        /// Passflag, MaskBuffer and MaskBufferDraw. Clicking on a handle first selects that handle,
        /// and then the same click moves it.
        /// </summary>
        private void picturePreviewBox_MouseDown(object sender, MouseEventArgs e)
		{
            // rate scales Y and rate2 scales X for four-point types. Both must equal the values in
            // picturePreviewBox_Paint, or a stored point will not map back to where it was
            // clicked.
            float rate = 0.75f;
            float rate2 = 0.5f;
			// Only left clicks count, and only while MaskOrCalibration is 1. buttonICancel_Click
			// sets it to 0, so clicks after that do nothing.
			if (e.Button == MouseButtons.Left && MaskOrCalibration == 1)
			{
				float ScreenRate = 0;
				// ScreenRate is 0.7 when either screen dimension is at or below 800×600, and 1
				// otherwise. Paint uses the same test, and the two must agree for points to map
				// back to the same pixels.
				if ((Screen.PrimaryScreen.Bounds.Width <= 800) || (Screen.PrimaryScreen.Bounds.Height <= 600))
				{
					ScreenRate = 0.7f;
				}
				else
				{
					ScreenRate = 1;
				}
				// UpdateMask is raised on every accepted left click, even when the area check
				// below rejects the new position.
				UpdateMask = true;
				// Keeps the selected point's value from before this click. ManualMaskPointIndex
				// must be at least 1 or this index is -1, which is why Load calls buttonP1_Click
				// first.
				MaskBufferTemp = MaskBuffer[ManualMaskPointIndex - 1];
                // Hit-tests the handle centres recorded by the last paint: 4 handles when SPType
                // is 12, otherwise 8. Squared distances avoid a square root. For example, with
                // CircleRadius 10, a click at (103,104) near a handle at (100,100) gives 9+16=25,
                // which is at most 100, so it hits. The handles are drawn with diameter
                // CircleRadius, so the hit zone reaches twice the drawn radius.
                for (int i = 0; i < (SPType == 12 ? 4 : 8); i++)  //SP15
                {
                    if ((Math.Pow((double)(e.X - MaskBufferDraw[i].X), 2) + Math.Pow((double)(e.Y - MaskBufferDraw[i].Y), 2)) <= (CircleRadius * CircleRadius))
                    {
                        // Goes through the button handlers so the button images, the preview badge
                        // and ManualMaskPointIndex all change together. The rest of this method
                        // then moves the newly selected point.
                        switch (i)
                        {
                            case 0:
                                this.buttonP1_Click(sender, e);
                                break;
                            case 1:
                                this.buttonP2_Click(sender, e);
                                break;
                            case 2:
                                this.buttonP3_Click(sender, e);
                                break;
                            case 3:
                                this.buttonP4_Click(sender, e);
                                break;
                            case 4:
                                this.buttonP5_Click(sender, e);
                                break;
                            case 5:
                                this.buttonP6_Click(sender, e);
                                break;
                            case 6:
                                this.buttonP7_Click(sender, e);
                                break;
                            case 7:
                                this.buttonP8_Click(sender, e);
                                break;
                        }
                        // Stops at the first hit, so when handles overlap the lower-numbered point
                        // wins.
                        break;
                    }
                }    
				
				// Without KitModel, the click must fall in a region of the preview that depends on
				// the selected index. Passflag records the result; Paint uses it to pick a green
				// or red outline, and for SPType 15 it also decides whether the point is stored.
				if (!KitModel)
				{
                    // CMOSProjectorMode 0 and any non-zero value pick different eight-point
                    // layouts for SPType 15. For other types both branches apply the same four
                    // quadrants.
                    if (CMOSProjectorMode == 0)
                    {
                        // Eight-point layout in mode 0: points 1–3 run across the top half from
                        // left to right, 4 is in the right half, 5 is in the right middle band, 6
                        // is in the centre, 7 is in the left middle band, and 8 is in the left
                        // half. All bounds are strict and use integer halves and quarters, so a
                        // click exactly on a dividing line fails.
                        if (SPType == 15)
                        {
                            // An index with no matching branch leaves Passflag as it was from the
                            // previous click.
                            if (ManualMaskPointIndex == 1)
                            {
                                if ((e.X < (installationDialg.picturePreviewBox.Width / 2)) && (e.Y < (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 2)
                            {
                                // Point 2 must be in the middle half horizontally and in the top
                                // half. For a preview 640 wide, 160 < X < 480.
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 4)) && (e.X < (installationDialg.picturePreviewBox.Width * 3 / 4)) && (e.Y < (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 3)
                            {
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 2)) && (e.Y < (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 4)
                            {
                                // Point 4 is limited only horizontally; any Y in the right half
                                // passes.
                                if (e.X > (installationDialg.picturePreviewBox.Width / 2))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 5)
                            {
                                // The middle band spans height/4 to height*3/4. For a preview 480
                                // high, 120 < Y < 360.
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 2)) && (e.Y > (installationDialg.picturePreviewBox.Height / 4))
                                    && (e.Y < (installationDialg.picturePreviewBox.Height * 3 / 4)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 6)
                            {
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 4)) && (e.X < (installationDialg.picturePreviewBox.Width * 3 / 4)) &&
                                    (e.Y > (installationDialg.picturePreviewBox.Height / 4)) && (e.Y < (installationDialg.picturePreviewBox.Height * 3 / 4)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 7)
                            {
                                if ((e.X < (installationDialg.picturePreviewBox.Width / 2)) && (e.Y > (installationDialg.picturePreviewBox.Height / 4))
                                    && (e.Y < (installationDialg.picturePreviewBox.Height * 3 / 4)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 8)
                            {
                                // Point 8, like point 4, is checked only against the vertical
                                // centre line.
                                if (e.X < (installationDialg.picturePreviewBox.Width / 2))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                        }
                        else
                        {
                            // Four-point layout, clockwise from the top-left: 1 top-left, 2
                            // top-right, 3 bottom-right, 4 bottom-left. This is the same
                            // arrangement Load gives buttons P1–P4 when SPType is 12.
                            if (ManualMaskPointIndex == 1)
                            {
                                if ((e.X < (installationDialg.picturePreviewBox.Width / 2)) && (e.Y < (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 2)
                            {
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 2)) && (e.Y < (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 3)
                            {
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 2)) && (e.Y > (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 4)
                            {
                                if ((e.X < (installationDialg.picturePreviewBox.Width / 2)) && (e.Y > (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Eight-point layout for a non-zero CMOSProjectorMode: points 1–3 run
                        // across the middle band from left to right, 4 is in the right half, 5–7
                        // run across the bottom half from right to left, and 8 is in the left
                        // half.
                        if (SPType == 15)
                        {
                            if (ManualMaskPointIndex == 1)
                            {
                                if ((e.X < (installationDialg.picturePreviewBox.Width / 2)) && (e.Y > (installationDialg.picturePreviewBox.Height / 4)) && (e.Y < (installationDialg.picturePreviewBox.Height * 3 / 4)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 2)
                            {
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 4)) && (e.X < (installationDialg.picturePreviewBox.Width * 3 / 4)) && (e.Y > (installationDialg.picturePreviewBox.Height / 4)) && (e.Y < (installationDialg.picturePreviewBox.Height * 3 / 4)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 3)
                            {
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 2)) && (e.Y > (installationDialg.picturePreviewBox.Height / 4)) && (e.Y < (installationDialg.picturePreviewBox.Height * 3 / 4)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 4)
                            {
                                if (e.X > (installationDialg.picturePreviewBox.Width / 2))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 5)
                            {
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 2)) && (e.Y > (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 6)
                            {
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 4)) && (e.X < (installationDialg.picturePreviewBox.Width * 3 / 4)) && (e.Y > (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 7)
                            {
                                if ((e.X < (installationDialg.picturePreviewBox.Width / 2)) && (e.Y > (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 8)
                            {
                                if (e.X < (installationDialg.picturePreviewBox.Width / 2))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                        }
                        else
                        {
                            // The four-point quadrants here are identical to those in the mode 0
                            // branch.
                            if (ManualMaskPointIndex == 1)
                            {
                                if ((e.X < (installationDialg.picturePreviewBox.Width / 2)) && (e.Y < (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 2)
                            {
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 2)) && (e.Y < (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 3)
                            {
                                if ((e.X > (installationDialg.picturePreviewBox.Width / 2)) && (e.Y > (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                            else if (ManualMaskPointIndex == 4)
                            {
                                if ((e.X < (installationDialg.picturePreviewBox.Width / 2)) && (e.Y > (installationDialg.picturePreviewBox.Height / 2)))
                                {
                                    Passflag = true;
                                }
                                else
                                {
                                    Passflag = false;
                                }
                            }
                        }
                    }
				}
				// Converts the click into MaskBuffer's scaled space by dividing out ScreenRate and
				// the axis factors and multiplying by 16.
				if (!KitModel)
				{
                    if (SPType == 15)
                    {
                        // A rejected SPType 15 click leaves the stored point where it was.
                        // Passflag is false, though, so the next paint draws the outline in red.
                        if (Passflag)
                        {
                            // e.X * 16 is integer arithmetic, and dividing by the float ScreenRate
                            // makes it fractional before the cast truncates it. For example, a
                            // click at (100,150) with ScreenRate 1 stores (1600, 3200); with
                            // ScreenRate 0.7 the X value is 2285.
                            MaskBuffer[ManualMaskPointIndex - 1].X = (int)(e.X * 16 / ScreenRate);  //SP15
                            MaskBuffer[ManualMaskPointIndex - 1].Y = (int)((double)e.Y / rate * 16 / ScreenRate);  //SP15
                        }
                    }
                    else
                    {
					    // For types other than 15, the point is stored whatever Passflag says. X
					    // is divided by rate2 and Y by rate, so a click at (100,150) with
					    // ScreenRate 1 stores (3200, 3200), which the SPType 12 paint maps back to
					    // (100,150).
					    MaskBuffer[ManualMaskPointIndex - 1].X = (int)((e.X / rate2 * 16) / ScreenRate);
					    MaskBuffer[ManualMaskPointIndex - 1].Y = (int)((double)e.Y / rate * 16 / ScreenRate);
                    }
				}
				else
				{
                    // In KitModel every click is accepted, so the outline stays green.
                    Passflag = true;
                    if (SPType == 15)
                    {
                        MaskBuffer[ManualMaskPointIndex - 1].X = (int)(e.X * 16 / ScreenRate);  //SP15
                        MaskBuffer[ManualMaskPointIndex - 1].Y = (int)((double)e.Y / rate * 16 / ScreenRate);  //SP15
                    }
                    else
                    {
                        MaskBuffer[ManualMaskPointIndex - 1].X = (int)((e.X / rate2 * 16) / ScreenRate);
                        MaskBuffer[ManualMaskPointIndex - 1].Y = (int)((double)e.Y / rate * 16 / ScreenRate);
                    }
				}
				// Repaints at once. This redraws the outline and updates MaskBufferDraw for the
				// next hit test.
				installationDialg.picturePreviewBox.Refresh();
			}
		}

        /// <summary>
        /// Draws the mask outline, one handle per point and a highlighted handle for the selected
        /// point. It also rebuilds MaskBufferDraw, which is the only source of handle positions for
        /// the hit test in picturePreviewBox_MouseDown.
        /// </summary>
        private void picturePreviewBox_Paint(object sender, PaintEventArgs e)
		{
            // penOuter marks the selected handle, penLine draws the other handles, and penShow and
            // penShow2 draw the outline in green or red. All are disposed at the end of the
            // method.
            Pen penOuter = new Pen(Color.FromArgb(146, 195, 0), 3.0f);
            Pen penLine = new Pen(Color.FromArgb(128, 128, 128), 3.0f);
            Font fontOuter = new System.Drawing.Font("Arial", 10);
            float rate = 0.75f;
            float rate2 = 0.5f;
            Graphics g = e.Graphics;
            Pen penShow = new Pen(Color.FromArgb(146, 195, 0), 2.0f);
            Pen penShow2 = new Pen(Color.FromArgb(255, 0, 0), 2.0f);
            float ScreenRate = 0;
            // Must match the ScreenRate test in the mouse-down handler so that points map back to
            // the pixels where they were clicked.
            if ((Screen.PrimaryScreen.Bounds.Width <= 800) || (Screen.PrimaryScreen.Bounds.Height <= 600))
            {
                ScreenRate = 0.7f;
            }
            else
            {
                ScreenRate = 1;
            }
            // Each repaint of the preview clears checkBoxDriver if it is checked.
            if (checkBoxDriver.Checked)
            {
                checkBoxDriver.Checked = false;
            }
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            if (SPType == 15)
            {
                // Reverses the mouse-down scaling. For example, (1600, 3200) becomes (1600/16,
                // 3200/16*0.75) = (100, 150). The int casts truncate, so with ScreenRate 0.7 the
                // stored 2285 maps to 99.97 and then 99, one pixel left of the click.
                for (int i = 0; i < 8; i++)
                {
                    MaskBufferDraw[i] = new Point((int)((double)MaskBuffer[i].X / 16 * ScreenRate), (int)((double)MaskBuffer[i].Y / 16 * rate * ScreenRate));
                }
                // Joins the eight points in index order and closes the shape from point 8 back to
                // point 1. The pen colour shows whether the last click passed the area check.
                if (Passflag)
                {
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[0].X / 16 * ScreenRate), (int)((double)MaskBuffer[0].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[1].X / 16 * ScreenRate), (int)((double)MaskBuffer[1].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[1].X / 16 * ScreenRate), (int)((double)MaskBuffer[1].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[2].X / 16 * ScreenRate), (int)((double)MaskBuffer[2].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[2].X / 16 * ScreenRate), (int)((double)MaskBuffer[2].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[3].X / 16 * ScreenRate), (int)((double)MaskBuffer[3].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[3].X / 16 * ScreenRate), (int)((double)MaskBuffer[3].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[4].X / 16 * ScreenRate), (int)((double)MaskBuffer[4].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[4].X / 16 * ScreenRate), (int)((double)MaskBuffer[4].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[5].X / 16 * ScreenRate), (int)((double)MaskBuffer[5].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[5].X / 16 * ScreenRate), (int)((double)MaskBuffer[5].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[6].X / 16 * ScreenRate), (int)((double)MaskBuffer[6].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[6].X / 16 * ScreenRate), (int)((double)MaskBuffer[6].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[7].X / 16 * ScreenRate), (int)((double)MaskBuffer[7].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[7].X / 16 * ScreenRate), (int)((double)MaskBuffer[7].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[0].X / 16 * ScreenRate), (int)((double)MaskBuffer[0].Y / 16 * rate * ScreenRate)));
                }
                else
                {
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[0].X / 16 * ScreenRate), (int)((double)MaskBuffer[0].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[1].X / 16 * ScreenRate), (int)((double)MaskBuffer[1].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[1].X / 16 * ScreenRate), (int)((double)MaskBuffer[1].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[2].X / 16 * ScreenRate), (int)((double)MaskBuffer[2].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[2].X / 16 * ScreenRate), (int)((double)MaskBuffer[2].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[3].X / 16 * ScreenRate), (int)((double)MaskBuffer[3].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[3].X / 16 * ScreenRate), (int)((double)MaskBuffer[3].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[4].X / 16 * ScreenRate), (int)((double)MaskBuffer[4].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[4].X / 16 * ScreenRate), (int)((double)MaskBuffer[4].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[5].X / 16 * ScreenRate), (int)((double)MaskBuffer[5].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[5].X / 16 * ScreenRate), (int)((double)MaskBuffer[5].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[6].X / 16 * ScreenRate), (int)((double)MaskBuffer[6].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[6].X / 16 * ScreenRate), (int)((double)MaskBuffer[6].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[7].X / 16 * ScreenRate), (int)((double)MaskBuffer[7].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[7].X / 16 * ScreenRate), (int)((double)MaskBuffer[7].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[0].X / 16 * ScreenRate), (int)((double)MaskBuffer[0].Y / 16 * rate * ScreenRate)));
                }
                // DrawEllipse takes a bounding box, so subtracting CircleRadius/2 centres a circle
                // of diameter CircleRadius on each point. Integer division shifts it by half a
                // pixel when CircleRadius is odd.
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[0].X / 16 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[0].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[1].X / 16 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[1].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[2].X / 16 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[2].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[3].X / 16 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[3].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[4].X / 16 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[4].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[5].X / 16 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[5].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[6].X / 16 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[6].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[7].X / 16 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[7].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                // Redraws the selected handle in green over its gray circle. This needs
                // ManualMaskPointIndex in 1–8, or the index falls outside MaskBuffer's first eight
                // entries.
                g.DrawEllipse(penOuter, (int)((double)MaskBuffer[ManualMaskPointIndex - 1].X / 16 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[ManualMaskPointIndex - 1].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
			}
			else if(SPType == 12)
			{
                // The four-point layout also scales X by rate2. For SPType values other than 15
                // and 12, nothing is drawn and MaskBufferDraw keeps its old positions.
                for (int i = 0; i < 4; i++)
                {
                    MaskBufferDraw[i] = new Point((int)((double)MaskBuffer[i].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[i].Y / 16 * rate * ScreenRate));
                }
                // Closes the quadrilateral from point 4 back to point 1, green when the last click
                // passed and red when it failed.
                if (Passflag)
                {
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[0].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[0].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[1].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[1].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[1].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[1].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[2].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[2].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[2].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[2].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[3].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[3].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow, new Point((int)((double)MaskBuffer[3].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[3].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[0].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[0].Y / 16 * rate * ScreenRate)));
                }
                else
                {
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[0].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[0].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[1].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[1].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[1].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[1].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[2].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[2].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[2].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[2].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[3].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[3].Y / 16 * rate * ScreenRate)));
                    e.Graphics.DrawLine(penShow2, new Point((int)((double)MaskBuffer[3].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[3].Y / 16 * rate * ScreenRate)), new Point((int)((double)MaskBuffer[0].X / 16 * rate2 * ScreenRate), (int)((double)MaskBuffer[0].Y / 16 * rate * ScreenRate)));
                }
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[0].X / 16 * rate2 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[0].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[1].X / 16 * rate2 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[1].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[2].X / 16 * rate2 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[2].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                g.DrawEllipse(penLine, (int)((double)MaskBuffer[3].X / 16 * rate2 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[3].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
                // Here ManualMaskPointIndex must be 1–4, which the hidden P5–P8 buttons and the
                // key filter keep for this type.
                g.DrawEllipse(penOuter, (int)((double)MaskBuffer[ManualMaskPointIndex - 1].X / 16 * rate2 * ScreenRate) - (CircleRadius / 2), (int)((double)MaskBuffer[ManualMaskPointIndex - 1].Y / 16 * rate * ScreenRate) - (CircleRadius / 2), CircleRadius, CircleRadius);
			}
            penOuter.Dispose();
            penLine.Dispose();
            fontOuter.Dispose();
            penShow.Dispose();
            penShow2.Dispose();
		}
		
		/// <summary>
		/// Switches the close button back to its released image when the mouse is let go.
		/// </summary>
		private void buttonICancel_MouseUp(object sender, MouseEventArgs e)
		{
			installationDialg.buttonICancel.BackgroundImage = global::HIDSP15.Properties.Resources.close_off2;
		}

		/// <summary>
		/// Shows the pressed image while the mouse button is held on the close button.
		/// </summary>
		private void buttonICancel_MouseDown(object sender, MouseEventArgs e)
		{
			installationDialg.buttonICancel.BackgroundImage = global::HIDSP15.Properties.Resources.close_on2;
		}

		private void installationDialg_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

        /// <summary>
        /// Keyboard shortcuts for the dialog. Escape acts like Cancel, and digits 1–8 on either
        /// keyboard row select that point. For SPType 12, keys 5–8 fall through and do nothing,
        /// matching the hidden buttons. Passing null for sender and args works because the handlers
        /// shown never read them.
        /// </summary>
        private void installationDialg_KeyUp(object sender, KeyEventArgs e)
        {
            // Compares only the low byte of each key code. The codes for Escape, the digits and
            // the numpad digits all fit in one byte.
            if ((byte)e.KeyCode == (byte)Keys.Escape)
            {
                buttonICancel_Click(null, null);
                return;
            }
            if ((byte)e.KeyCode == (byte)Keys.D1 || (byte)e.KeyCode == (byte)Keys.NumPad1)
            {
                buttonP1_Click(null, null);
                return;
            }
            if ((byte)e.KeyCode == (byte)Keys.D2 || (byte)e.KeyCode == (byte)Keys.NumPad2)
            {
                buttonP2_Click(null, null);
                return;
            }
            if ((byte)e.KeyCode == (byte)Keys.D3 || (byte)e.KeyCode == (byte)Keys.NumPad3)
            {
                buttonP3_Click(null, null);
                return;
            }
            if ((byte)e.KeyCode == (byte)Keys.D4 || (byte)e.KeyCode == (byte)Keys.NumPad4)
            {
                buttonP4_Click(null, null);
                return;
            }
            if ((byte)e.KeyCode == (byte)Keys.D5 || (byte)e.KeyCode == (byte)Keys.NumPad5)
            {
                if (SPType != 12)
                {
                    buttonP5_Click(null, null);
                    return;
                }
            }
            if ((byte)e.KeyCode == (byte)Keys.D6 || (byte)e.KeyCode == (byte)Keys.NumPad6)
            {
                if (SPType != 12)
                {
                    buttonP6_Click(null, null);
                    return;
                }
            }
            if ((byte)e.KeyCode == (byte)Keys.D7 || (byte)e.KeyCode == (byte)Keys.NumPad7)
            {
                if (SPType != 12)
                {
                    buttonP7_Click(null, null);
                    return;
                }
            }
            if ((byte)e.KeyCode == (byte)Keys.D8 || (byte)e.KeyCode == (byte)Keys.NumPad8)
            {
                if (SPType != 12)
                {
                    buttonP8_Click(null, null);
                    return;
                }
            }
        }

        /// <summary>
        /// Sends the slider value to MaskPhotoMode on every change, as a byte, and mirrors it in
        /// the label. This includes the change Load makes when it sets the slider.
        /// </summary>
        private void ExposuretrackBar_ValueChanged(object sender, EventArgs e)
        {
            this.MaskPhotoMode((byte)installationDialg.ExposuretrackBar.Value);
            installationDialg.labelExposure.Text = installationDialg.ExposuretrackBar.Value.ToString();
        }

        /// <summary>
        /// Draws a white 20-pixel frame. The pen is centred on the rectangle's edge, so about half
        /// its width falls inside the dialog at the top and left. The rectangle's size comes from
        /// the primary screen, not from the dialog.
        /// </summary>
        private void installationDialg_Paint(object sender, PaintEventArgs e)
        {
            screenWidth = Screen.PrimaryScreen.Bounds.Width;     //获取屏幕的宽
            screenHeight = Screen.PrimaryScreen.Bounds.Height;    //获取屏幕的高
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.White, 20);             //初始化画笔对象
            Rectangle rect = new Rectangle(0, 0, (int)screenWidth, (int)screenHeight);    //矩形对象
            g.DrawRectangle(pen, rect);                                  //绘制矩形
            pen.Dispose();
        }

        /// <summary>
        /// Shows the newest camera frame only while the device exists and is running; otherwise the
        /// last image stays on the preview. TopMost is set again on every tick to keep the dialog
        /// in front.
        /// </summary>
        private void ViewMasktimer1_Tick(object sender, EventArgs e)
        {
            if (videoDevice != null && videoDevice.IsRunning)
            {
                _UVCnoPointBmp = NewFrameTest;
                //show image
                installationDialg.picturePreviewBox.Image = _UVCnoPointBmp;
                installationDialg.picturePreviewBox.Update();
                this.installationDialg.TopMost = true;   // 将窗口的最前面置为有效
            }
        }

        /// <summary>
        /// Closes the editor and undoes its setup. The steps run in order on the UI thread,
        /// including two one-second sleeps, so the main form does not respond for about two
        /// seconds.
        /// </summary>
        private void buttonICancel_Click(object sender, EventArgs e)
        {
            // Both branches turn DynamicGain back on. Only the four-point type also clears the
            // shutter checkbox.
            if (SPType == 12)
            {
                checkBoxShutter.Checked = false;
                DynamicGain = true;
            }
            else
            {
                DynamicGain = true;
            }
            // A disabled control gets no mouse input, so no further clicks reach
            // picturePreviewBox_MouseDown while the teardown runs.
            installationDialg.picturePreviewBox.Enabled = false;
            this.Doit = false;
            // Looks for an external window under either of two titles. The first one found is sent
            // message 0x8017 with zero parameters; if neither is found, nothing is sent.
            IntPtr ptr = Win32Api.FindWindow(null, "LightPenIII");
            if(ptr!=IntPtr.Zero) 
            {
                Win32Api.SendMessage(ptr, 0x8017, (IntPtr)0, (IntPtr)0);
            }
            else
            {
                ptr = Win32Api.FindWindow(null, "LightPen Plus");
                if (ptr != IntPtr.Zero)
                {
                    Win32Api.SendMessage(ptr, 0x8017, (IntPtr)0, (IntPtr)0);
                }
            }
            // Turns main-form functions back on and calls ManualReduceMask(false), the opposite of
            // the ManualReduceMask(true) call in Load. Setting MaskOrCalibration to 0 makes the
            // mouse-down handler ignore clicks from now on.
            EnableFunction(true);
            ManualReduceMask(false);
            MaskOrCalibration = 0;
            this.disconnectButton_Click(null, null);
            // Blocks the UI thread for one second between disconnecting and changing the photo
            // mode.
            Thread.Sleep(1000);
            this.ImagePhotoMode(false);
            this.checkBoxMask_CheckedChanged(null, null);
            // A second one-second pause after re-applying the mask checkbox state, before
            // timerLoadRegion is started.
            Thread.Sleep(1000);
            this.timerLoadRegion.Enabled = true;

            // Closing comes last, after every teardown step has been called.
            this.installationDialg.Close();
        }

        public void timeout(object source, System.Timers.ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Prepares the editor: it calls ManualReduceMask(true), sets the labels, sets the exposure
        /// and, for four-point types, lays out the buttons. It then selects point 1 and only after
        /// that enables the preview.
        /// </summary>
        private void installationDialg_Load(object sender, EventArgs e)
        {
            ManualReduceMask(true);
            this.installationDialg.buttonICancel.Text = CloseStr;
            this.installationDialg.label1.Text = LightModeStr;
            this.installationDialg.label2.Text = AreaStr;
            // Setting the slider to 4 fires ExposuretrackBar_ValueChanged, and so
            // MaskPhotoMode(4), only when the slider is not already at 4.
            this.installationDialg.ExposuretrackBar.Value = 4;
            installationDialg.picturePreviewBox.Refresh();
            // Hides P5–P8 and moves P1–P4 into a 2×2 grid: P1 top-left, P2 top-right, P3
            // bottom-right, P4 bottom-left. This matches the quadrant each point must be clicked
            // in.
            if (SPType == 12)
            {
                installationDialg.buttonP5.Visible = installationDialg.buttonP6.Visible = installationDialg.buttonP7.Visible = installationDialg.buttonP8.Visible = false;
                installationDialg.buttonP1.Location = new Point(48, 251);
                installationDialg.buttonP2.Location = new Point(190, 251);
                installationDialg.buttonP3.Location = new Point(190, 345);
                installationDialg.buttonP4.Location = new Point(48, 345);
            }
            // Selects point 1 before the preview is enabled, so ManualMaskPointIndex is already
            // valid when the mouse-down and paint handlers index MaskBuffer[ManualMaskPointIndex -
            // 1].
            buttonP1_Click(null, null);
            installationDialg.picturePreviewBox.Enabled = true;
            // Brings the window titled "Installation" to the foreground if one is found.
            IntPtr ptr = Win32Api.FindWindow(null, "Installation");
            if (ptr != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(ptr);
            }
        }

        /// <summary>
        /// Selects point 4. Exactly one button shows the "on" image, and P5–P8 are reset even while
        /// they are hidden. pictureBoxOK shows the image for this index, and the refresh moves the
        /// green highlight. This runs from the button, from the 4 key and from a hit on handle 4 in
        /// the preview.
        /// </summary>
        private void buttonP4_Click(object sender, EventArgs e)
        {
            installationDialg.buttonP1.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP2.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP3.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP4.BackgroundImage = global::HIDSP15.Properties.Resources.on;
            installationDialg.buttonP5.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP6.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP7.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP8.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.pictureBoxOK.BackgroundImage = global::HIDSP15.Properties.Resources._4;
            ManualMaskPointIndex = 4;
            installationDialg.picturePreviewBox.Refresh();
        }

        /// <summary>
        /// Selects point 5 in the same way. It is never reached for SPType 12, because the button
        /// is hidden there, the key is filtered out and the hit test checks only four handles.
        /// </summary>
        private void buttonP5_Click(object sender, EventArgs e)
        {
            installationDialg.buttonP1.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP2.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP3.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP4.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP5.BackgroundImage = global::HIDSP15.Properties.Resources.on;
            installationDialg.buttonP6.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP7.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP8.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.pictureBoxOK.BackgroundImage = global::HIDSP15.Properties.Resources._5;
            ManualMaskPointIndex = 5;
            installationDialg.picturePreviewBox.Refresh();
        }
		#endregion		
    }
}
