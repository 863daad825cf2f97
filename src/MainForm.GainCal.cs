/*
 * Places the controls of installGainDialog as fractions of screenWidth and screenHeight, with
 * sixteen target buttons on a four-by-four grid and a value label above each, and handles a press
 * on each target. All sixteen target handlers use one protocol built on shared MainForm fields. A
 * press while TouchDown is false opens a capture: it records the target in DownPointIndex, clears
 * ten counters in ArrayTouchDownCount, sets TouchDown and InProcess, calls
 * SetTargetPointMode(true) and starts timerCheckDownLoop. The next press reads those counters,
 * shows them in labelAllData, shows a notice through UserResetBoxOK, and stores a status in
 * PArrayDown for the pressed target. Because TouchDown is a single flag, presses handled here
 * alternate between opening and closing a capture.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using HIDSP15.Properties;

namespace HIDSP15
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sets every control's Location from screenWidth and screenHeight when the dialog loads,
        /// and sets the captions of the two buttons. Each value is cast to int before it is
        /// multiplied or divided, so every fraction truncates: with a width of 1366, (int)1366/8 is
        /// 170 (not 170.75) and 3*1366/8 is 4098/8 = 512. Sizes are not changed, so every offset
        /// below uses each control's current Width and Height.
        /// </summary>
        void installGainDialog_Load(object sender, EventArgs e)
        {
            // The picture sits one eighth of the way across and 30 pixels below the quarter-height
            // line: on a 1920x1080 screen it goes to (240, 2*1080/8+30) = (240, 300).
            installGainDialog.pictureBox1G.Location = new Point((int)screenWidth / 8, 2 * (int)screenHeight / 8 + 30);

            // Centres Cancel horizontally and puts its middle at three quarters of the height: a
            // 120x40 button on 1920x1080 goes to (960-60, 810-20) = (900, 790).
            installGainDialog.buttonPCancel.Location = new Point((int)screenWidth / 2 - installGainDialog.buttonPCancel.Width / 2, 3 * (int)screenHeight / 4 - installGainDialog.buttonPCancel.Height / 2);
            installGainDialog.buttonPCancel.Text = CancelStr;

            // Save must be placed after Cancel because both of its coordinates come from Cancel.
            // Its X uses Cancel's width, and its Y is Cancel's Y minus twice Save's own height,
            // which leaves a gap of one Save height: with the numbers above, 790-2*40 = 710,
            // ending at 750.
            installGainDialog.buttonPSave.Location = new Point((int)screenWidth / 2 - installGainDialog.buttonPCancel.Width / 2, installGainDialog.buttonPCancel.Location.Y - installGainDialog.buttonPSave.Height * 2);
            installGainDialog.buttonPSave.Text = OKStr;

            // labelAllData shares Cancel's left edge and sits 30 pixels above the bottom of the
            // screen area, for example at y = 1050 on a 1080-high screen.
            installGainDialog.labelAllData.Location = new Point(installGainDialog.buttonPCancel.Location.X, (int)screenHeight - 30);
            // labelGText goes 10 pixels under Cancel's bottom edge: 790+40+10 = 840 with the
            // example sizes.
            installGainDialog.labelGText.Location = new Point(installGainDialog.buttonPCancel.Location.X, installGainDialog.buttonPCancel.Location.Y + installGainDialog.buttonPCancel.Height + 10);

            // Half of buttonGP1S's width is subtracted from both X and Y of every target, so each
            // grid point becomes that target's top-left corner offset by j in both directions.
            // With a 100-wide button, j is 50, and the grid point is the button's centre if its
            // height is also 100.
            int j = installGainDialog.buttonGP1S.Width / 2;

            bool isSXX = false;
            if (isSXX == true)
            {
                installGainDialog.buttonGP1S.Location = new Point((int)screenWidth / 16 - j, (int)screenHeight / 8 - j);
            }
            else
            {
                // Column one is at one eighth of the width and row one at one eighth of the
                // height: on 1920x1080 with j = 50, GP1S lands at (240-50, 135-50) = (190, 85).
                installGainDialog.buttonGP1S.Location = new Point((int)screenWidth / 8 - j, (int)screenHeight / 8 - j);
            }
            // Columns are a quarter-width apart (480 pixels at 1920): column two is at 720-50 =
            // 670 and column three at 1200-50 = 1150.
            installGainDialog.buttonGP2S.Location = new Point(3 * (int)screenWidth / 8 - j, (int)screenHeight / 8 - j);
            installGainDialog.buttonGP3S.Location = new Point(5 * (int)screenWidth / 8 - j, (int)screenHeight / 8 - j);
            if (isSXX == true)
            {
                installGainDialog.buttonGP4S.Location = new Point(15 * (int)screenWidth / 16 - j, (int)screenHeight / 8 - j);
            }
            else
            {
                // Column four is at seven eighths: 1680-50 = 1630 at 1920 wide, which completes
                // the 190, 670, 1150, 1630 column set.
                installGainDialog.buttonGP4S.Location = new Point(7 * (int)screenWidth / 8 - j, (int)screenHeight / 8 - j);
            }

            // Each value label takes its target's X and sits 20 pixels above the target's top
            // edge, so labels must be placed after their buttons. labelV1 goes to (190, 65) in the
            // running example.
            installGainDialog.labelV1.Location = new Point(installGainDialog.buttonGP1S.Location.X, installGainDialog.buttonGP1S.Location.Y - 20);
            installGainDialog.labelV2.Location = new Point(installGainDialog.buttonGP2S.Location.X, installGainDialog.buttonGP2S.Location.Y - 20);
            installGainDialog.labelV3.Location = new Point(installGainDialog.buttonGP3S.Location.X, installGainDialog.buttonGP3S.Location.Y - 20);
            installGainDialog.labelV4.Location = new Point(installGainDialog.buttonGP4S.Location.X, installGainDialog.buttonGP4S.Location.Y - 20);


            if (isSXX == true)
            {
                installGainDialog.buttonGP5S.Location = new Point((int)screenWidth / 16 - j, 3 * (int)screenHeight / 8 - j);
            }
            else
            {
                // Row two is at three eighths of the height, a quarter-height (270 pixels at 1080)
                // below row one: Y = 405-50 = 355.
                installGainDialog.buttonGP5S.Location = new Point((int)screenWidth / 8 - j, 3 * (int)screenHeight / 8 - j);
            }
            installGainDialog.buttonGP6S.Location = new Point(3 * (int)screenWidth / 8 - j, 3 * (int)screenHeight / 8 - j);
            installGainDialog.buttonGP7S.Location = new Point(5 * (int)screenWidth / 8 - j, 3 * (int)screenHeight / 8 - j);
            if (isSXX == true)
            {
                installGainDialog.buttonGP8S.Location = new Point(15 * (int)screenWidth / 16 - j, 3 * (int)screenHeight / 8 - j);
            }
            else
            {
                installGainDialog.buttonGP8S.Location = new Point(7 * (int)screenWidth / 8 - j, 3 * (int)screenHeight / 8 - j);
            }

            // The row-two labels follow the same rule, landing at Y = 355-20 = 335.
            installGainDialog.labelV5.Location = new Point(installGainDialog.buttonGP5S.Location.X, installGainDialog.buttonGP5S.Location.Y - 20);
            installGainDialog.labelV6.Location = new Point(installGainDialog.buttonGP6S.Location.X, installGainDialog.buttonGP6S.Location.Y - 20);
            installGainDialog.labelV7.Location = new Point(installGainDialog.buttonGP7S.Location.X, installGainDialog.buttonGP7S.Location.Y - 20);
            installGainDialog.labelV8.Location = new Point(installGainDialog.buttonGP8S.Location.X, installGainDialog.buttonGP8S.Location.Y - 20);


            if (isSXX == true)
            {
                installGainDialog.buttonGP9S.Location = new Point((int)screenWidth / 16 - j, 5 * (int)screenHeight / 8 - j);
            }
            else
            {
                // Row three is at five eighths of the height: Y = 675-50 = 625, so its labels sit
                // at 605.
                installGainDialog.buttonGP9S.Location = new Point((int)screenWidth / 8 - j, 5 * (int)screenHeight / 8 - j);
            }
            installGainDialog.buttonGP10S.Location = new Point(3 * (int)screenWidth / 8 - j, 5 * (int)screenHeight / 8 - j);
            installGainDialog.buttonGP11S.Location = new Point(5 * (int)screenWidth / 8 - j, 5 * (int)screenHeight / 8 - j);
            if (isSXX == true)
            {
                installGainDialog.buttonGP12S.Location = new Point(15 * (int)screenWidth / 16 - j, 5 * (int)screenHeight / 8 - j);
            }
            else
            {
                installGainDialog.buttonGP12S.Location = new Point(7 * (int)screenWidth / 8 - j, 5 * (int)screenHeight / 8 - j);
            }

            installGainDialog.labelV9.Location = new Point(installGainDialog.buttonGP9S.Location.X, installGainDialog.buttonGP9S.Location.Y - 20);
            installGainDialog.labelV10.Location = new Point(installGainDialog.buttonGP10S.Location.X, installGainDialog.buttonGP10S.Location.Y - 20);
            installGainDialog.labelV11.Location = new Point(installGainDialog.buttonGP11S.Location.X, installGainDialog.buttonGP11S.Location.Y - 20);
            installGainDialog.labelV12.Location = new Point(installGainDialog.buttonGP12S.Location.X, installGainDialog.buttonGP12S.Location.Y - 20);


            if (isSXX == true)
            {
                installGainDialog.buttonGP13S.Location = new Point((int)screenWidth / 16 - j, 7 * (int)screenHeight / 8 - j);
            }
            else
            {
                // Row four is at seven eighths of the height: Y = 945-50 = 895.
                installGainDialog.buttonGP13S.Location = new Point((int)screenWidth / 8 - j, 7 * (int)screenHeight / 8 - j);
            }
            installGainDialog.buttonGP14S.Location = new Point(3 * (int)screenWidth / 8 - j, 7 * (int)screenHeight / 8 - j);
            installGainDialog.buttonGP15S.Location = new Point(5 * (int)screenWidth / 8 - j, 7 * (int)screenHeight / 8 - j);
            if (isSXX == true)
            {
                installGainDialog.buttonGP16S.Location = new Point(15 * (int)screenWidth / 16 - j, 7 * (int)screenHeight / 8 - j);
            }
            else
            {
                installGainDialog.buttonGP16S.Location = new Point(7 * (int)screenWidth / 8 - j, 7 * (int)screenHeight / 8 - j);
            }

            // All four row-four targets share one Y, so every label in this row is placed at
            // 895-20 = 875, whichever row-four button its Y is read from.
            installGainDialog.labelV13.Location = new Point(installGainDialog.buttonGP13S.Location.X, installGainDialog.buttonGP13S.Location.Y - 20);
            installGainDialog.labelV14.Location = new Point(installGainDialog.buttonGP14S.Location.X, installGainDialog.buttonGP13S.Location.Y - 20);
            installGainDialog.labelV15.Location = new Point(installGainDialog.buttonGP15S.Location.X, installGainDialog.buttonGP14S.Location.Y - 20);
            installGainDialog.labelV16.Location = new Point(installGainDialog.buttonGP16S.Location.X, installGainDialog.buttonGP15S.Location.Y - 20);

        }

        /// <summary>
        /// Target 1 works as a two-press toggle. The first press starts sample capture and the
        /// second press ends it and scores the point. TouchDown is one flag shared by all sixteen
        /// targets, so the second press of any target takes the finish branch. That branch writes
        /// its results under this target's own index, not DownPointIndex.
        /// </summary>
        void buttonGP1S_MouseDown(object sender, MouseEventArgs e)
        {


            // Status 1 is written on every press, whether it opens or closes a capture; the
            // closing branch replaces it with 2 or 3. Refresh repaints the dialog at once, before
            // the branch runs.
            PArrayDown[1] = 1;
            installGainDialog.Refresh();

            // TouchDown false means no capture is open, so this press opens one for target 1.
            if (TouchDown == false)
            {
                DownPointIndex = 1;
                // Only slots 1 through 10 are cleared, which are the same ten slots the closing
                // branch reads. Counts left over from an earlier capture therefore cannot carry
                // into this one.
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP1S.Image = Resources.S4_2_1;

                // Setting TouchDown to true is what sends the next press of any target to the
                // closing branch.
                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                // The label always reads 100% here, whatever the counts below turn out to be.
                installGainDialog.labelV1.Text = "100%";

                string tempStr = "";

                int tempCount = 0;

                // A slot adds to tempCount only when it is above 1. For example, counts
                // 3,1,0,2,5,0,0,0,0,0 give tempCount 3 and tempStr "3-1-0-2-5-0-0-0-0-0-", with a
                // trailing dash.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP1S.Image = Resources.ins_ico_chk;

                // The notice is shown before the outcome is stored, so the PArrayDown and
                // ArrayTouchDownTotal writes below happen only after this call returns.
                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                // If at least one slot is above 1, the count goes into ArrayTouchDownTotal[1] and
                // the status becomes 3. Otherwise the status becomes 2, and ArrayTouchDownTotal[1]
                // keeps whatever value it held before.
                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[1] = tempCount;
                    PArrayDown[1] = 3;
                }
                else
                {
                    PArrayDown[1] = 2;
                }

                installGainDialog.Refresh();
                // TouchDown is cleared last, so the next press of any target opens a new capture.
                TouchDown = false;
            }
        }
        /// <summary>
        /// Bottom-right target (row four, column four). It uses the same open-then-close protocol
        /// as target 1, with index 16 in PArrayDown and ArrayTouchDownTotal and labelV16 for its
        /// text.
        /// </summary>
        void buttonGP16S_MouseDown(object sender, MouseEventArgs e)
        {



            PArrayDown[16] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // DownPointIndex is the one place where the target that opened the capture is
                // recorded; the closing branch below does not read it.
                DownPointIndex = 16;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP16S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV16.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // The threshold is strictly above 1: ten slots that all hold exactly 1 give
                // tempCount 0, so this target gets status 2 and no total.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP16S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[16] = tempCount;
                    PArrayDown[16] = 3;
                }
                else
                {
                    PArrayDown[16] = 2;
                }
                // This repaint follows the PArrayDown write, so the final 2 or 3 status is in
                // place before the dialog redraws.
                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row four, column three. It handles both halves of a capture for index 15 and writes its
        /// percentage to labelV15.
        /// </summary>
        void buttonGP15S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[15] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // This target is recorded as the opener, and the open branch sets no status other
                // than the 1 written above.
                DownPointIndex = 15;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP15S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV15.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // For example, counts 2,2,2,0,0,0,0,0,0,0 give tempCount 3 and therefore status 3
                // with ArrayTouchDownTotal[15] = 3.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP15S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[15] = tempCount;
                    PArrayDown[15] = 3;
                }
                else
                {
                    PArrayDown[15] = 2;
                }

                installGainDialog.Refresh();
                // Once cleared, the next press of target 15 or any other target goes back through
                // the opening branch.
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row four, column two. It runs the shared two-press sequence for index 14, with labelV14
        /// as its value label.
        /// </summary>
        void buttonGP14S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[14] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // Each opening press overwrites DownPointIndex, so it always holds the target of
                // the most recent opening press.
                DownPointIndex = 14;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP14S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV14.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // tempStr is rebuilt from scratch on each closing press, so labelAllData shows
                // only this capture's ten counts.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP14S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                // tempCount can range from 0 to 10, one for each slot above 1, so
                // ArrayTouchDownTotal[14] receives a value from 1 to 10 when it is written.
                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[14] = tempCount;
                    PArrayDown[14] = 3;
                }
                else
                {
                    PArrayDown[14] = 2;
                }

                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row four, column one. It runs the shared capture sequence for index 13, and its result
        /// text goes to labelV13.
        /// </summary>
        void buttonGP13S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[13] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                DownPointIndex = 13;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                // The S4_2_1 image marks this target while its capture is open; the closing branch
                // swaps it for ins_ico_chk.
                installGainDialog.buttonGP13S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV13.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // Slot 0 of ArrayTouchDownCount is never read, so counting starts at index 1 and
                // stops after index 10.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP13S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[13] = tempCount;
                    PArrayDown[13] = 3;
                }
                else
                {
                    // Status 2 means the capture closed with every slot at 1 or below.
                    PArrayDown[13] = 2;
                }

                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row three, column four. It runs the shared two-press capture with index 12 and labelV12.
        /// </summary>
        void buttonGP12S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[12] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // The opening branch changes nothing in ArrayTouchDownTotal, so a total from an
                // earlier capture of this target remains until the next capture scores above zero.
                DownPointIndex = 12;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP12S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV12.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // Each count is converted with ToString and followed by "-", so ten slots produce
                // ten numbers and ten dashes.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP12S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[12] = tempCount;
                    PArrayDown[12] = 3;
                }
                else
                {
                    PArrayDown[12] = 2;
                }

                installGainDialog.Refresh();
                // Clearing TouchDown here leaves InProcess and the timer as the opening branch set
                // them.
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row three, column three. It drives the shared two-press sequence for index 11 and sets
        /// labelV11.
        /// </summary>
        void buttonGP11S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[11] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // The counters are reset after DownPointIndex is set and before the timer starts,
                // so the capture begins from all zeros.
                DownPointIndex = 11;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP11S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV11.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // With counts 0,0,0,0,0,0,0,0,0,4, tempCount is 1 and tempStr is
                // "0-0-0-0-0-0-0-0-0-4-".
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP11S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    // The count is stored under index 11, matching the PArrayDown entry set beside
                    // it.
                    ArrayTouchDownTotal[11] = tempCount;
                    PArrayDown[11] = 3;
                }
                else
                {
                    PArrayDown[11] = 2;
                }

                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row three, column two. It uses the shared capture sequence with index 10 and labelV10.
        /// </summary>
        void buttonGP10S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[10] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // Index 10 in DownPointIndex refers to this target, not to slot 10 of
                // ArrayTouchDownCount, which is a sample counter.
                DownPointIndex = 10;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP10S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV10.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // The loop bound of 11 covers slots 1 to 10 inclusive, the same range the opening
                // branch cleared.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP10S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[10] = tempCount;
                    PArrayDown[10] = 3;
                }
                else
                {
                    // Status 2 is written without touching ArrayTouchDownTotal[10].
                    PArrayDown[10] = 2;
                }

                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row three, column one. It uses the shared two-press sequence with index 9 and labelV9.
        /// </summary>
        void buttonGP9S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[9] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // This press opens the capture; the status written before the branch stays at 1
                // until a closing press replaces it.
                DownPointIndex = 9;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP9S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV9.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // tempCount counts slots, not samples: counts 9,0,0,0,0,0,0,0,0,0 give tempCount
                // 1, even though one slot holds nine.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP9S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[9] = tempCount;
                    PArrayDown[9] = 3;
                }
                else
                {
                    PArrayDown[9] = 2;
                }

                // The dialog is repainted after the status is set and before TouchDown is cleared.
                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row two, column four. It uses the shared two-press capture with index 8 and labelV8.
        /// </summary>
        void buttonGP8S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[8] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // Recording 8 here and then clearing the ten counters sets up the state the
                // closing press reads.
                DownPointIndex = 8;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP8S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV8.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // The labelAllData text from this loop replaces the text left by any earlier
                // capture on any target.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP8S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    // When at least one slot is above 1, both arrays are updated at index 8
                    // together.
                    ArrayTouchDownTotal[8] = tempCount;
                    PArrayDown[8] = 3;
                }
                else
                {
                    PArrayDown[8] = 2;
                }

                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row two, column three. It uses the shared two-press capture with index 7 and labelV7.
        /// </summary>
        void buttonGP7S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[7] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // From here until the closing press, TouchDown stays true, and a press on any
                // target takes the closing branch.
                DownPointIndex = 7;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP7S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV7.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // Slots holding 0 or 1 still appear in tempStr, even though they do not raise
                // tempCount.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP7S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[7] = tempCount;
                    PArrayDown[7] = 3;
                }
                else
                {
                    // With every slot at 1 or below, target 7 ends with status 2.
                    PArrayDown[7] = 2;
                }

                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row two, column two. It uses the shared two-press capture with index 6 and labelV6.
        /// </summary>
        void buttonGP6S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[6] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // Opening press for target 6: the counters are zeroed before TouchDown is set, so
                // the closing branch starts from a known state.
                DownPointIndex = 6;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP6S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV6.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // For example, counts 1,1,1,1,1,1,1,1,1,2 give tempCount 1 (only the last slot
                // counts) and status 3 with a total of 1.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP6S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[6] = tempCount;
                    PArrayDown[6] = 3;
                }
                else
                {
                    PArrayDown[6] = 2;
                }

                // The repaint follows the status write, so it shows the final 2 or 3.
                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row two, column one. It uses the shared two-press capture with index 5 and labelV5.
        /// </summary>
        void buttonGP5S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[5] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // Target 5 becomes the recorded opener, replacing whichever target opened the
                // previous capture.
                DownPointIndex = 5;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP5S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV5.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // The closing branch reads the ten counters exactly as they stand when this press
                // arrives.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP5S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    // Total and status are written together under index 5 only when tempCount is
                    // positive.
                    ArrayTouchDownTotal[5] = tempCount;
                    PArrayDown[5] = 3;
                }
                else
                {
                    PArrayDown[5] = 2;
                }

                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row one, column four (top right). It uses the shared two-press capture with index 4 and
        /// labelV4.
        /// </summary>
        void buttonGP4S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[4] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // This is the opening branch for target 4; nothing is scored until the next press.
                DownPointIndex = 4;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP4S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV4.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // Each slot adds at most one to tempCount, so the largest total this can store is
                // 10.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP4S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[4] = tempCount;
                    PArrayDown[4] = 3;
                }
                else
                {
                    // Status 2 leaves ArrayTouchDownTotal[4] unchanged.
                    PArrayDown[4] = 2;
                }

                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row one, column three. It uses the shared two-press capture with index 3 and labelV3.
        /// </summary>
        void buttonGP3S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[3] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // Target 3 opens the capture here; the counters and flags set below are the ones
                // the next press reads.
                DownPointIndex = 3;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP3S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV3.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // For example, counts 0,5,0,5,0,0,0,0,0,0 give tempCount 2 and tempStr
                // "0-5-0-5-0-0-0-0-0-0-".
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP3S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    // Index 3 receives both the total and status 3 when any slot is above 1.
                    ArrayTouchDownTotal[3] = tempCount;
                    PArrayDown[3] = 3;
                }
                else
                {
                    PArrayDown[3] = 2;
                }

                installGainDialog.Refresh();
                TouchDown = false;
            }
        }
        /// <summary>
        /// Row one, column two. It uses the shared two-press capture with index 2 and labelV2.
        /// </summary>
        void buttonGP2S_MouseDown(object sender, MouseEventArgs e)
        {


            PArrayDown[2] = 1;
            installGainDialog.Refresh();

            if (TouchDown == false)
            {
                // Target 2 opens the capture, and its status remains 1 until a closing press sets
                // 2 or 3.
                DownPointIndex = 2;
                for (int i = 1; i < 11; i++)
                {
                    ArrayTouchDownCount[i] = 0;
                }
                installGainDialog.buttonGP2S.Image = Resources.S4_2_1;

                TouchDown = true;
                SetTargetPointMode(true);
                InProcess = true;
                timerCheckDownLoop.Start();
            }
            else
            {

                installGainDialog.labelV2.Text = "100%";

                string tempStr = "";

                int tempCount = 0;
                // The same ten-slot scan as every other target: a slot above 1 adds one to
                // tempCount, and every slot is appended to tempStr.
                for (int i = 1; i < 11; i++)
                {
                    if (ArrayTouchDownCount[i] > 1)
                    {
                        tempCount++;
                    }
                    tempStr = tempStr + ArrayTouchDownCount[i].ToString() + "-";
                }

                installGainDialog.labelAllData.Text = tempStr;

                installGainDialog.buttonGP2S.Image = Resources.ins_ico_chk;

                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);

                if (tempCount > 0)
                {
                    ArrayTouchDownTotal[2] = tempCount;
                    PArrayDown[2] = 3;
                }
                else
                {
                    // A capture with no slot above 1 leaves target 2 at status 2.
                    PArrayDown[2] = 2;
                }

                installGainDialog.Refresh();
                // Cleared last, so the next press of any target opens a new capture.
                TouchDown = false;
            }
        }
    }
}
