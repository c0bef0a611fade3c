// Stands in for the Basic4ppc runtime: a file opened for reading (FileOpen ... cRead).
namespace Dbasic
{
	public class CStreamReader : System.IO.StreamReader, IStream
	{
		public CStreamReader(string path, System.Text.Encoding encoding) : base(path, encoding)
		{
		}
	}
}
