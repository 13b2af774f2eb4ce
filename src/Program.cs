/*
 * Runs Module1.Initialize first, then fmMain's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace SOLRIBEX
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Module1.Initialize();
			Application.EnableVisualStyles();
			Application.Run(new fmMain());
		}
	}
}
