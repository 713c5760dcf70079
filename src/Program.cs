/*
 * Shows the Load Samples window, then runs until Lay Down closes.
 */
using System;
using System.Windows.Forms;

namespace AlroVik
{
	public class Program
	{
		[STAThread]
		static void Main()
		{
			new frmSamples().Show();
			Application.Run(new frmLaydown());
		}
	}
}
