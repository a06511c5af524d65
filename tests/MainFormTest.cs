using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SelteRix.Tests
{
	/// <summary>
	/// F00_Main started as Program.Main does, with saved settings [ProgramFiles]\Acme\Tool, its dialogs
	/// starting in dir, and a small application in dir: app.exe, app.ico and lib\x.dll.
	/// </summary>
	public abstract class MainFormTest : IDisposable
	{
		protected readonly string dir = Path.Combine(Path.GetTempPath(), "selterix-" + Guid.NewGuid().ToString("N"));
		protected readonly F00_Main f;

		protected MainFormTest()
		{
			Directory.CreateDirectory(Path.Combine(dir, "lib"));
			File.WriteAllText(Path.Combine(dir, "app.exe"), "exe");
			File.WriteAllText(Path.Combine(dir, "app.ico"), "ico");
			File.WriteAllText(Path.Combine(dir, "lib", "x.dll"), "dll");
			Ui.Settings["F00CbxMainFolderSI"] = 0;
			Ui.Settings["F00Manufacturer"] = "Acme";
			Ui.Settings["F00ProductName"] = "Tool";
			foreach (string folder in new[] { "F00CustomFolder", "F00OpenTview", "F00SaveTviewFolder", "F00SourceFolder" }) {
				Ui.Settings[folder] = dir;
			}
			Ui.Settings.Save();
			f = Ui.Start();
		}

		public void Dispose()
		{
			f.Dispose();
			Directory.Delete(dir, true);
		}

		protected T Ctl<T>(string name)
		{
			return Ui.Get<T>(f, name);
		}

		protected TreeView Tree { get { return Ctl<TreeView>("tview"); } }
		protected TreeNode Root { get { return Tree.Nodes[0]; } }

		protected TreeNode Node(string text)
		{
			return All(Root).First(n => CC.RemoveSTR(n.Text) == text);
		}

		protected static IEnumerable<TreeNode> All(TreeNode parent)
		{
			foreach (TreeNode n in parent.Nodes) {
				yield return n;
				foreach (TreeNode c in All(n)) yield return c;
			}
		}

		/// <summary>Runs a handler of F00_Main as its button or menu would.</summary>
		protected List<string> Click(string handler, DialogResult reply = DialogResult.OK, Action<Form> answer = null)
		{
			return Ui.Run(() => Ui.Call(f, handler, null, EventArgs.Empty), reply, answer);
		}

		/// <summary>Right-clicks node and picks handler from its menu.</summary>
		protected List<string> Menu(TreeNode node, string handler, DialogResult reply = DialogResult.OK, Action<Form> answer = null)
		{
			Tree.SelectedNode = node;
			return Click(handler, reply, answer);
		}

		/// <summary>Imports dir's contents under the root (フォルダー取得, answering No).</summary>
		protected void Import()
		{
			Menu(Root, "tsmGetFolder_Click", DialogResult.No, fm => fm.DialogResult = DialogResult.OK);
		}

		/// <summary>Drags node onto tbxExe or tbxIcon.</summary>
		protected List<string> Drop(string box, TreeNode node)
		{
			return Drop(box, node.FullPath);
		}

		/// <summary>Drops text onto tbxExe or tbxIcon, as a node or another program does.</summary>
		protected List<string> Drop(string box, string text)
		{
			var e = new DragEventArgs(new DataObject(text), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy);
			return Ui.Run(() => Ui.Call(f, box + "_DragDrop", null, e));
		}

		/// <summary>Answers F06_FolderName by typing name and pressing OK.</summary>
		protected static Action<Form> FolderName(string name)
		{
			return fm => {
				Ui.Get<TextBox>(fm, "tbxName").Text = name;
				Ui.Get<Button>(fm, "btnOK").PerformClick();
			};
		}
	}
}
