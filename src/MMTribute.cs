/*
 * Starts the Windows Forms application with visual styles and runs the main screen.
 */
using System;
using System.Windows.Forms;

namespace MMTribute
{
	static class MMTribute
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainScreen());
		}
	}
}
