// Stands in for the .NET Compact Framework's soft keyboard (Microsoft.WindowsCE.Forms.InputPanel);
// there is none here, so Enabled is only kept.
namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		public bool Enabled { get; set; }
	}
}
