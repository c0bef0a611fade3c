/*
 * Checks the two menu commands, and that an error in a sub brings up a box that ends the program
 * when it is answered No.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RouterCalc.Tests
{
	//О программе and Выход, and the error rule under every sub.
	public class MenuTests : Calc
	{
		[Fact]
		public void AboutShowsNameAndAuthor()
		{
			Run(p => Tap(p, "_mabout"));
			Assert.Equal(new[] { "About: Easy Calc v0.4\r\n\r\nCreated by Norvetor-Soft" }, Messages);
		}

		[Fact]
		public void ExitEndsTheProgram()
		{
			Run(p =>
			{
				Tap(p, "_mexit");
				Assert.True(p.quitFlag);
				// Exit has already cleared the controls while act still runs. Run then closes the
				// window only if it is not yet disposed.
				Assert.Empty(p.htControls);
			});
		}

		[Fact]
		public void AnErrorInASubAsksAndNoEndsTheProgram()
		{
			// This skin has no m_p picture, so pressing _bm fails in _bm_buttondown.
			AddSkin("broken", "No pressed M", "0,0,0", "0,0,0", "m=White", "f=White", "f_p=White");
			File.WriteAllText(Path.Combine(Folder, "sett.cfg"), "broken\n");
			Answer = DialogResult.No;
			Run(p =>
			{
				Tap(p, "_bm");
				Assert.True(p.quitFlag);
			});
			Assert.StartsWith("Basic4ppc: An error occurred on sub _bm_buttondown.", Messages.Single());
			// With two fields and no display colour, _setskin fails at start, before any form is
			// shown.
			File.WriteAllText(Path.Combine(Folder, "skins", "broken.skn"), "No display colour#\n0,0,0#\n");
			Messages.Clear();
			Dbasic.b4p program = Run(p => Assert.Fail("the window came up"));
			Assert.StartsWith("Basic4ppc: An error occurred on sub _setskin.", Messages.Single());
			Assert.Null(program.shownForm);
		}
	}
}
