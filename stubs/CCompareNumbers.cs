// Stands in for the Basic4ppc runtime: the type of b4p.numbersCompare, which this program never uses.
namespace Dbasic
{
	public class CCompareNumbers
	{
	}
}
