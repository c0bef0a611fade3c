// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): an image of the program, its picture centred or stretched (MyImageMode).
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedImage : Control, IEnhancedControl, IImage
	{
		private b4p b4p;
		private Bitmap bitmap;
		public string name;
		public string MyImageMode = "cCenterImage";

		public CEnhancedImage(b4p b4p)
		{
			this.b4p = b4p;
		}

		public string propName
		{
			get { return name; }
		}

		public Bitmap MyBitmap
		{
			get { return bitmap; }
			set
			{
				bitmap = value;
				Invalidate();
			}
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (bitmap != null)
			{
				Rectangle place = MyImageMode == "cStretchImage" ? ClientRectangle : new Rectangle((Width - bitmap.Width) / 2, (Height - bitmap.Height) / 2, bitmap.Width, bitmap.Height);
				e.Graphics.DrawImage(bitmap, place);
			}
			base.OnPaint(e);
		}
	}
}
