/*
 * Starts the WinForms message loop on an STA thread with MainDialog as the main window.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// アプリケーションの開始
/// </summary>
internal static class Program
{
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new MainDialog());
	}
}
