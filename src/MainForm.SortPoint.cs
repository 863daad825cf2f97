/*
 * Orders a list of points from left to right by X with an in-place bubble sort.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using AForge;
using AForge.Imaging;
using AForge.Video;
using AForge.Video.DirectShow;

namespace HIDSP15
{
    public partial class MainForm : Form
	{
		/// <summary>
		/// Each outer pass carries the largest remaining X to the end. Swaps happen only on
		/// strictly smaller X, so equal-X points keep their order, and lists of zero or one point
		/// are untouched.
		/// </summary>
		void SortPointToList3x1(ref List<Point> centerPoint)
		{
			for (int crossPoint1 = 1; crossPoint1 <= (centerPoint.Count - 1); crossPoint1++)
			{
				for (int crossPoint2 = 1; crossPoint2 <= (centerPoint.Count - crossPoint1); crossPoint2++)
				{
					Point temp;
					if (centerPoint[crossPoint2].X < centerPoint[crossPoint2 - 1].X)
					{
						temp = centerPoint[crossPoint2];
						centerPoint[crossPoint2] = centerPoint[crossPoint2 - 1];
						centerPoint[crossPoint2 - 1] = temp;
					}
				}
			}
		}
    }
}
