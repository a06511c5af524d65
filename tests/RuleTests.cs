/*
 * Checks the small rules the main form's jobs depend on by calling CC's static helpers, NodeSorter
 * and F06 directly, and F00_Main's private root and line readers through Ui's reflection. Message
 * boxes are caught by Ui.Run so their texts can be compared. Calls outside Ui.Run are expected to
 * show no modal window.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SelteRix.Tests
{
	/// <summary>The rules the jobs rest on: CC, NodeSorter, F06's name check, the root text and the layout lines.</summary>
	public class RuleTests : MainFormTest
	{
		[Fact]
		public void RemoveSTR_StripsExeMarkerThenIconMarker()
		{
			Assert.Equal("a.exe", CC.RemoveSTR("a.exe[Exeファイル]"));
			Assert.Equal("a.ico", CC.RemoveSTR("a.ico[Iconファイル]"));
			// The exe marker is only stripped from the end, and the icon marker after it, so
			// "a[Iconファイル][Exeファイル]" loses both.
			Assert.Equal("a", CC.RemoveSTR("a[Iconファイル][Exeファイル]"));
			// With the icon marker last, the exe check finds nothing at the end and only the icon
			// marker goes, leaving "a[Exeファイル]".
			Assert.Equal("a[Exeファイル]", CC.RemoveSTR("a[Exeファイル][Iconファイル]"));
		}

		[Fact]
		public void NodeSorter_PutsFoldersBeforeFilesThenOrdersByText()
		{
			var sorter = new NodeSorter();
			var folder = new TreeNode("z") { ImageIndex = 0 };
			var a = new TreeNode("a") { ImageIndex = 1 };
			var b = new TreeNode("b") { ImageIndex = 1 };
			// ImageIndex 0 marks a folder and wins even though "z" sorts after "a" by text.
			Assert.True(sorter.Compare(folder, a) < 0);
			Assert.True(sorter.Compare(a, b) < 0);
			Assert.True(sorter.Compare(b, a) > 0);
		}

		[Fact]
		public void GetNodeFromFullPath_FindsNodeOrGivesNull()
		{
			Import();
			TreeNode x = Node("x.dll");
			Assert.Same(x, CC.GetNodeFromFullPath(Tree, x.FullPath, Root.Text));
			// got starts as a real node, so the null check proves the call overwrote it.
			TreeNode got = x;
			var msgs = Ui.Run(() => got = CC.GetNodeFromFullPath(Tree, Root.Text + @"\lib\y.dll", Root.Text));
			Assert.Null(got);
			Assert.Equal(new[] { "このノードは存在しません。" }, msgs);
			// The root's own text resolves to no node.
			Assert.Null(CC.GetNodeFromFullPath(Tree, Root.Text, Root.Text));
		}

		[Fact]
		public void ContainInvalidFileNameChars_ListsEachBadCharacterOnce()
		{
			List<string> inv;
			Assert.True(CC.ContainInvalidFileNameChars("a/b/c", out inv));
			// "a/b/c" holds two slashes but the list names "/" once.
			Assert.Equal(new[] { "/" }, inv);
			Assert.False(CC.ContainInvalidFileNameChars("abc", out inv));
			Assert.Empty(inv);
			Assert.True(CC.ContainInvalidFileNameChars("a/b"));
			Assert.False(CC.ContainInvalidFileNameChars("ab"));
		}

		[Fact]
		public void FolderName_TakesLastPartOfDiskPath()
		{
			char sep = Path.DirectorySeparatorChar;
			Assert.Equal("proj", CC.FolderName(sep + "home" + sep + "proj"));
			// A trailing separator leaves an empty last part, and null also gives "".
			Assert.Equal("", CC.FolderName(sep + "home" + sep));
			Assert.Equal("", CC.FolderName(null));
		}

		[Fact]
		public void FolderNameDialog_RefusesEmptyOrBadNameAndTrims()
		{
			using (var fw = new F06_FolderName(true)) {
				var box = Ui.Get<TextBox>(fw, "tbxName");
				box.Text = " ";
				// Whitespace alone counts as empty.
				Assert.Equal(new[] { "フォルダー名を入力してください。" }, Ui.Run(() => Ui.Call(fw, "btnOK_Click", null, null)));
				box.Text = "a/b";
				Assert.Equal(new[] { "フォルダー名に不適切な文字が含まれています。" + CC.NL + " [/]" }, Ui.Run(() => Ui.Call(fw, "btnOK_Click", null, null)));
				// After a refusal the dialog stays open with no result set.
				Assert.Equal(DialogResult.None, fw.DialogResult);
				box.Text = " bin ";
				Ui.Call(fw, "btnOK_Click", null, null);
				Assert.Equal(DialogResult.OK, fw.DialogResult);
				// The accepted name comes back trimmed.
				Assert.Equal("bin", fw.NewName);
			}
		}

		[Fact]
		public void RootText_KeepsEmptyPartsReadsBackAndClearsWithoutMainFolder()
		{
			Ctl<TextBox>("tbxManufacturer").Text = "";
			Ui.Call(f, "SetRootNode");
			// The empty manufacturer still gets its own separator, giving "[ProgramFiles]" + "\" +
			// "" + "\" + "Tool" with two backslashes in a row.
			Assert.Equal(@"[ProgramFiles]\\Tool", Root.Text);

			var args = new object[] { @"[WindowsVolume]\M\P", false };
			Ui.Call(f, "SetRootElements", args);
			// The second argument works as an out flag that reports a successful split into
			// folder, manufacturer and product.
			Assert.True((bool)args[1]);
			Assert.Equal("[WindowsVolume]", Ctl<ComboBox>("cbxMainFolder").SelectedItem);
			Assert.Equal("M", Ctl<TextBox>("tbxManufacturer").Text);
			Assert.Equal("P", Ctl<TextBox>("tbxProductName").Text);

			Import();
			// Clearing the main folder choice empties the whole tree.
			Ctl<ComboBox>("cbxMainFolder").SelectedIndex = -1;
			Assert.Empty(Tree.Nodes);
		}

		[Fact]
		public void Start_StoredMainFolderPastTheListFallsBackToFirst()
		{
			Ui.Settings["F00CbxMainFolderSI"] = 5;
			using (var g = Ui.Start()) {
				Assert.Equal(@"[ProgramFiles]\Acme\Tool", Ui.Get<TreeView>(g, "tview").Nodes[0].Text);
				// The corrected index is written back to the stored settings.
				Assert.Equal(0, Ui.Settings["F00CbxMainFolderSI"]);
			}
		}

		[Fact]
		public void CreateSubNode_ReadsLinesAndRefusesFileWithoutPath()
		{
			string dll = Path.Combine(dir, "lib", "x.dll");
			// A line is a tree path, "<:>", a flag (1 for a file, 0 for a folder) and the disk
			// path.
			var args = new object[] { @"bin\sub\x.dll<:>1" + dll, false };
			Ui.Call(f, "CreateSubNode", args);
			Assert.True((bool)args[1]);
			args = new object[] { @"BIN\doc<:>0" + Path.Combine(dir, "gone"), false };
			Ui.Call(f, "CreateSubNode", args);
			// "BIN" matches the existing "bin" regardless of case, so no second folder node is
			// made.
			Assert.Equal(new[] { "bin", "sub", "x.dll", "doc" }, All(Root).Select(n => n.Text));
			Assert.Equal(new[] { 0, 0, 1, 0 }, All(Root).Select(n => n.ImageIndex));
			Assert.Equal(dll, Node("x.dll").Tag);
			// A folder whose disk path does not exist gets an empty Tag.
			Assert.Equal("", Node("doc").Tag);

			args = new object[] { "y.dll<:>1", true };
			var msgs = Ui.Run(() => Ui.Call(f, "CreateSubNode", args));
			// The flag starts true here to show a refused line resets it to false.
			Assert.False((bool)args[1]);
			Assert.Equal(new[] { "次の行には、パスが登録されていません。" + CC.NL + " [y.dll]" }, msgs);
			args = new object[] { "", true };
			// An empty line fails without a message.
			Ui.Call(f, "CreateSubNode", args);
			Assert.False((bool)args[1]);
		}
	}
}
