/*
 * Detects and orders marker points in mask images, builds difference masks, and drives device and
 * calibration-screen settings through the form's controls. RectCenter finds blobs in a scaled copy
 * of a mask, keeps the centres of mid-sized blobs that lie inside a supplied GraphicsPath, and
 * annotates that copy. SortPointToList then reorders those centres into a row-major square grid.
 * PreImageDeltaProcess compares two frames into a black-and-white mask, and picSizeChanged
 * supplies the copies RectCenter draws on, so the input bitmap is left untouched. Device settings
 * change by setting checkboxes and numeric boxes with CmdTimeout pauses between steps, and
 * worker-thread jobs reach the UI through Invoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;

namespace HIDSP15
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Point sorting

		/// <summary>
		/// Reorders centerPoint in place into grid order: first every point by Y, then each run of
		/// gridSize consecutive points by X, so a 3x3 set of 9 points ends as top row left to
		/// right, then middle, then bottom. Both passes are bubble sorts that swap only on a strict
		/// less-than, so points with equal keys keep their relative order. The field flagArr is
		/// reallocated on each call and is left holding the last row.
		/// </summary>
		private void SortPointToList(bool SameMode, List<Point> centerPoint)
		{

			var j = 0;
			// gridSize is the truncated square root, so 10 points give 3 rows of 3 and the tenth
			// point stays after them, ordered only by Y; an empty list gives 0 and the method
			// changes nothing.
			var gridSize = (int)Math.Sqrt(centerPoint.Count);
			flagArr = new Point[gridSize];
						
			// Each outer pass bubbles the largest remaining Y to the end, so after Count-1 passes
			// the whole list is ascending by Y.
			for (int i = 1; i <= centerPoint.Count - 1; i++)
			{
				for (int k = 1; k <= (centerPoint.Count - i); k++)
				{
					if (centerPoint[k].Y < centerPoint[k - 1].Y)
					{
						var temp = centerPoint[k];
						centerPoint[k] = centerPoint[k - 1];
						centerPoint[k - 1] = temp;
					}
				}
			}

			for (; j < gridSize; j++)
			{
				for (int i = 0; i < flagArr.Length; i++)
				{
					// Row j occupies indexes gridSize*j to gridSize*j+gridSize-1 of the Y-sorted
					// list; with gridSize 3, row 1 is indexes 3, 4 and 5.
					flagArr[i] = centerPoint[gridSize * j + i];
				}

				for (int i = 1; i <= flagArr.Length - 1; i++)
				{
					for (int k = 1; k <= (flagArr.Length - i); k++)
					{
						if (flagArr[k].X < flagArr[k - 1].X)
						{
							var temp = flagArr[k];
							flagArr[k] = flagArr[k - 1];
							flagArr[k - 1] = temp;
						}
					}
				}

				// Writes the X-sorted row back over the same slice, so points never move between
				// rows in this phase.
				for (int i = 0; i < gridSize; i++)
				{
					centerPoint[gridSize * j + i] = flagArr[i];
				}

			}
		}
		#endregion

		#region Blob Mask
		/// <summary>
		/// Clears centerPoint, fills it with the centres of the accepted blobs and returns how many
		/// were added, so the return value always equals centerPoint.Count afterwards. Mypath is
		/// only read, never reassigned. When OutputResult is set, the annotated copy is saved next
		/// to the executable as "-Result.PNG".
		/// </summary>
		private int RectCenter(Bitmap MaskImg, ref System.Drawing.Drawing2D.GraphicsPath Mypath, ref List<Point> centerPoint)
		{
			AForge.Imaging.BlobCounter blobCounter = new AForge.Imaging.BlobCounter();
			Bitmap sizedImage;
			int DivisionRatio = 1;
			int crossCount = 0;
			blobCounter.MinHeight = (30);
			blobCounter.MinWidth = (30);
			blobCounter.ObjectsOrder = AForge.Imaging.ObjectsOrder.Size;

			// With DivisionRatio 1 this is a same-size copy; all drawing below goes onto it, not
			// onto MaskImg.
			sizedImage = picSizeChanged(MaskImg, DivisionRatio);

			  blobCounter.ProcessImage(sizedImage);
			  Rectangle[] rects = blobCounter.GetObjectsRectangles();
			  // Clearing happens after blob detection, so a caller's list is emptied even when no
			  // blob passes the filters.
			  centerPoint.Clear();
			 foreach (Rectangle recta in rects) //填充BLOB中每个矩形
			{
				// Size window scaled by DivisionRatio; with ratio 1 a rectangle must be 5 to 49
				// pixels in both width and height, so a 60x20 blob is skipped and gets no yellow
				// outline.
				if ((recta.Width > (4 * DivisionRatio))
					&& (recta.Height > (4 * DivisionRatio))
					&& ((recta.Width < (50 * DivisionRatio)) && (recta.Height < (50 * DivisionRatio))))
				{
					Graphics g = Graphics.FromImage(sizedImage);
					using (Pen rectPen = new Pen(Color.Yellow, 1))
					{
						g.DrawRectangle(rectPen, recta);
						// Centre uses integer halving: a rectangle at X=100 with Width=21 gives
						// tempX = 100 + 10 = 110.
						int tempX = recta.X + (recta.Width / 2);
						int tempY = recta.Y + (recta.Height / 2);
						// Text anchor sits 2*DivisionRatio pixels below the rectangle's bottom
						// edge, at its left side, so the label does not overlap the outline.
						PointF p2 = new PointF(recta.X, recta.Y + recta.Height + (2 * DivisionRatio)); 
					
						// Only centres inside the region path are counted; a blob that fits the
						// size window but lies outside still gets its yellow outline but no label
						// and no entry in centerPoint.
						if (Mypath.IsVisible(tempX, tempY))
						{
							crossCount += 1;
							centerPoint.Add(new Point(tempX, tempY));
							string result = null;
							result = "X= " + tempX.ToString() + "  Y= " + tempY.ToString() + "\nSize=" + recta.Width + ", " + recta.Height;
							Font resultFont = new Font("Arial", 10);
							SolidBrush resultBrush = new SolidBrush(Color.LightSkyBlue);
							g.DrawString(result, resultFont, resultBrush, p2);
							resultFont.Dispose();
							resultBrush.Dispose();
						}
					}
					g.Dispose();
				}
			}

			if (OutputResult)
				sizedImage.Save(Application.StartupPath + @"\-Result.PNG");
			sizedImage.Dispose();

			return crossCount;
		}

		/// <summary>
		/// Same detection, filtering and annotation as the overload without rawindex; the only
		/// difference is that the saved result file is prefixed with rawindex, e.g. 3 gives
		/// "3-Result.PNG", so results from several captures do not overwrite each other.
		/// </summary>
		private int RectCenter(Bitmap MaskImg, ref System.Drawing.Drawing2D.GraphicsPath Mypath, ref List<Point> centerPoint, int rawindex)
		{
			AForge.Imaging.BlobCounter blobCounter = new AForge.Imaging.BlobCounter();
			Bitmap sizedImage;
			int DivisionRatio = 1;
			int crossCount = 0;
			blobCounter.MinHeight = (30);
			blobCounter.MinWidth = (30);
			blobCounter.ObjectsOrder = AForge.Imaging.ObjectsOrder.Size;

			sizedImage = picSizeChanged(MaskImg, DivisionRatio);

			blobCounter.ProcessImage(sizedImage);
			Rectangle[] rects = blobCounter.GetObjectsRectangles();
			centerPoint.Clear();
			foreach (Rectangle recta in rects) //填充BLOB中每个矩形
			{
				if ((recta.Width > (4 * DivisionRatio))
					&& (recta.Height > (4 * DivisionRatio))
					&& ((recta.Width < (50 * DivisionRatio)) && (recta.Height < (50 * DivisionRatio))))
				{
					Graphics g = Graphics.FromImage(sizedImage);
					using (Pen rectPen = new Pen(Color.Yellow, 1))
					{
						g.DrawRectangle(rectPen, recta);
						int tempX = recta.X + (recta.Width / 2);
						int tempY = recta.Y + (recta.Height / 2);
						PointF p2 = new PointF(recta.X, recta.Y + recta.Height + (2 * DivisionRatio));

						if (Mypath.IsVisible(tempX, tempY))
						{
							crossCount += 1;
							centerPoint.Add(new Point(tempX, tempY));
							string result = null;
							result = "X= " + tempX.ToString() + "  Y= " + tempY.ToString() + "\nSize=" + recta.Width + ", " + recta.Height;
							Font resultFont = new Font("Arial", 10);
							SolidBrush resultBrush = new SolidBrush(Color.LightSkyBlue);
							g.DrawString(result, resultFont, resultBrush, p2);
							resultFont.Dispose();
							resultBrush.Dispose();
						}
					}
					g.Dispose();
				}
			}

			if (OutputResult)
				sizedImage.Save(Application.StartupPath + @"\" + rawindex.ToString() + "-Result.PNG");
			sizedImage.Dispose();

			return crossCount;
		}

		/// <param name="iSize">图片的缩放比例</param>
		public Bitmap picSizeChanged(Bitmap originBmp, double iSize)
		{
			//原始宽高
			int originWidth = originBmp.Width;
			int originHeight = originBmp.Height;

			// Convert.ToInt32 rounds to nearest with ties to even, so a width of 641 at scale 0.5
			// gives 320.5 and becomes 320. A scale that yields a zero width or height makes the
			// Bitmap constructor throw.
			int newW = System.Convert.ToInt32(originWidth * iSize);
			int newH = System.Convert.ToInt32(originHeight * iSize);

			//生成新的图片
			Bitmap newImage = new Bitmap(newW, newH);
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newImage);
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// Draws the whole source rectangle into the whole target rectangle, stretching or
			// shrinking it; the caller owns and must dispose the returned bitmap.
			g.DrawImage(originBmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, originWidth, originHeight), GraphicsUnit.Pixel);
			g.Dispose();
			return newImage;

		}
		#endregion
		#region Driver Control

		/// <summary>
		/// With type true, leaves driverless mode, enables photo mode and applies the capture
		/// exposure and digital values for the device type, returning true. With type false, it
		/// restores the normal values, turns photo mode off, and re-enables driverless mode from a
		/// worker thread, returning false. For an SPType other than 15 or 12 only the checkbox
		/// steps run.
		/// </summary>
		private bool ImagePhotoMode(bool type)
		{
			bool ret = false;
			if (type)
			{
				checkBoxDriver.Checked = false;
				// Each control change is followed by a CmdTimeout pause on the calling thread, so
				// consecutive setting changes are spaced apart.
				System.Threading.Thread.Sleep(CmdTimeout);
				checkBoxPM.Checked = true;
				System.Threading.Thread.Sleep(CmdTimeout);
				SetPhotoModeAgain();
				if (SPType == 15)
				{
					numericexposure.Value = 3;
					System.Threading.Thread.Sleep(CmdTimeout);
					numericDigital.Value = 1;
				}
				else if (SPType == 12)
				{
					numericexposure.Value = 1;
					System.Threading.Thread.Sleep(CmdTimeout);
					numericDigital.Value = 32;
				}
				ret = true;
			}
			else
			{
				if (SPType == 15)
				{
					numericexposure.Value = 1;
					System.Threading.Thread.Sleep(CmdTimeout);
					numericDigital.Value = 1;
				}
				else if (SPType == 12)
				{
					numericexposure.Value = 1;
					System.Threading.Thread.Sleep(CmdTimeout);
					numericDigital.Value = 32;
				}
				System.Threading.Thread.Sleep(CmdTimeout);
				checkBoxPM.Checked = false;
				System.Threading.Thread.Sleep(CmdTimeout);
				// jobDriverless waits one second and then checks checkBoxDriver through Invoke, so
				// driverless mode comes back after this method has already returned.
				System.Threading.Thread TDriverless = new System.Threading.Thread(jobDriverless);
				TDriverless.Start();
			}
			return ret;
		}

		private void SetDriverless(bool onoff)
		{

			checkBoxDriver.Checked = onoff;

		}

		private void SetDriverSave()
		{
			buttonSaveparam_Click(null,null);
		}

		private void DoMask()
		{
			pictureBoxS5_Click(null,null);
		}
		/// <summary>
		/// Selects manual mode before invoking the start handler so the handler runs with that
		/// option set.
		/// </summary>
		private void DoCalibration()
		{
			radioButtonManual.Checked = true;
			buttonStart_Click_1(null,null);
		}

		/// <summary>
		/// These delegate types let worker threads call the form's parameterless and single-bool
		/// methods through Control.Invoke.
		/// </summary>
		public delegate void SaveHandler();

		public delegate void ChgLabelHandler(bool onoff);

		public delegate void RedomaskHandler();

		/// <summary>
		/// Runs on a worker thread: after a one-second delay it marshals the save handler onto the
		/// UI thread, and Invoke blocks until the handler has finished.
		/// </summary>
		private void jobSave()
		{
			System.Threading.Thread.Sleep(1000);
			this.Invoke(new SaveHandler(SetDriverSave));
		}
		private void jobDriverless()
		{
			System.Threading.Thread.Sleep(1000);
			this.Invoke(new ChgLabelHandler(SetDriverless), new object[] { true });
		}
		/// <summary>
		/// Unlike jobSave and jobDriverless these invoke at once, without a delay; RedomaskHandler
		/// is reused for DoCalibration because both have no parameters.
		/// </summary>
		private void jobRedoMask()
		{
			this.Invoke(new RedomaskHandler(DoMask));
		}
		private void jobRedoCalibration()
		{
			this.Invoke(new RedomaskHandler(DoCalibration));
		}
		/// <summary>
		/// Applies a mask brightness level only while photo mode is checked, and returns the level
		/// actually applied after clamping to 10, or 0 when nothing was applied. For SPType 15,
		/// level 0 sets digital 0 and exposure 3, and other levels set exposure directly. For
		/// SPType 12, exposure stays 1 and digital becomes level times 10, so 7 gives 70 and 200 is
		/// clamped to 10, giving 100.
		/// </summary>
		private byte MaskPhotoMode(byte setvalue)
		{
			byte ret = 0;
			if (SPType == 15)
			{
				if (checkBoxPM.Checked == true)
				{
					if (setvalue == 0)
					{
						numericDigital.Value = 0;
						numericexposure.Value = 3;
					}
					else
					{
						if (setvalue > 10) setvalue = 10;
						numericexposure.Value = setvalue;
					}
					ret = setvalue;
				}
			}
			else if (SPType == 12)
			{
				if (checkBoxPM.Checked == true)
				{
					if (setvalue > 10) setvalue = 10;
					numericexposure.Value = 1;
					numericDigital.Value = setvalue*10;
					ret = setvalue;
				}
			}
			return ret;
		}
		#endregion

		#region Image Compare
		/// <summary>
		/// Builds a new 24bpp mask the size of pic1: a pixel is white when the second byte of the
		/// two input pixels differs by at least delta, otherwise black. In 24bppRgb memory order
		/// that byte is green. pic2 must be at least as large as pic1, because the loops run over
		/// pic1's dimensions. The caller owns the returned bitmap.
		/// </summary>
		private Bitmap PreImageDeltaProcess(Bitmap pic1, Bitmap pic2, int delta)
		{
			Bitmap B1 = pic1;
			Bitmap B2 = pic2;
			Bitmap varImageBuffer = new Bitmap(B1.Width, B1.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			Graphics varGraphAIO = Graphics.FromImage(varImageBuffer);
			// Starting from black means that, if the comparison is skipped or stops early, the
			// returned bitmap shows no differences in the pixels not yet written.
			varGraphAIO.Clear(Color.Black);
			varGraphAIO.Dispose();
			try
			{
				if ((pic1 != null) && (pic2 != null))
				{

					System.Drawing.Imaging.BitmapData varBMPData1 = B1.LockBits(new Rectangle(0, 0, B1.Width, B1.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
					System.Drawing.Imaging.BitmapData varBMPData2 = B2.LockBits(new Rectangle(0, 0, B2.Width, B2.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
					System.Drawing.Imaging.BitmapData varBMPDataR = varImageBuffer.LockBits(new Rectangle(0, 0, varImageBuffer.Width, varImageBuffer.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

					unsafe
					{
						byte* pt1 = (byte*)varBMPData1.Scan0;
						// Stride can exceed Width*3 because rows are padded to 4-byte multiples;
						// the skip value jumps that padding at each row end, e.g. width 101 gives
						// 303 bytes of pixels in a 304-byte stride, so skip is 1.
						int nSkip1 = varBMPData1.Stride - B1.Width * 3;
						byte* pt2 = (byte*)varBMPData2.Scan0;
						int nSkip2 = varBMPData2.Stride - B2.Width * 3;
						byte* ptR = (byte*)varBMPDataR.Scan0;
						int nSkipR = varBMPDataR.Stride - varImageBuffer.Width * 3;

						for (int jj = 0; jj < varBMPData1.Height; jj++)
						{
							for (int ii = 0; ii < varBMPData1.Width; ii++)
							{

								// Threshold example: green values 120 and 90 with delta 30 give a
								// difference of 30, which is at least 30, so the pixel turns
								// white; delta 0 turns every pixel white.
								if (Math.Abs(*(pt1 + 1) - *(pt2 + 1)) >= delta)
								{
									*(ptR + 0) = *(ptR + 1) = *(ptR + 2) = (byte)(255);
								}
								else
								{
									*(ptR + 0) = *(ptR + 1) = *(ptR + 2) = (byte)(0);
								}

								pt1 += 3;
								pt2 += 3;
								ptR += 3;
							}
							pt1 += nSkip1;
							pt2 += nSkip2;
							ptR += nSkipR;
						}
						// Unlocking happens after the full scan so the pixel pointers stay valid
						// for every row.
						B1.UnlockBits(varBMPData1);
						B2.UnlockBits(varBMPData2);
						varImageBuffer.UnlockBits(varBMPDataR);
					}

				}
				return varImageBuffer;
			}
			catch (Exception)
			{
				return varImageBuffer;
			}
		}
		#endregion


		#region Calibration Event


		/// <summary>
		/// Keyboard control of the calibration screen. Escape restores normal device settings,
		/// disconnects, closes and disposes the calibration form and resets the calibration state.
		/// H hides all nine targets and S shows them and captures the screen. The digit keys show
		/// one row of three targets each, and W hides every target on a grey background.
		/// </summary>
		private void ImageCalibrationForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyValue == (int)Keys.Escape)
			{
				// Passing false also schedules driverless mode to be re-enabled one second later
				// on a worker thread.
				ImagePhotoMode(false);
				disconnectButton_Click(null, null);
				Cursor.Show();
				ImageCalibrationForm.Close();
				ImageCalibrationForm.Dispose();
				cursorControl = true;
				IntoCalibration = false;
				calibrationState = 0;
			}
			// KeyCode, not KeyValue, for H, S and W: under Mono KeyValue also carries the Shift that SendKeys adds for "W".
			else if (e.KeyCode == Keys.H)
			{
				ImageCalibrationForm.BackColor = Color.Black;
				ImageCalibrationForm.target.Visible = false;
				ImageCalibrationForm.target2.Visible = false;
				ImageCalibrationForm.target3.Visible = false;
				ImageCalibrationForm.target4.Visible = false;
				ImageCalibrationForm.target5.Visible = false;
				ImageCalibrationForm.target6.Visible = false;
				ImageCalibrationForm.target7.Visible = false;
				ImageCalibrationForm.target8.Visible = false;
				ImageCalibrationForm.target9.Visible = false;
			}
			else if (e.KeyCode == Keys.S)
			{

				ImageCalibrationForm.BackColor = Color.Black;
				ImageCalibrationForm.target.Visible = true;
				ImageCalibrationForm.target2.Visible = true;
				ImageCalibrationForm.target3.Visible = true;
				ImageCalibrationForm.target4.Visible = true;
				ImageCalibrationForm.target5.Visible = true;
				ImageCalibrationForm.target6.Visible = true;
				ImageCalibrationForm.target7.Visible = true;
				ImageCalibrationForm.target8.Visible = true;
				ImageCalibrationForm.target9.Visible = true;
				CaptureScreen(true);
			}
			else if (e.KeyValue == (int)Keys.D1)
			{
				// Targets 1, 2 and 8 are the top-left, top-right and top-centre points set by
				// UpdatePointLocation, so key 1 shows the top row.
				ImageCalibrationForm.target.Visible = true;
				ImageCalibrationForm.target2.Visible = true;
				ImageCalibrationForm.target3.Visible = false;
				ImageCalibrationForm.target4.Visible = false;
				ImageCalibrationForm.target5.Visible = false;
				ImageCalibrationForm.target6.Visible = false;
				ImageCalibrationForm.target7.Visible = false;
				ImageCalibrationForm.target8.Visible = true;
				ImageCalibrationForm.target9.Visible = false;
				ImageCalibrationForm.BackColor = Color.Black;
			}
			else if (e.KeyValue == (int)Keys.D2)
			{
				// Targets 5, 6 and 7 are left-middle, centre and right-middle, so key 2 shows the
				// middle row.
				ImageCalibrationForm.target.Visible = false;
				ImageCalibrationForm.target2.Visible = false;
				ImageCalibrationForm.target3.Visible = false;
				ImageCalibrationForm.target4.Visible = false;
				ImageCalibrationForm.target5.Visible = true;
				ImageCalibrationForm.target6.Visible = true;
				ImageCalibrationForm.target7.Visible = true;
				ImageCalibrationForm.target8.Visible = false;
				ImageCalibrationForm.target9.Visible = false;
				ImageCalibrationForm.BackColor = Color.Black;
			}
			else if (e.KeyValue == (int)Keys.D3)
			{
				// Targets 3, 4 and 9 are bottom-left, bottom-right and bottom-centre, so key 3
				// shows the bottom row.
				ImageCalibrationForm.target.Visible = false;
				ImageCalibrationForm.target2.Visible = false;
				ImageCalibrationForm.target3.Visible = true;
				ImageCalibrationForm.target4.Visible = true;
				ImageCalibrationForm.target5.Visible = false;
				ImageCalibrationForm.target6.Visible = false;
				ImageCalibrationForm.target7.Visible = false;
				ImageCalibrationForm.target8.Visible = false;
				ImageCalibrationForm.target9.Visible = true;
				ImageCalibrationForm.BackColor = Color.Black;
			}
			else if (e.KeyCode == Keys.W)
			{
				ImageCalibrationForm.target.Visible = false;
				ImageCalibrationForm.target2.Visible = false;
				ImageCalibrationForm.target3.Visible = false;
				ImageCalibrationForm.target4.Visible = false;
				ImageCalibrationForm.target5.Visible = false;
				ImageCalibrationForm.target6.Visible = false;
				ImageCalibrationForm.target7.Visible = false;
				ImageCalibrationForm.target8.Visible = false;
				ImageCalibrationForm.target9.Visible = false;
				// Plain background with no targets; the grey level is 200 for SPType 15 and 100
				// for every other type.
				if (SPType == 15)
				{
					ImageCalibrationForm.BackColor = Color.FromArgb(200, 200, 200);
				}
				else
				{
					ImageCalibrationForm.BackColor = Color.FromArgb(100, 100, 100);
				}
			}
			
		}

		/// <summary>
		/// Centres the nine targets on a 3x3 grid whose outer lines lie calibrationMargin of the
		/// screen size in from each edge and whose middle lines sit at half the screen. With a 1920
		/// width, margin 0.1 and 40-pixel targets, the left column gets X = 192 - 20 = 172, the
		/// right column 1920 - (192 + 20) = 1708 and the centre column 1920 - (960 + 20) = 940.
		/// Some lines use another target's width or height, so placement is only centred when all
		/// nine targets share one size.
		/// </summary>
		private void UpdatePointLocation()
		{
			ImageCalibrationForm.DisplayMSG.Text = calibrationMargin.ToString();
			ImageCalibrationForm.target.Location = new Point((int)(screenWidth * calibrationMargin) - ImageCalibrationForm.target.Width / 2, (int)(screenHeight * calibrationMargin) - ImageCalibrationForm.target.Height / 2);
			ImageCalibrationForm.target2.Location = new Point((int)(screenWidth - (screenWidth * calibrationMargin + ImageCalibrationForm.target2.Width / 2)), (int)(screenHeight * calibrationMargin) - ImageCalibrationForm.target2.Height / 2);
			ImageCalibrationForm.target3.Location = new Point((int)(screenWidth * calibrationMargin - ImageCalibrationForm.target3.Width / 2), (int)(screenHeight - (screenHeight * calibrationMargin + ImageCalibrationForm.target3.Height / 2)));
			ImageCalibrationForm.target4.Location = new Point((int)(screenWidth - (screenWidth * calibrationMargin + ImageCalibrationForm.target4.Width / 2)), (int)(screenHeight - (screenHeight * calibrationMargin + ImageCalibrationForm.target4.Height / 2)));
			ImageCalibrationForm.target5.Location = new Point((int)(screenWidth * calibrationMargin) - ImageCalibrationForm.target.Width / 2, (int)(screenHeight * 0.5) - ImageCalibrationForm.target.Height / 2);
			ImageCalibrationForm.target6.Location = new Point((int)(screenWidth - (screenWidth * 0.5 + ImageCalibrationForm.target5.Width / 2)), (int)(screenHeight - (screenHeight * 0.5 + ImageCalibrationForm.target5.Height / 2)));
			ImageCalibrationForm.target7.Location = new Point((int)(screenWidth - (screenWidth * calibrationMargin + ImageCalibrationForm.target2.Width / 2)), (int)(screenHeight * 0.5) - ImageCalibrationForm.target.Height / 2);
			ImageCalibrationForm.target8.Location = new Point((int)(screenWidth - (screenWidth * 0.5 + ImageCalibrationForm.target5.Width / 2)), (int)(screenHeight * calibrationMargin) - ImageCalibrationForm.target.Height / 2);
			ImageCalibrationForm.target9.Location = new Point((int)(screenWidth - (screenWidth * 0.5 + ImageCalibrationForm.target5.Width / 2)), (int)(screenHeight - (screenHeight * calibrationMargin + ImageCalibrationForm.target4.Height / 2)));
		}
		#endregion

		#region AutoProcess
		/// <summary>
		/// The start button only closes the dialog; the caller decides what runs after it closes.
		/// </summary>
		private void buttonStart_Click(object sender, EventArgs e)
		{
			autoMsgDialg.Close();
		}
		
		/// <summary>
		/// Lays out the auto-process dialog before it shows: text depends on MaskOrCalibration, the
		/// start button starts disabled, and the dialog is centred on the primary screen.
		/// </summary>
		private void autoMsgDialg_Load(object sender, EventArgs e)
		{
			autoMsgDialg.Size = new Size(493, 153);
			autoMsgDialg.panel1.Size = new Size(493, 153);
			autoMsgDialg.buttonStart.Text = StartStr;
			if (MaskOrCalibration == 2)
			{
				autoMsgDialg.label2.Text = AutoProcess2Str;
				
			}
			else
			{
				autoMsgDialg.label2.Text = AutoProcess3Str;
			}
			autoMsgDialg.label1.Text = AutoProcessStr;
			autoMsgDialg.buttonStart.Size = new System.Drawing.Size(75, 30);
				
				autoMsgDialg.toolTip1.SetToolTip(autoMsgDialg.buttonStart, ESCStr);
				autoMsgDialg.toolTip1.SetToolTip(autoMsgDialg.panel1, ESCStr);
				autoMsgDialg.toolTip1.SetToolTip(autoMsgDialg.label1, ESCStr);
				autoMsgDialg.toolTip1.SetToolTip(autoMsgDialg.label2, ESCStr);
				autoMsgDialg.toolTip1.ForeColor = System.Drawing.Color.Blue;
				autoMsgDialg.toolTip1.BackColor = System.Drawing.Color.LightGray;
				autoMsgDialg.toolTip1.AutoPopDelay = 5000;
				
			autoMsgDialg.buttonStart.Enabled = false;
			autoMsgDialg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			// Centring uses the panel size, which equals the dialog size set above: on a 1920x1080
			// screen the dialog lands at (1920/2 - 493/2, 1080/2 - 153/2) = (714, 464).
			autoMsgDialg.Location = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width) / 2 - autoMsgDialg.panel1.Width / 2, (Screen.PrimaryScreen.Bounds.Height) / 2 - autoMsgDialg.panel1.Height / 2);
				// Button centred horizontally 20 pixels above the panel's bottom: x = 246 - 37 =
				// 209, y = 153 - 30 - 20 = 103.
				autoMsgDialg.buttonStart.Location = new System.Drawing.Point((autoMsgDialg.panel1.Width) / 2 - autoMsgDialg.buttonStart.Width / 2, autoMsgDialg.panel1.Height - autoMsgDialg.buttonStart.Height - 20);
				autoMsgDialg.panel1.Location = new System.Drawing.Point(0, 0);
			autoMsgDialg.Opacity = 100.0000;
		}
		
		/// <summary>
		/// Draws the mask outline as a closed green polygon through the MaskBuffer points, scaled
		/// down by 32, with a red label beside each vertex. SPType 15 uses eight points and SPType
		/// 12 uses four; for any other type nothing is drawn. A point at X=3200 is drawn at pixel
		/// 100.
		/// </summary>
		private void pictureBoxMask_Paint(object sender, PaintEventArgs e)
		{
			Pen outlinePen = new Pen(Brushes.Green, 2);
			Font labelFont = new Font("Arial", 10);
			SolidBrush labelBrush = new SolidBrush(Color.Red);
			int ptMargin = 10;
			// Both factors are 1.0 here, so coordinates are only divided by 32.
			double ratioNew = 1.0;
			float picturebox_zoom = 1.0f;

			if (this.SPType == 15)
			{
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[0].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[0].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[1].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[1].Y / 32.0) * ratioNew * picturebox_zoom)));
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[1].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[1].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[2].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[2].Y / 32.0) * ratioNew * picturebox_zoom)));
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[2].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[2].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[3].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[3].Y / 32.0) * ratioNew * picturebox_zoom)));
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[3].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[3].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[4].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[4].Y / 32.0) * ratioNew * picturebox_zoom)));
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[4].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[4].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[5].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[5].Y / 32.0) * ratioNew * picturebox_zoom)));
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[5].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[5].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[6].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[6].Y / 32.0) * ratioNew * picturebox_zoom)));
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[6].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[6].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[7].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[7].Y / 32.0) * ratioNew * picturebox_zoom)));
				// The last segment joins P8 back to P1, closing the outline.
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[7].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[7].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[0].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[0].Y / 32.0) * ratioNew * picturebox_zoom)));
				// Labels are offset 10 pixels down and 10 pixels left or right depending on the
				// vertex, to keep the text off the green line.
				e.Graphics.DrawString("P1", labelFont, labelBrush, new PointF((MaskBuffer[0].X / 32 * picturebox_zoom) + ptMargin, ((int)((MaskBuffer[0].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
				e.Graphics.DrawString("P2", labelFont, labelBrush, new PointF((MaskBuffer[1].X / 32 * picturebox_zoom) - ptMargin, ((int)((MaskBuffer[1].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
				e.Graphics.DrawString("P3", labelFont, labelBrush, new PointF((MaskBuffer[2].X / 32 * picturebox_zoom) - ptMargin, ((int)((MaskBuffer[2].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
				e.Graphics.DrawString("P4", labelFont, labelBrush, new PointF((MaskBuffer[3].X / 32 * picturebox_zoom) + ptMargin, ((int)((MaskBuffer[3].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
				e.Graphics.DrawString("P5", labelFont, labelBrush, new PointF((MaskBuffer[4].X / 32 * picturebox_zoom) + ptMargin, ((int)((MaskBuffer[4].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
				e.Graphics.DrawString("P6", labelFont, labelBrush, new PointF((MaskBuffer[5].X / 32 * picturebox_zoom) - ptMargin, ((int)((MaskBuffer[5].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
				e.Graphics.DrawString("P7", labelFont, labelBrush, new PointF((MaskBuffer[6].X / 32 * picturebox_zoom) - ptMargin, ((int)((MaskBuffer[6].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
				e.Graphics.DrawString("P8", labelFont, labelBrush, new PointF((MaskBuffer[7].X / 32 * picturebox_zoom) + ptMargin, ((int)((MaskBuffer[7].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
			}
			else if (this.SPType == 12)
			{
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[0].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[0].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[1].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[1].Y / 32.0) * ratioNew * picturebox_zoom)));
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[1].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[1].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[2].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[2].Y / 32.0) * ratioNew * picturebox_zoom)));
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[2].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[2].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[3].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[3].Y / 32.0) * ratioNew * picturebox_zoom)));
				// The fourth segment joins P4 back to P1, closing the four-point outline.
				e.Graphics.DrawLine(outlinePen,
							 new Point((int)((MaskBuffer[3].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[3].Y / 32.0) * ratioNew * picturebox_zoom)),
							 new Point((int)((MaskBuffer[0].X / 32.0) * picturebox_zoom), (int)((MaskBuffer[0].Y / 32.0) * ratioNew * picturebox_zoom)));
				e.Graphics.DrawString("P1", labelFont, labelBrush, new PointF((MaskBuffer[0].X / 32 * picturebox_zoom) + ptMargin, ((int)((MaskBuffer[0].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
				e.Graphics.DrawString("P2", labelFont, labelBrush, new PointF((MaskBuffer[1].X / 32 * picturebox_zoom) - ptMargin, ((int)((MaskBuffer[1].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
				e.Graphics.DrawString("P3", labelFont, labelBrush, new PointF((MaskBuffer[2].X / 32 * picturebox_zoom) - ptMargin, ((int)((MaskBuffer[2].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
				e.Graphics.DrawString("P4", labelFont, labelBrush, new PointF((MaskBuffer[3].X / 32 * picturebox_zoom) + ptMargin, ((int)((MaskBuffer[3].Y / 32.0) * ratioNew * picturebox_zoom) + ptMargin)));
			}
			// Pen, font and brush are created on every paint, so they are disposed here before the
			// handler returns.
			outlinePen.Dispose();
			labelFont.Dispose();
			labelBrush.Dispose();
		}
		#endregion



	}
}
