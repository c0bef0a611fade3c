/*
 * Checks the skin panel opened by _msett: the _selskin list, the description in _textskin, and
 * what OK and Cancel leave on screen and in sett.cfg. Each test adds skins with AddSkin and may
 * write sett.cfg before Run.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RouterCalc.Tests
{
	//Меню → Скин, with a second skin beside the shipped one.
	public class SkinTests : Calc
	{
		[Fact]
		public void AChosenSkinIsAppliedAtOnceAndKeptForTheNextStart()
		{
			AddSkin("blue", "Blue keys", "255,0,0", "0,0,255", "m=White", "m_p=White", "f=White", "f_p=White", "7=Blue");
			Run(p =>
			{
				Tap(p, "_msett");
				ComboBox list = (ComboBox)Control(p, "_selskin");
				// The list holds both skins, blue first, and the panel first shows the first one's
				// description, "Blue keys".
				Assert.Equal(new[] { "blue", "standart" }, list.Items.Cast<string>());
				Assert.Equal("Blue keys", ((Control)Control(p, "_textskin")).Text);
				list.SelectedIndex = 1;
				Assert.Equal("Стандартный скин Easy Calc", ((Control)Control(p, "_textskin")).Text);
				list.SelectedIndex = 0;
				Tap(p, "_bsettok");
				Assert.False(((Control)Control(p, "_psett")).Visible);
				// The display takes the skin's third field, 0,0,255, and _lmem takes its second,
				// 255,0,0.
				Assert.Equal(Color.Blue.ToArgb(), ((Control)Control(p, "_text")).ForeColor.ToArgb());
				Assert.Equal(Color.Red.ToArgb(), ((Control)Control(p, "_lmem")).ForeColor.ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), Picture(p, "_b7").ToArgb());
			});
			Assert.Equal("blue", File.ReadAllText(Path.Combine(Folder, "sett.cfg")).Trim());
			// sett.cfg is deleted only when the test object is built and disposed, so this second
			// Run starts in "blue".
			Run(p => Assert.Equal(Color.Blue.ToArgb(), ((Control)Control(p, "_text")).ForeColor.ToArgb()));
		}

		[Fact]
		public void ASkinThatFailsToReadLeavesTheOthersChoosable()
		{
			AddSkin("torn", "", "0,0,0", "0,0,0", "m=White", "m_p=White", "f=White", "f_p=White");
			// The rewritten .skn has no '#' after its first field, so reading this skin fails.
			File.WriteAllText(Path.Combine(Folder, "skins", "torn.skn"), "No hash, no display colour\n0,0,0#\n");
			File.WriteAllText(Path.Combine(Folder, "sett.cfg"), "torn\n");
			// When a box is answered Yes, the program goes on: the shipped skin stays in use and
			// OK saves it.
			Answer = DialogResult.Yes;
			Run(p =>
			{
				Tap(p, "_msett");
				Assert.Equal("Стандартный скин Easy Calc", ((Control)Control(p, "_textskin")).Text);
				((ComboBox)Control(p, "_selskin")).SelectedIndex = 1;
				((ComboBox)Control(p, "_selskin")).SelectedIndex = 0;
				Tap(p, "_bsettok");
			});
			// Only the first line of each message is compared.
			Assert.Equal(new[] { "Basic4ppc: An error occurred on sub _setskin.", "Basic4ppc: An error occurred on sub _selskin_selectionchanged." }, Messages.Select(m => m.Split('\r')[0]));
			Assert.Equal("standart", File.ReadAllText(Path.Combine(Folder, "sett.cfg")).Trim());
		}

		[Fact]
		public void CancelChangesNothingAndThePanelOpensAgain()
		{
			AddSkin("blue", "Blue keys", "255,0,0", "0,0,255", "m=White", "m_p=White", "f=White", "f_p=White");
			Run(p =>
			{
				Tap(p, "_msett", "_bsettcancel");
				Assert.False(((Control)Control(p, "_psett")).Visible);
				Tap(p, "_msett");
				Assert.True(((Control)Control(p, "_psett")).Visible);
				// Opening the panel again does not add the skins twice, so it still holds two.
				Assert.Equal(2, ((ComboBox)Control(p, "_selskin")).Items.Count);
				Assert.Equal("Blue keys", ((Control)Control(p, "_textskin")).Text);
				Tap(p, "_bsettcancel");
				Assert.Equal(Color.Black.ToArgb(), ((Control)Control(p, "_text")).ForeColor.ToArgb());
			});
			Assert.Equal("standart", File.ReadAllText(Path.Combine(Folder, "sett.cfg")).Trim());
		}
	}
}
