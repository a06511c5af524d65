using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelteRix.Tests
{
	/// <summary>
	/// Starts F00_Main as Program.Main does, reaches private members by reflection, and answers each
	/// modal window (message box or dialog) a handler opens, so that no test waits on one.
	/// </summary>
	static class Ui
	{
		const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static ApplicationSettingsBase Settings
		{
			get { return (ApplicationSettingsBase)typeof(F00_Main).Assembly.GetType("SelteRix.Properties.Settings").GetProperty("Default", ANY).GetValue(null); }
		}

		public static F00_Main Start()
		{
			var f = new F00_Main();
			f.Show();
			Application.DoEvents();
			return f;
		}

		public static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, ANY).GetValue(o);
		}

		public static object Call(object o, string name, params object[] args)
		{
			try {
				return o.GetType().GetMethod(name, ANY).Invoke(o, args);
			} catch (TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Runs act. A message box is closed with reply and its text is returned in order; any other
		/// modal window is handed to answer, then closed with Cancel if still open.
		/// </summary>
		public static List<string> Run(Action act, DialogResult reply = DialogResult.OK, Action<Form> answer = null)
		{
			var msgs = new List<string>();
			var done = new HashSet<Form>();
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) => {
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
					if (!f.Visible || !f.Modal || done.Contains(f)) continue;
					done.Add(f);
					FieldInfo text = f.GetType().GetField("msgbox_text", ANY);
					if (text != null) msgs.Add((string)text.GetValue(f));
					f.BeginInvoke(new Action(() => {
						if (text != null) {
							f.DialogResult = reply;
							return;
						}
						if (answer != null) answer(f);
						if (f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
					}));
				}
			};
			timer.Start();
			try {
				act();
			} finally {
				timer.Dispose();
			}
			return msgs;
		}

		/// <summary>
		/// Answers a file dialog by typing fname into its file name box and pressing its Open/Save button.
		/// </summary>
		public static Action<Form> FileName(string fname)
		{
			return f => {
				All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fname;
				((Button)f.AcceptButton).PerformClick();
			};
		}

		public static IEnumerable<Control> All(Control c)
		{
			foreach (Control child in c.Controls) {
				yield return child;
				foreach (Control g in All(child)) yield return g;
			}
		}
	}
}
