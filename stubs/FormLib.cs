// Stands in for Basic4ppc's FormLib library: only the form's minimize box, the one part this program uses.
using System.Windows.Forms;

namespace FormLib
{
	public class FormLib
	{
		private Form form;

		public FormLib(Form form, object b4p)
		{
			this.form = form;
		}

		public bool MinimizeBox
		{
			get { return form.MinimizeBox; }
			set { form.MinimizeBox = value; }
		}
	}
}
