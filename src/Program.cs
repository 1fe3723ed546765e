/*
 * Enables visual styles before any control is created, then runs MainForm's message loop on a
 * single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace DiskAlarm
{
	/// <summary>
	/// Starts DiskAlarm.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
