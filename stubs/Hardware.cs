// Stands in for Basic4ppc's Hardware library (System.Hardware): only the clipboard, the one part this program uses.
using System.Windows.Forms;

namespace System
{
	public class Hardware
	{
		public void SetClipboardData(string text)
		{
			Clipboard.SetDataObject(text, true);
		}
	}
}
