// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): a form of the program. Like a form on the device it takes the screen's working area; closing the main form ends the program.
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedForm : Form
	{
		private b4p b4p;
		private Bitmap background;
		public string name;
		public Graphics graphics;//the drawing surface of the form's background.

		public CEnhancedForm(b4p b4p)
		{
			this.b4p = b4p;
			StartPosition = FormStartPosition.Manual;
			Bounds = Screen.PrimaryScreen.WorkingArea;
			MinimizeBox = false;
			background = new Bitmap(Width, Height);
			graphics = Graphics.FromImage(background);
		}

		public Bitmap MyBitmap
		{
			set
			{
				graphics.DrawImage(value, 0, 0, value.Width, value.Height);
				Invalidate();
			}
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}

		public void show()
		{
			if (b4p.mainForm == null) b4p.mainForm = this;
			b4p.shownForm = this;
			Show();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			e.Graphics.DrawImage(background, 0, 0);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (this == b4p.mainForm) b4p.CloseProgram();
		}
	}
}
