using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RouterCalc.Tests
{
	//Starts Easy Calc as Main does, beside its own exe, and acts on it as a user would once its window is up.
	//Each test starts from the shipped skin; the skins it adds are removed after it.
	public class Calc : IDisposable
	{
		public static readonly string Folder = Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath);//where the program looks, beside its exe.
		public readonly List<string> Messages = new List<string>();//the message boxes shown, caption and text.
		public DialogResult Answer = DialogResult.OK;//what each message box is answered.
		private readonly List<string> skins = new List<string>();

		/// <summary>
		/// xUnit makes a new instance for each test, so every test starts with no sett.cfg and
		/// therefore in the shipped skin.
		/// </summary>
		public Calc()
		{
			File.Delete(Path.Combine(Folder, "sett.cfg"));
		}

		public void Dispose()
		{
			File.Delete(Path.Combine(Folder, "sett.cfg"));
			// Only the skins this test added are removed; the shipped one stays.
			foreach (string name in skins)
			{
				File.Delete(Path.Combine(Folder, "skins", name + ".skn"));
				Directory.Delete(Path.Combine(Folder, "skins", name), true);
			}
		}

		//runs the program; act gets it once its window is up, and the window is closed after, unless act ended the program.
		public b4p Run(Action<b4p> act)
		{
			Exception failure = null;
			EventHandler idle = null;
			// Idle comes each time the message loop has emptied its queue, so this handler waits
			// until the main form is visible.
			idle = delegate
			{
				CEnhancedForm main = Application.OpenForms.OfType<CEnhancedForm>().FirstOrDefault(f => f.Visible);
				if (main == null) return;
				// Removed before act runs, because message boxes that act opens run their own loop
				// and raise Idle again, which would run act twice.
				Application.Idle -= idle;
				// The b4p is read from the form because its constructor returns only once the
				// program has ended.
				try { act((b4p)typeof(CEnhancedForm).GetField("b4p", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)); }
				catch (Exception e) { failure = e; }
				// Closing the main form ends the program, so the constructor below returns. After
				// Выход the form is already disposed.
				if (!main.IsDisposed) main.Close();
			};
			// A Windows Forms timer ticks on this thread, also inside a message box's own loop, so
			// every 50 ms it answers the open boxes.
			Timer answering = new Timer { Interval = 50 };
			answering.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToArray())
				{
					Messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
					// Setting DialogResult closes a modal form with that result.
					box.DialogResult = Answer;
				}
			};
			answering.Start();
			Application.Idle += idle;
			// Runs the whole program and returns when it ends, whether or not its window ever came
			// up.
			b4p program = new b4p(new string[0]);
			Application.Idle -= idle;
			answering.Dispose();
			if (failure != null) throw new Exception("failed in the running program", failure);
			return program;
		}

		//a skin beside the exe: its .skn (description, indicator colour, display colour) and a picture of one colour for each name given.
		public void AddSkin(string name, string description, string indicators, string display, params string[] pictures)
		{
			skins.Add(name);
			Directory.CreateDirectory(Path.Combine(Folder, "skins", name));
			// Each line ends in '#'. For example, "Blue keys", "255,0,0", "0,0,255" gives the
			// lines "Blue keys#", "255,0,0#" and "0,0,255#".
			File.WriteAllText(Path.Combine(Folder, "skins", name + ".skn"), description + "#\n" + indicators + "#\n" + display + "#\n");
			foreach (string picture in pictures)
				using (Bitmap bitmap = new Bitmap(4, 4))
				{
					using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.FromName(picture.Split('=')[1]));
					// "7=Blue" saves 7.png as a blue square of 4x4 pixels.
					bitmap.Save(Path.Combine(Folder, "skins", name, picture.Split('=')[0] + ".png"));
				}
		}

		public static object Control(b4p program, string name)
		{
			return program.htControls[name];
		}

		//a tap on the named image button, button or menu item: down, up and click, as the mouse gives them.
		public static void Tap(b4p program, params string[] names)
		{
			foreach (string name in names)
			{
				object control = Control(program, name);
				if (control is MenuItem) ((MenuItem)control).PerformClick();
				else if (control is Button) ((Button)control).PerformClick();
				else
				{
					// Image buttons have no PerformClick, so their protected handlers are called
					// instead. The left button is used because ButtonDown and ButtonUp fire only
					// for it.
					Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
					Raise(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
					Raise(control, "OnClick", EventArgs.Empty);
				}
			}
		}

		public static void Raise(object control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		public static string Display(b4p program)
		{
			return ((Control)Control(program, "_text")).Text;
		}

		//the colour in the middle of the picture the named image shows.
		public static Color Picture(b4p program, string name)
		{
			// The point (2,2) lies inside the 4x4 pictures that AddSkin saves.
			return ((CEnhancedImage)Control(program, name)).MyBitmap.GetPixel(2, 2);
		}
	}
}
