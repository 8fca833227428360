// Stand-in for the outside software-protection component that MyRegister calls. It is not the
// real component: it holds only the member that MyRegister calls, and it always refuses.
using System;

public class SoftwareProtection
{
	public static void RunCheck()
	{
		Console.Error.WriteLine("SoftwareProtection: no valid licence was found.");
		Environment.Exit(1);
	}
}
