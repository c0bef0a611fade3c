// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): a drop-down list of the program (event selectionchanged, with the index and the item's text).
using System;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedCombo : ComboBox
	{
		private b4p b4p;
		public string name;
		public event EventHandler SelectionChanged;

		public CEnhancedCombo(b4p b4p)
		{
			this.b4p = b4p;
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (SelectionChanged != null) SelectionChanged(this, e);
		}
	}
}
