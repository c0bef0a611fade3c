// Stands in for the Basic4ppc runtime: a file stream the program keeps in b4p.htStreams.
namespace Dbasic
{
	public interface IStream
	{
		void Close();
	}
}
