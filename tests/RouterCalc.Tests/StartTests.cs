/*
 * Checks what the program shows when it starts with no sett.cfg, and that a skin named in sett.cfg
 * with no folder ends the program before any window comes up.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace RouterCalc.Tests
{
	//Starting the program. The tests run on a 1024x768 screen (README.md).
	public class StartTests : Calc
	{
		[Fact]
		public void StartsInTheShippedSkinLaidOutForTheScreen()
		{
			Run(p =>
			{
				Assert.Equal("standart", File.ReadAllText(Path.Combine(Folder, "sett.cfg")).Trim());
				CEnhancedForm main = (CEnhancedForm)Control(p, "_main");
				Assert.Same(main, p.mainForm);
				// CEnhancedForm turns MinimizeBox off in its constructor, so true here means the
				// program turned it on.
				Assert.True(main.Visible && main.MinimizeBox);
				Assert.Equal(new[] { "Меню", "Выход" }, main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
				Assert.Equal(new[] { "Скин", "-", "О программе" }, main.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Select(m => m.Text));
				Assert.Equal(new Rectangle(10, 370, 100, 80), ((Control)Control(p, "_b7")).Bounds);
				Assert.Equal(new Rectangle(0, 230, 480, 236), ((Control)Control(p, "_panf")).Bounds);
				Assert.Equal(new Rectangle(40, 100, 390, 370), ((Control)Control(p, "_psett")).Bounds);
				Assert.Equal(Color.FromArgb(50, 50, 50).ToArgb(), ((Control)Control(p, "_lzn")).ForeColor.ToArgb());
				Assert.NotNull(((CEnhancedImage)Control(p, "_bm")).MyBitmap);
			});
		}

		[Fact]
		public void ASkinWithNoFolderEndsTheProgram()
		{
			File.WriteAllText(Path.Combine(Folder, "sett.cfg"), "nosuch\n");
			Dbasic.b4p program = Run(p => Assert.Fail("the window came up"));
			// The box has an empty caption, so only ": " comes before its text.
			Assert.Equal(new[] { ": Скин ненайден!" }, Messages);
			Assert.True(program.quitFlag);
			// act never ran, since no form was shown.
			Assert.Null(program.shownForm);
		}
	}
}
