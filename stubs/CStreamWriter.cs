// Stands in for the Basic4ppc runtime: a file opened for writing (FileOpen ... cWrite).
namespace Dbasic
{
	public class CStreamWriter : System.IO.StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, System.Text.Encoding encoding) : base(path, append, encoding)
		{
		}
	}
}
