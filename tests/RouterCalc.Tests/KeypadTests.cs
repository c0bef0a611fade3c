/*
 * Checks the keypad of the started program: each test taps controls by name through Calc.Tap, then
 * reads the display text, the _lzn label or whether a panel shows. Image keys get a left down, an
 * up and a click.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RouterCalc.Tests
{
	//The keys, as the mouse taps them: entry, arithmetic, memory, copy and the pressed look.
	public class KeypadTests : Calc
	{
		[Fact]
		public void DigitsPointSignBackspaceAndClearEditTheEntry()
		{
			Run(p =>
			{
				// The test expects the second _bz to leave "12.5" as it is.
				Tap(p, "_b1", "_b2", "_bz", "_b5", "_bz");
				Assert.Equal("12.5", Display(p));
				Tap(p, "_bpm");
				Assert.Equal("-12.5", Display(p));
				Tap(p, "_bdel");
				Assert.Equal("-12.", Display(p));
				Tap(p, "_bf", "_bplus");
				Assert.Equal("+", ((Control)Control(p, "_lzn")).Text);
				Tap(p, "_bc");
				Assert.Equal("", Display(p));
				Assert.Equal("", ((Control)Control(p, "_lzn")).Text);
				Tap(p, "_b3", "_bpm");
				Assert.Equal("-3", Display(p));
				// _bpm on the empty entry after the operator still gives "-4" once 4 is typed, and
				// _br then adds: -3 + -4 = -7.
				Tap(p, "_bf", "_bplus", "_bpm", "_b4");
				Assert.Equal("-4", Display(p));
				Tap(p, "_br");
				Assert.Equal("-7", Display(p));
			});
		}

		[Fact]
		public void TheFunctionPanelComputesEachOperation()
		{
			Run(p =>
			{
				Tap(p, "_bf");
				Assert.True(((Control)Control(p, "_panf")).Visible);
				Tap(p, "_bf");
				Assert.False(((Control)Control(p, "_panf")).Visible);
				// After a result, a digit starts a new entry, so 5 and 0 give 50, and 50, _bumn,
				// 10, _bproc give 5, which is 50 × 10 / 100.
				Tap(p, "_b1", "_b2", "_bz", "_b5", "_bf", "_bplus", "_b3", "_br");
				Assert.Equal("15.5", Display(p));
				Tap(p, "_b5", "_b0", "_bf", "_bumn", "_b1", "_b0", "_bf", "_bproc");
				Assert.Equal("5", Display(p));
				// _bdelnax acts at once on 4 with no _br: 1 / 4 = 0.25. Then 9 / 4 = 2.25 and 8 −
				// 10 = -2.
				Tap(p, "_b4", "_bf", "_bdelnax");
				Assert.Equal("0.25", Display(p));
				Tap(p, "_bc", "_b9", "_bf", "_bdelen", "_b4", "_br");
				Assert.Equal("2.25", Display(p));
				Tap(p, "_b8", "_bf", "_bmin", "_b1", "_b0", "_br");
				Assert.Equal("-2", Display(p));
			});
		}

		[Fact]
		public void AnOperatorWithOnePendingComputesItAndABadOperandShowsError()
		{
			Run(p =>
			{
				// A second operator while 2 + 3 is pending shows its result, 5, at once.
				Tap(p, "_b2", "_bf", "_bplus", "_b3", "_bf", "_bumn");
				Assert.Equal("5", Display(p));
				Tap(p, "_bz", "_bf", "_bplus", "_b2", "_br");
				// An operand begun with _bz makes the sum show "error", and the next sum, 1 + 1,
				// works again.
				Assert.Equal("error", Display(p));
				Tap(p, "_b1", "_bf", "_bplus", "_b1", "_br");
				Assert.Equal("2", Display(p));
			});
			// The error goes only to the display, so no message box was answered.
			Assert.Empty(Messages);
		}

		[Fact]
		public void MemoryStoresRecallsAndClears()
		{
			Run(p =>
			{
				Tap(p, "_b7", "_bm", "_bmp");
				Assert.True(((Control)Control(p, "_lmem")).Visible);
				Tap(p, "_bc", "_bm", "_bmr");
				Assert.Equal("7", Display(p));
				Tap(p, "_bm");
				Assert.True(((Control)Control(p, "_panm")).Visible);
				Tap(p, "_bmc");
				Assert.False(((Control)Control(p, "_lmem")).Visible);
				Assert.False(((Control)Control(p, "_panm")).Visible);
			});
		}

		[Fact]
		public void ClickingTheDisplayCopiesIt()
		{
			Run(p =>
			{
				Tap(p, "_b4", "_b2", "_text");
				Assert.Equal("42", Clipboard.GetText());
			});
		}

		[Fact]
		public void AKeyShowsItsPressedPictureWhileHeld()
		{
			// Only key 7 has two different pictures, green and orange. Picture reads the pixel at
			// (2, 2) of the shown bitmap.
			AddSkin("pressed", "Pressed", "0,0,0", "0,0,0", "m=White", "m_p=White", "f=White", "f_p=White", "7=Green", "7_p=Orange");
			File.WriteAllText(Path.Combine(Folder, "sett.cfg"), "pressed\n");
			Run(p =>
			{
				Assert.Equal(Color.Green.ToArgb(), Picture(p, "_b7").ToArgb());
				Raise(Control(p, "_b7"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Assert.Equal(Color.Orange.ToArgb(), Picture(p, "_b7").ToArgb());
				Raise(Control(p, "_b7"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Assert.Equal(Color.Green.ToArgb(), Picture(p, "_b7").ToArgb());
			});
		}
	}
}
