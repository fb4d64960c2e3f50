// Stand-in for the dzHW library (dzHW.dzHW): soft reset (reboot) of the Pocket PC.
// This machine is never reset: the request is printed as one line on standard error.
using System;

namespace dzHW
{
	public class dzHW
	{
		public void SoftReset()
		{
			Console.Error.WriteLine("dzHW: soft reset asked for (this machine is not reset)");
		}
	}
}
