// Stand-in for the FTP library (FTP.FTP): declared by the program, never used.
namespace FTP
{
	public class FTP
	{
	}
}
