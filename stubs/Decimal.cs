// Stand-in for the Decimal library (Decimal.DecNumber, Decimal.DecOperators): declared by the program, never used.
namespace Decimal
{
	public class DecNumber
	{
	}

	public class DecOperators
	{
	}
}
