// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): a button of the program (event click).
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedButton : Button
	{
		private b4p b4p;
		public string name;

		public CEnhancedButton(b4p b4p)
		{
			this.b4p = b4p;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}
}
