// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): a panel of the program.
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedPanel : Panel
	{
		private b4p b4p;
		public string name;

		public CEnhancedPanel(b4p b4p)
		{
			this.b4p = b4p;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}
}
