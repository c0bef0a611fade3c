// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): joins the events of the program's controls and objects to its subs.
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedObject
	{
		private b4p b4p;
		public Hashtable htShemotAzamim = new Hashtable();//object -> name, for the objects made at run time.

		public CEnhancedObject(b4p b4p)
		{
			this.b4p = b4p;
		}

		public object GetControlStringOrRef(string name)
		{
			return b4p.htControls["_" + name.ToLower()];
		}

		//joins each event of the control to the sub <name>_<event>, where the program has one.
		internal void AddEvents(object control, string name)
		{
			foreach (EventInfo e in control.GetType().GetEvents())
				if (b4p.htSubs.Contains(name + "_" + e.Name.ToLower())) AddRunTimeEvent(control, name, e.Name, name + "_" + e.Name.ToLower());
		}

		public void AddRunTimeEvent(object control, string name, string eventName, string subName)
		{
			EventInfo e = control.GetType().GetEvent(eventName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
			EventHandler run = delegate(object o, EventArgs a) { runSub(o, name, subName); };
			e.AddEventHandler(control, Delegate.CreateDelegate(e.EventHandlerType, run.Target, run.Method));
		}

		private void runSub(object control, string name, string subName)
		{
			b4p.sender = name;
			if (b4p.htSubs[subName] is b4p.del2) ((b4p.del2)b4p.htSubs[subName])(((ComboBox)control).SelectedIndex.ToString(), ((ComboBox)control).SelectedItem.ToString());
			else ((b4p.del0)b4p.htSubs[subName])();
		}
	}
}
