// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): a menu item of the program, on a form's menu bar or under another item (event click).
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedMenu : MenuItem
	{
		private b4p b4p;
		public string name;

		public CEnhancedMenu(b4p b4p)
		{
			this.b4p = b4p;
		}

		//puts the item on the menu bar of the form, or under the menu item, that is named.
		public void AddToObject(string parent)
		{
			object owner = b4p.htControls[parent];
			if (owner is Form)
			{
				if (((Form)owner).Menu == null) ((Form)owner).Menu = new MainMenu();
				((Form)owner).Menu.MenuItems.Add(this);
			}
			else ((MenuItem)owner).MenuItems.Add(this);
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}
}
