// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): an image button of the program: its back colour, its picture, its text centred; events click, buttondown, buttonup, none while disabled.
using System;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedImageButton : CEnhancedImage, IEnabled
	{
		public event EventHandler ButtonDown;
		public event EventHandler ButtonUp;

		public CEnhancedImageButton(b4p b4p) : base(b4p)
		{
		}

		public string imageMode
		{
			get { return MyImageMode; }
			set { MyImageMode = value; }
		}

		public bool Transparent;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && ButtonDown != null) ButtonDown(this, e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left && ButtonUp != null) ButtonUp(this, e);
		}

		//every tap is a click, as on the device.
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			OnClick(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
