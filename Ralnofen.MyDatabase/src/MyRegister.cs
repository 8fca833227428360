namespace Ralnofen.MyDatabase 
{
	using System;

	public class MyRegister
	{
		public MyRegister()
		{
		}
		/// <summary>
		/// Entry point, running on a single-threaded COM apartment thread.
		/// </summary>
		[STAThread]
		static void Main()
		{	
			// The program's entire run is this one call.
			SoftwareProtection.RunCheck();
		}
	}
}
