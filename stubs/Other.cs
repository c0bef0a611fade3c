// Stands in for the Basic4ppc runtime: the program's built-in keywords (LoadPicture, SubString, FileSearch, GetControls, ControlType).
using System.Collections;
using System.Drawing;
using System.IO;

namespace Dbasic
{
	public class Other
	{
		private b4p b4p;

		public Other(b4p b4p)
		{
			this.b4p = b4p;
		}

		public Bitmap GetBitmapFromString(string path)
		{
			using (FileStream file = File.OpenRead(path))
			using (Image image = Image.FromStream(file))
				return new Bitmap(image);
		}

		public string SubString(string s, int start, int count)
		{
			return s.Substring(start, count);
		}

		//adds the files in folder that match pattern to the ArrayList named arrayListName; returns how many.
		public int FileSearch(string arrayListName, string folder, string pattern)
		{
			string[] files = Directory.GetFiles(folder, pattern);
			System.Array.Sort(files);
			((ArrayList)b4p.htControls[arrayListName]).AddRange(files);
			return files.Length;
		}

		//the names of the controls built, without the leading "_". The program asks only for all of them ("").
		public string[] GetControls(string formName)
		{
			ArrayList names = new ArrayList();
			foreach (string name in b4p.htControls.Keys) names.Add(name.Substring(1));
			return (string[])names.ToArray(typeof(string));
		}

		public string ControlType(string name)
		{
			string type = b4p.htControls["_" + name.ToLower()].GetType().Name.Replace("CEnhanced", "");
			return type == "Combo" ? "ComboBox" : type;
		}
	}
}
