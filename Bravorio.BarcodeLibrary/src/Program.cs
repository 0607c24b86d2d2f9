/*
 * Starts the application by running a new BarcodeLibrary window as the main form on an STA thread.
 */
using System;
using System.Windows.Forms;

using System.Drawing.Printing;


using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Barcode;

using log4net.Config;


namespace Bravorio.BarcodeLibrary
{
	public class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.Run(new BarcodeLibrary());
		}
	}
}
