/*
 * Launches the frmPrintImage form with the application's startup folder and command-line
 * arguments, after static constructors call LanvaRia.Startup.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ePhotoPrinter;
using KUtil;

namespace dalnoza.print
{
	static class Program
	{
		/// <summary>
		/// Runs before Main, so LanvaRia.Startup finishes before the form is created.
		/// </summary>
		static Program()
        {
            LanvaRia.Startup();
        }

		[STAThread]
		static void Main(string[] args)
		{
			Application.Run(new frmPrintImage(Application.StartupPath, new ArrayList(args)));
		}
	}
	public static class ImageAccessor
	{
		static ImageAccessor()
        {
            LanvaRia.Startup();
        }
	}
}
