// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): a text box of the program.
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedTextBox : TextBox
	{
		private b4p b4p;
		public string name;

		public CEnhancedTextBox(b4p b4p)
		{
			this.b4p = b4p;
		}

		public bool multiline
		{
			get { return Multiline; }
			set { Multiline = value; }
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}
}
