// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): a control that shows a picture.
namespace Dbasic.EnhancedControls
{
	public interface IImage
	{
		System.Drawing.Bitmap MyBitmap { set; }
	}
}
