/*
 * Runs an on-screen pen calibration in three sizes: 4, 9 or 25 points, chosen by
 * CalibrationAccuracy (0, 1 or 2). For each point, doCalibration computes the point's screen
 * coordinates from screenWidth, screenHeight and calibrationMargin, records them in dstX/dstY, and
 * calls target_Click to animate the target image there through tween1. calibrationState selects
 * the current point; the state one past the last point finishes the run. Finishing signals an
 * external window, closes CalibrationForm, sends srcX/srcY to the device through a Worker thread,
 * and starts saving. CalibrationForm_KeyDown can abort the run, step back one point, or swap the
 * target image.
 */
namespace HIDSP15
{
	public partial class MainForm : System.Windows.Forms.Form {
		/// <summary>
		/// Moves CalibrationForm.target to the point for the current calibrationState and updates
		/// the "n/total" progress text. The layout depends on CalibrationAccuracy. doCalibration
		/// calls it after computing the point and before storing it, so the animation and the
		/// stored coordinates describe the same point.
		/// </summary>
		private void target_Click() {
			// The sound plays on every call, even when no case below matches.
			if (checkBoxSound.Checked) {
				System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer("c:\\Windows\\Media\\chimes.wav");
				soundPlayer.Play();
			}

			// Accuracy 0, 1 and 2 give grids of 4, 9 and 25 points. Any other value leaves the
			// target where it is and the text unchanged.
			switch (CalibrationAccuracy) {
			case 0:
				// pointcount is only read here. Once it reaches the grid's limit (4, 10 or 26),
				// the target stays where it is and the progress text is no longer updated.
				if (pointcount < 4) {
					switch (calibrationState) {
					case 1:
						// Each position is the target's top-left corner, offset by half the target
						// size so that its centre sits on the calibration point. With a 1920x1080
						// screen, margin 0.05 and a 32x32 target, x = (int)(96 - 16) = 80 and y =
						// 54 - 16 = 38, so the centre lands at (96, 54). That is the point
						// doCalibration stores for state 1. Width / 2 is integer division, so a
						// 33-pixel target is offset by 16.
						tween1.startTweenEvent(CalibrationForm.target,
							(int)(screenWidth * calibrationMargin - CalibrationForm.target.Width / 2), (int)(screenHeight * calibrationMargin) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 2:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth - (screenWidth * calibrationMargin + CalibrationForm.target.Width / 2)),
							(int)(screenHeight * calibrationMargin) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 3:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * calibrationMargin - CalibrationForm.target.Width / 2), (int)(screenHeight - (screenHeight * calibrationMargin + CalibrationForm.target.Height / 2)), "easeoutexpo", 60);
						break;
					case 4:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth - (screenWidth * calibrationMargin + CalibrationForm.target.Width / 2)), (int)(screenHeight - (screenHeight * calibrationMargin + CalibrationForm.target.Height / 2)), "easeoutexpo", 60);
						break;
					}
					// Runs whenever pointcount is below the limit, including for a
					// calibrationState that matches no case. In that case the text shows the
					// number but the target does not move.
					CalibrationForm.DisplayText.Text = calibrationState.ToString() + "/4";
				}

				break;
			case 1:
				// The cases are listed out of order, but the positions follow a snake path. States
				// 1-3 go down the left column, 4-6 go up the middle column (bottom, centre, top),
				// and 7-9 go down the right column. doCalibration uses the same order.
				if (pointcount < 10) {
					switch (calibrationState) {
					case 7:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth - (screenWidth * calibrationMargin + CalibrationForm.target.Width / 2)),
							(int)(screenHeight * calibrationMargin) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 3:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * calibrationMargin - CalibrationForm.target.Width / 2),
							(int)(screenHeight - (screenHeight * calibrationMargin + CalibrationForm.target.Height / 2)), "easeoutexpo", 60);
						break;
					case 9:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth - (screenWidth * calibrationMargin + CalibrationForm.target.Width / 2)),
							(int)(screenHeight - (screenHeight * calibrationMargin + CalibrationForm.target.Height / 2)), "easeoutexpo", 60);
						break;
					case 1:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * calibrationMargin - CalibrationForm.target.Width / 2),
							(int)(screenHeight * calibrationMargin) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 2:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * calibrationMargin - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.5) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 5:
						tween1.startTweenEvent(CalibrationForm.target, (int)(
							screenWidth * 0.5 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.5) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 8:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth - (screenWidth * calibrationMargin + CalibrationForm.target.Width / 2)),
							(int)(screenHeight * 0.5) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 6:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.5 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * calibrationMargin) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 4:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.5 - CalibrationForm.target.Width / 2),
							(int)(screenHeight - (screenHeight * calibrationMargin + CalibrationForm.target.Height / 2)), "easeoutexpo", 60);
						break;
					}
					CalibrationForm.DisplayText.Text = calibrationState.ToString() + "/9";
				}

				break;
			case 2:
				// The 25-point grid uses columns at margin, 0.25, 0.5, 0.75 and 1 - margin, and
				// rows at the same fractions. The path snakes in blocks of five: states 1-5 go
				// down the left column, 6-10 go up the 0.25 column, 11-15 go down the middle,
				// 16-20 go up the 0.75 column, and 21-25 go down the right column.
				if (pointcount < 26) {
					switch (calibrationState) {
					case 1:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * calibrationMargin - CalibrationForm.target.Width / 2), (int)
							(screenHeight * calibrationMargin) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 2:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * calibrationMargin - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.25) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 3:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * calibrationMargin - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.5) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 4:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * calibrationMargin - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.75) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 5:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * calibrationMargin - CalibrationForm.target.Width / 2),
							(int)(screenHeight - (screenHeight * calibrationMargin + CalibrationForm.target.Height / 2)), "easeoutexpo", 60);
						break;
					case 6:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.25 - CalibrationForm.target.Width / 2),
							(int)(screenHeight - (screenHeight * calibrationMargin + CalibrationForm.target.Height / 2)), "easeoutexpo", 60);
						break;
					case 7:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.25 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.75) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 8:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.25 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.5) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 9:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.25 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.25) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 10:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.25 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * calibrationMargin) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 11:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.5 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * calibrationMargin) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 12:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.5 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.25) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 13:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.5 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.5) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 14:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.5 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.75) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 15:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.5 - CalibrationForm.target.Width / 2),
							(int)(screenHeight - (screenHeight * calibrationMargin + CalibrationForm.target.Height / 2)), "easeoutexpo", 60);
						break;
					case 16:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.75 - CalibrationForm.target.Width / 2),
							(int)(screenHeight - (screenHeight * calibrationMargin + CalibrationForm.target.Height / 2)), "easeoutexpo", 60);
						break;
					case 17:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.75 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.75) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 18:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.75 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.5) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 19:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.75 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.25) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 20:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * 0.75 - CalibrationForm.target.Width / 2),
							(int)(screenHeight * calibrationMargin) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 21:
						// screenWidth * (1f - calibrationMargin) is the same edge as screenWidth -
						// screenWidth * calibrationMargin used in the other grids. With width 1920
						// and margin 0.05, it is 1824.
						tween1.startTweenEvent(CalibrationForm.target, (int)
							(screenWidth * (1f - calibrationMargin) - CalibrationForm.target.Width / 2),
							(int)(screenHeight * calibrationMargin) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 22:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * (1f - calibrationMargin) - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.25) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 23:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * (1f - calibrationMargin) - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.5) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 24:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * (1f - calibrationMargin) - CalibrationForm.target.Width / 2),
							(int)(screenHeight * 0.75) - CalibrationForm.target.Height / 2, "easeoutexpo", 60);
						break;
					case 25:
						tween1.startTweenEvent(CalibrationForm.target, (int)(screenWidth * (1f - calibrationMargin) - CalibrationForm.target.Width / 2), (int)(screenHeight - (screenHeight * calibrationMargin + CalibrationForm.target.Height / 2)), "easeoutexpo", 60);
						break;
					}
					CalibrationForm.DisplayText.Text = calibrationState.ToString() + "/25";
				}

				break;
			}
		}

		/// <summary>
		/// Handles one calibration step for the current calibrationState. For a point state, it
		/// computes the target centre, animates the target there, and stores the centre at index
		/// calibrationState - 1 of dstX/dstY, so those arrays need at least 4, 9 or 25 slots. The
		/// state one past the last point finishes calibration. calibrationState is only read here;
		/// in this code, only CalibrationForm_KeyDown changes it.
		/// </summary>
		public void doCalibration() {
			// Without a calibration window there is nothing to position or close, so no step runs.
			if (CalibrationForm == null) {
				return;
			}

			// targetX and targetY are float, but most coordinates are truncated to whole pixels first.
			// Some branches, such as state 2 of the 4-point grid and state 7 of the 9-point grid,
			// keep the fraction. For example, with width 1366 and margin 0.05, those store 1297.7
			// while the truncating form gives 1366 - 68 = 1298.
			float targetX = 0f;
			float targetY = 0f;
			switch (CalibrationAccuracy) {
			case 0:
				switch (calibrationState) {
				// The 4-point grid visits the corners in the order top-left, top-right,
				// bottom-left, bottom-right. Each case stores the point after target_Click has
				// started moving the target there.
				case 1: {
						targetX = (int)(screenWidth * calibrationMargin);
						targetY = (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 2: {
						targetX = screenWidth - screenWidth * calibrationMargin;
						targetY = (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 3: {
						targetX = (int)(screenWidth * calibrationMargin);
						targetY = screenHeight - (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 4: {
						targetX = screenWidth - (int)(screenWidth * calibrationMargin);
						targetY = screenHeight - (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				// State 5 ends a 4-point run. Any state above it, or 0, matches no case and only
				// updates target2's visibility below.
				case 5: {
						// Looks up a window by two titles in turn and sends message 32791 to the
						// first one found. If neither title exists, nothing is sent and finishing
						// continues.
						System.IntPtr intPtr = Win32Api.FindWindow(null, "LightPenIII");
						if (intPtr != System.IntPtr.Zero) {
							Win32Api.SendMessage(intPtr, 32791u, System.IntPtr.Zero, System.IntPtr.Zero);
						} else {
							intPtr = Win32Api.FindWindow(null, "LightPen Plus");
							if (intPtr != System.IntPtr.Zero) {
								Win32Api.SendMessage(intPtr, 32791u, System.IntPtr.Zero, System.IntPtr.Zero);
							}
						}

						// The form is closed and disposed before the device calls. After this the
						// pen-related checkboxes are set and the cursor is shown again.
						CalibrationForm.Close();
						CalibrationForm.Dispose();
						checkBoxLens.Checked = true;
						checkBoxDriver.Checked = true;
						System.Windows.Forms.Cursor.Show();
						// The first argument is the point count (4 here, 9 in the 9-point branch).
						// The margin is sent as a truncated whole percentage: 0.05 becomes 5.
						SetDriverLessCalibrationData(4, (byte)(calibrationMargin * 100f), srcX, srcY, false);
						// Waits one second on this thread, then saves synchronously through the
						// save button's handler. The 4-point run saves this way, unlike the
						// threaded jobSave used by the other two grids.
						System.Threading.Thread.Sleep(1000);
						buttonSaveparam_Click(null, null);
						cursorControl = false;
						IntoCalibration = false;
						break;
					   }
				}

				break;
			// The 9-point grid stores the same snake order that target_Click animates: left column
			// downward, middle column upward, right column downward.
			case 1: {
					switch (calibrationState) {
					case 1: {
							targetX = (int)(screenWidth * calibrationMargin);
							targetY = (int)(screenHeight * calibrationMargin);
							target_Click();
							dstX[calibrationState - 1] = targetX;
							dstY[calibrationState - 1] = targetY;
							break;
						}
					case 2: {
							targetX = (int)(screenWidth * calibrationMargin);
							targetY = (int)(screenHeight * 0.5);
							target_Click();
							dstX[calibrationState - 1] = targetX;
							dstY[calibrationState - 1] = targetY;
							break;
						}
					case 3: {
							targetX = (int)(screenWidth * calibrationMargin);
							targetY = screenHeight - (int)(screenHeight * calibrationMargin);
							target_Click();
							dstX[calibrationState - 1] = targetX;
							dstY[calibrationState - 1] = targetY;
							break;
						}
					case 4: {
							targetX = (int)(screenWidth * 0.5);
							targetY = screenHeight - (int)(screenHeight * calibrationMargin);
							target_Click();
							dstX[calibrationState - 1] = targetX;
							dstY[calibrationState - 1] = targetY;
							break;
						}
					case 5: {
							targetX = (int)(screenWidth * 0.5);
							targetY = (int)(screenHeight * 0.5);
							target_Click();
							dstX[calibrationState - 1] = targetX;
							dstY[calibrationState - 1] = targetY;
							break;
						}
					case 6: {
							targetX = (int)(screenWidth * 0.5);
							targetY = (int)(screenHeight * calibrationMargin);
							target_Click();
							dstX[calibrationState - 1] = targetX;
							dstY[calibrationState - 1] = targetY;
							break;
						}
					case 7: {
							targetX = screenWidth - screenWidth * calibrationMargin;
							targetY = (int)(screenHeight * calibrationMargin);
							target_Click();
							dstX[calibrationState - 1] = targetX;
							dstY[calibrationState - 1] = targetY;
							break;
						}
					case 8: {
							targetX = screenWidth - (int)(screenWidth * calibrationMargin);
							targetY = (int)(screenHeight * 0.5);
							target_Click();
							dstX[calibrationState - 1] = targetX;
							dstY[calibrationState - 1] = targetY;
							break;
						}
					case 9: {
							targetX = screenWidth - (int)(screenWidth * calibrationMargin);
							targetY = screenHeight - (int)(screenHeight * calibrationMargin);
							target_Click();
							dstX[calibrationState - 1] = targetX;
							dstY[calibrationState - 1] = targetY;
							break;
						}
					// State 10 ends a 9-point run. It follows the 4-point finish, but also calls
					// the mask handler and saves on a background thread.
					case 10: {
							System.IntPtr intPtr = Win32Api.FindWindow(null, "LightPenIII");
							if (intPtr != System.IntPtr.Zero) {
								Win32Api.SendMessage(intPtr, 32791u, System.IntPtr.Zero, System.IntPtr.Zero);
							} else {
								intPtr = Win32Api.FindWindow(null, "LightPen Plus");
								if (intPtr != System.IntPtr.Zero) {
									Win32Api.SendMessage(intPtr, 32791u, System.IntPtr.Zero, System.IntPtr.Zero);
								}
							}

							CalibrationForm.Close();
							CalibrationForm.Dispose();
							// The handler is called directly with null sender and args, so it must
							// not depend on them.
							checkBoxMask_CheckedChanged(null, null);
							checkBoxLens.Checked = true;
							checkBoxDriver.Checked = true;
							System.Windows.Forms.Cursor.Show();
							SetDriverLessCalibrationData(9, (byte)(calibrationMargin * 100f), srcX, srcY, false);
							// jobSave runs on its own thread, so the flags below are cleared
							// without waiting for the save to end.
							System.Threading.Thread thread = new System.Threading.Thread(jobSave);
							thread.Start();
							cursorControl = false;
							IntoCalibration = false;
							// When PenMode is 1, a 9-point run is followed at once by a gain
							// calibration through that button's handler.
							if (PenMode == 1) {
								buttonGainCalibration_Click(null, null);
							}

							break;
						}
					}

					break;
				}
			// The 25-point grid stores its points in the five-column snake order also used by
			// target_Click.
			case 2:
				switch (calibrationState) {
				case 1: {
						targetX = (int)(screenWidth * calibrationMargin);
						targetY = (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 2: {
						targetX = (int)(screenWidth * calibrationMargin);
						targetY = (int)(screenHeight * 0.25);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 3: {
						targetX = (int)(screenWidth * calibrationMargin);
						targetY = (int)(screenHeight * 0.5);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 4: {
						targetX = (int)(screenWidth * calibrationMargin);
						targetY = (int)(screenHeight * 0.75);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 5: {
						targetX = (int)(screenWidth * calibrationMargin);
						targetY = screenHeight - (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 6: {
						targetX = (int)(screenWidth * 0.25);
						targetY = screenHeight - (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 7: {
						targetX = (int)(screenWidth * 0.25);
						targetY = (int)(screenHeight * 0.75);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 8: {
						targetX = (int)(screenWidth * 0.25);
						targetY = (int)(screenHeight * 0.5);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 9: {
						targetX = (int)(screenWidth * 0.25);
						targetY = (int)(screenHeight * 0.25);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 10: {
						targetX = (int)(screenWidth * 0.25);
						targetY = (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 11: {
						targetX = (int)(screenWidth * 0.5);
						targetY = (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 12: {
						targetX = (int)(screenWidth * 0.5);
						targetY = (int)(screenHeight * 0.25);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 13: {
						targetX = (int)(screenWidth * 0.5);
						targetY = (int)(screenHeight * 0.5);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 14: {
						targetX = (int)(screenWidth * 0.5);
						targetY = (int)(screenHeight * 0.75);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 15: {
						targetX = (int)(screenWidth * 0.5);
						targetY = screenHeight - (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 16: {
						targetX = (int)(screenWidth * 0.75);
						targetY = screenHeight - (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 17: {
						targetX = (int)(screenWidth * 0.75);
						targetY = (int)(screenHeight * 0.75);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 18: {
						targetX = (int)(screenWidth * 0.75);
						targetY = (int)(screenHeight * 0.5);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 19: {
						targetX = (int)(screenWidth * 0.75);
						targetY = (int)(screenHeight * 0.25);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 20: {
						targetX = (int)(screenWidth * 0.75);
						targetY = (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 21: {
						targetX = screenWidth - (int)(screenWidth * calibrationMargin);
						targetY = (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 22: {
						targetX = screenWidth - (int)(screenWidth * calibrationMargin);
						targetY = (int)(screenHeight * 0.25);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 23: {
						targetX = screenWidth - (int)(screenWidth * calibrationMargin);
						targetY = (int)(screenHeight * 0.5);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 24: {
						targetX = screenWidth - (int)(screenWidth * calibrationMargin);
						targetY = (int)(screenHeight * 0.75);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				case 25: {
						targetX = screenWidth - (int)(screenWidth * calibrationMargin);
						targetY = screenHeight - (int)(screenHeight * calibrationMargin);
						target_Click();
						dstX[calibrationState - 1] = targetX;
						dstY[calibrationState - 1] = targetY;
						break;
					   }
				// State 26 ends a 25-point run. The calibration data is sent in three calls,
				// passing 0, 10 and 20 as the first argument.
				case 26: {
						System.IntPtr intPtr = Win32Api.FindWindow(null, "LightPenIII");
						if (intPtr != System.IntPtr.Zero) {
							Win32Api.SendMessage(intPtr, 32791u, System.IntPtr.Zero, System.IntPtr.Zero);
						} else {
							intPtr = Win32Api.FindWindow(null, "LightPen Plus");
							if (intPtr != System.IntPtr.Zero) {
								Win32Api.SendMessage(intPtr, 32791u, System.IntPtr.Zero, System.IntPtr.Zero);
							}
						}

						CalibrationForm.Close();
						CalibrationForm.Dispose();
						checkBoxLens.Checked = true;
						checkBoxDriver.Checked = true;
						System.Windows.Forms.Cursor.Show();
						// Each call blocks for CmdTimeout, and 1500 ms pauses separate them. This
						// thread is therefore held for at least 3 × CmdTimeout + 3000 ms before
						// jobSave starts.
						SetDriverLessCalibrationData25P(0, (byte)(calibrationMargin * 100f), srcX, srcY, false);
						System.Threading.Thread.Sleep(1500);
						SetDriverLessCalibrationData25P(10, (byte)(calibrationMargin * 100f), srcX, srcY, false);
						System.Threading.Thread.Sleep(1500);
						SetDriverLessCalibrationData25P(20, (byte)(calibrationMargin * 100f), srcX, srcY, false);
						System.Threading.Thread thread = new System.Threading.Thread(jobSave);
						thread.Start();
						cursorControl = false;
						IntoCalibration = false;
						break;
					   }
				}

				break;
			}

			// Runs after every step, including the finishing ones. target2 is shown only while the
			// first point is active.
			if (calibrationState == 1) {
				CalibrationForm.target2.Visible = true;
			} else {
				CalibrationForm.target2.Visible = false;
			}
		}

		/// <summary>
		/// Sends calibration data to the device identified by USBDevicePID. The send runs on a new
		/// thread through Worker.DoSetDriverLessCalibrationData25P, while this method waits a fixed
		/// CmdTimeout. No result from the worker is read here.
		/// </summary>
		public void SetDriverLessCalibrationData25P(byte calibrationPoints, byte edgepercent, float[] PointsX, float[] PointsY, bool RunLensCorrection) {
			MainForm.Worker worker = new MainForm.Worker(USBDevicePID, calibrationPoints, edgepercent, PointsX, PointsY, RunLensCorrection);
			System.Threading.Thread thread = new System.Threading.Thread(worker.DoSetDriverLessCalibrationData25P);
			thread.Start();

			// Spins until the new thread reports IsAlive, so that the timed wait starts only once
			// the worker is running.
			do {
			} while (!thread.IsAlive);

			// The wait happens on the calling thread. When called from the form's handlers, this
			// blocks the UI for CmdTimeout each time.
			System.Threading.Thread.Sleep(CmdTimeout);
			textBoxMSG.Text = " SetDriverLessCalibrationData25P >> OK";
			// If the worker has not finished within the wait, it is first asked to stop and then
			// aborted.
			if (thread.IsAlive) {
				worker.RequestStop();
			}

			thread.Abort();
		}

		/// <summary>
		/// Same flow as the 25-point version but uses Worker.DoSetDriverLessCalibrationData. After
		/// the timed wait and before the status text is written, it also calls worker.RequestValue.
		/// </summary>
		public void SetDriverLessCalibrationData(byte calibrationPoints, byte edgepercent, float[] PointsX, float[] PointsY, bool RunLensCorrection) {
			MainForm.Worker worker = new MainForm.Worker(USBDevicePID, calibrationPoints, edgepercent, PointsX, PointsY, RunLensCorrection);
			System.Threading.Thread thread = new System.Threading.Thread(worker.DoSetDriverLessCalibrationData);
			thread.Start();

			do {
			} while (!thread.IsAlive);

			System.Threading.Thread.Sleep(CmdTimeout);
			worker.RequestValue();
			textBoxMSG.Text = " SetDriverLessCalibrationData >> OK";
			if (thread.IsAlive) {
				worker.RequestStop();
			}

			thread.Abort();
		}

		/// <summary>
		/// Keyboard control for the calibration window. Key code 27 aborts the run, 38 goes back
		/// one point, and 68 and 85 swap the target image. The key code is cast to byte before
		/// comparison.
		/// </summary>
		private void CalibrationForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Aborting mirrors the finishing branches: it signals the external window, stops
			// timerFront, restores the checkboxes, and closes the form. It does not send
			// calibration data or save.
			if ((byte)e.KeyCode == 27) {
				System.IntPtr intPtr = Win32Api.FindWindow(null, "LightPenIII");
				if (intPtr != System.IntPtr.Zero) {
					Win32Api.SendMessage(intPtr, 32791u, System.IntPtr.Zero, System.IntPtr.Zero);
				} else {
					intPtr = Win32Api.FindWindow(null, "LightPen Plus");
					if (intPtr != System.IntPtr.Zero) {
						Win32Api.SendMessage(intPtr, 32791u, System.IntPtr.Zero, System.IntPtr.Zero);
					}
				}

				System.Windows.Forms.Cursor.Show();
				// The pointer goes back to last_Point, the position stored before calibration.
				System.Windows.Forms.Cursor.Position = last_Point;
				CalibrationForm.timerFront.Stop();
				checkBoxMask_CheckedChanged(null, null);
				checkBoxLens.Checked = true;
				checkBoxDriver.Checked = true;
				CalibrationForm.Close();
				CalibrationForm.Dispose();
				cursorControl = false;
				IntoCalibration = false;
				// State 0 matches no case in doCalibration or target_Click. The early return skips
				// the target2 handling at the end, since the form is disposed.
				calibrationState = 0;
				return;
			}

			// Goes back one point and redoes it, re-animating the target and overwriting that
			// point's dstX/dstY entry. At state 1, state 1 is simply repeated.
			if ((byte)e.KeyCode == 38) {
				if (calibrationState > 1) {
					calibrationState--;
				}

				doCalibration();
				CalibrationForm.Refresh();
			}

			// Only the target's image changes here; its position and calibrationState stay the
			// same.
			if ((byte)e.KeyCode == 68) {
				CalibrationForm.target.Image = bmpDOWN;
				CalibrationForm.Refresh();
			} else if ((byte)e.KeyCode == 85) {
				CalibrationForm.target.Image = bmpUP;
				CalibrationForm.Refresh();
			}

			// Repeats doCalibration's rule after any other key, so target2 is shown only at the
			// first point.
			if (calibrationState == 1) {
				CalibrationForm.target2.Visible = true;
				return;
			}

			CalibrationForm.target2.Visible = false;
		}
	}
}
