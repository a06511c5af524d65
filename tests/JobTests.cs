/*
 * Exercises F00_Main by invoking its private handlers directly. Each test starts from the
 * MainFormTest fixture: saved settings for [ProgramFiles]\Acme\Tool and a temporary folder holding
 * app.exe, app.ico and lib\x.dll. Tests drive the tree by selecting a node and calling a menu
 * handler, answer dialogs through callbacks, and compare the returned message texts. Many tests
 * call Import first, because the root starts with no children.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SelteRix.Tests
{
	/// <summary>One test per job of the tree and its fields, through F00_Main's own handlers.</summary>
	public class JobTests : MainFormTest
	{
		[Fact]
		public void Start_ShowsTitleListsAndSavedRoot()
		{
			Assert.StartsWith("NSISスクリプト作成ソフト (Ver ", f.Text);
			// These counts pin the list sizes: three main-folder choices and nine framework
			// entries. Changing either list means updating these numbers.
			Assert.Equal(3, Ctl<ComboBox>("cbxMainFolder").Items.Count);
			Assert.Equal(9, Ctl<ComboBox>("cbxFramework").Items.Count);
			Assert.Equal("Setup", Ctl<TextBox>("tbxSetup").Text);
			Assert.Equal(@"[ProgramFiles]\Acme\Tool", Root.Text);
		}

		[Fact]
		public void InstallFolderFields_RenameRootMoveExeAndAreRemembered()
		{
			Import();
			Drop("tbxExe", Node("app.exe"));
			var man = Ctl<TextBox>("tbxManufacturer");
			man.Text = " Maker ";
			// Validating is called directly because setting Text does not raise it; the saved
			// value shows that " Maker " is stored trimmed as "Maker".
			Ui.Call(f, "TB_Validating", man, new CancelEventArgs());
			// Index 2 switches the root prefix to [WindowsVolume], and the exe path in tbxExe
			// follows the root.
			Ctl<ComboBox>("cbxMainFolder").SelectedIndex = 2;
			Assert.Equal(@"[WindowsVolume]\Maker\Tool", Root.Text);
			Assert.Equal(@"[WindowsVolume]\Maker\Tool\app.exe", Ctl<TextBox>("tbxExe").Text);
			// Reload rereads the stored values, which proves the handlers saved the settings and
			// did not merely set them in memory.
			Ui.Settings.Reload();
			Assert.Equal("Maker", Ui.Settings["F00Manufacturer"]);
			Assert.Equal(2, Ui.Settings["F00CbxMainFolderSI"]);
		}

		[Fact]
		public void InstallFolderFields_EnterMovesOnAndBadCharacterIsRefused()
		{
			var man = Ctl<TextBox>("tbxManufacturer");
			var prd = Ctl<TextBox>("tbxProductName");
			f.ActiveControl = man;
			var key = new KeyEventArgs(Keys.Return);
			Ui.Call(f, "TB_KeyDown", man, key);
			// Enter is suppressed and focus moves to the next field.
			Assert.True(key.SuppressKeyPress);
			Assert.Same(prd, f.ActiveControl);

			prd.Text = "a/b";
			var e = new CancelEventArgs();
			var msgs = Ui.Run(() => Ui.Call(f, "TB_Validating", prd, e));
			// Setting Cancel to true keeps focus in the box that holds the bad name.
			Assert.True(e.Cancel);
			Assert.Equal(new[] { "フォルダー名に不適切な文字が含まれています。" }, msgs);
		}

		[Fact]
		public void ImportFolder_WithTheFolderAsNode()
		{
			// Answering Yes includes the picked folder itself, so it becomes the root's only
			// child; the callback closes the dialog with OK.
			var msgs = Menu(Root, "tsmGetFolder_Click", DialogResult.Yes, fm => fm.DialogResult = DialogResult.OK);
			string name = Path.GetFileName(dir);
			Assert.Equal(new[] { "選択されたフォルダー [" + name + "] を含めて取得しますか？" }, msgs);
			TreeNode top = Root.Nodes.Cast<TreeNode>().Single();
			Assert.Equal(name, top.Text);
			// Folders come before files, then each group is in name order: lib, app.exe, app.ico.
			Assert.Equal(new[] { "lib", "app.exe", "app.ico" }, top.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(Path.Combine(dir, "lib", "x.dll"), Node("x.dll").Tag);
		}

		[Fact]
		public void ImportFolder_RefusedUnlessRootSelectedAndEmpty()
		{
			Import();
			Assert.Equal(new[] { "lib", "app.exe", "app.ico" }, Root.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(new[] { "ルートノードを選択してください。" }, Menu(Node("lib"), "tsmGetFolder_Click"));
			// Import is refused on a non-root node and on a root that already has children.
			Assert.Equal(new[] { "[フォルダー取得]を実行する場合には、全てのサブフォルダーを削除してください。" }, Menu(Root, "tsmGetFolder_Click"));
		}

		[Fact]
		public void AddAndRenameFolder_SortedAndRefusingSiblingNames()
		{
			Import();
			Menu(Root, "tsmAddFolder_Click", answer: FolderName(" bin "));
			Assert.Equal(new[] { "bin", "lib", "app.exe", "app.ico" }, Root.Nodes.Cast<TreeNode>().Select(n => n.Text));
			// The name check ignores case: LIB is refused because lib exists, and the message
			// echoes the name that was typed.
			Assert.Equal(new[] { "[LIB]と同一名のフォルダーが存在します。" }, Menu(Root, "tsmAddFolder_Click", answer: FolderName("LIB")));

			string shown = null;
			Menu(Node("bin"), "tsmFolderName_Click", answer: fm => {
				shown = Ui.Get<TextBox>(fm, "tbxName").Text;
				FolderName("misc")(fm);
			});
			Assert.Equal("bin", shown);
			// A renamed folder is re-sorted, so misc now follows lib.
			Assert.Equal(new[] { "lib", "misc", "app.exe", "app.ico" }, Root.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(new[] { "[lib]と同一名のフォルダーが存在します。" }, Menu(Node("misc"), "tsmFolderName_Click", answer: FolderName("lib")));
		}

		[Fact]
		public void AddAndChangeFiles_CarryTheirPathAndRefuseDuplicates()
		{
			Menu(Root, "tsmAddFile_Click", answer: Ui.FileName("\"app.exe\" \"app.ico\""));
			Assert.Equal(Path.Combine(dir, "app.exe"), Node("app.exe").Tag);
			Assert.Equal(Path.Combine(dir, "app.ico"), Node("app.ico").Tag);
			// A file whose name already exists under the same parent is refused.
			Assert.Equal(new[] { "[app.exe]と同一名のファイルが存在します。" },
				Menu(Root, "tsmAddFile_Click", answer: Ui.FileName(Path.Combine(dir, "app.exe"))));

			Drop("tbxExe", Node("app.exe"));
			string dll = Path.Combine(dir, "lib", "x.dll");
			// Replacing the file behind the exe node renames the node to x.dll and clears tbxExe.
			Menu(Node("app.exe"), "tsmAlterFile_Click", answer: Ui.FileName(dll));
			Assert.Equal(dll, Node("x.dll").Tag);
			Assert.Equal("", Ctl<TextBox>("tbxExe").Text);
		}

		[Fact]
		public void RemoveFileAndFolder_ClearExeAndIconBoxes()
		{
			Import();
			Drop("tbxExe", Node("app.exe"));
			Drop("tbxIcon", Node("x.dll"));
			// Deleting the exe file's node also clears tbxExe.
			Menu(Node("app.exe"), "tsmDeleteFile_Click");
			Assert.Equal("", Ctl<TextBox>("tbxExe").Text);
			Menu(Node("lib"), "tsmDeleteFolder_Click");
			Assert.Equal(new[] { "app.ico" }, Root.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal("", Ctl<TextBox>("tbxIcon").Text);
		}

		[Fact]
		public void ShowPath_GivesDiskPathOrUnregistered()
		{
			Import();
			string shown = null;
			Action<Form> read = fm => shown = Ui.Get<TextBox>(fm, "tbxPath").Text;
			Menu(Node("x.dll"), "tsmShowPath_Click", answer: read);
			Assert.Equal(Path.Combine(dir, "lib", "x.dll"), shown);
			// Once the disk file is gone, showing the path reports [未登録] and empties the node's
			// Tag.
			File.Delete(Path.Combine(dir, "lib", "x.dll"));
			Menu(Node("x.dll"), "tsmShowPath_Click", answer: read);
			Assert.Equal("[未登録]", shown);
			Assert.Equal("", Node("x.dll").Tag);
		}

		[Fact]
		public void ChooseExeAndIcon_MarksNodeRefusesWrongKindAndClears()
		{
			Import();
			Drop("tbxExe", Node("app.exe"));
			Drop("tbxIcon", Node("app.ico"));
			Assert.Equal(@"[ProgramFiles]\Acme\Tool\app.exe", Ctl<TextBox>("tbxExe").Text);
			Assert.Equal("app.exe[Exeファイル]", Node("app.exe").Text);
			Assert.Equal("app.ico[Iconファイル]", Node("app.ico").Text);
			// x.dll is refused by both boxes, each with its own message.
			Assert.Equal(new[] { "このファイルはexeファイルではありません。" }, Drop("tbxExe", Node("x.dll")));
			Assert.Equal(new[] { "このファイルはアイコン用ではありません。" }, Drop("tbxIcon", Node("x.dll")));
			// Cancel removes the marker from the node text and empties the box.
			Click("btnCancelExe_Click");
			Assert.Equal("app.exe", Node("app.exe").Text);
			Assert.Equal("", Ctl<TextBox>("tbxExe").Text);

			// Text that is not a node of this tree is ignored with no message: the box stays empty
			// and the cancel button stays disabled.
			Assert.Empty(Drop("tbxExe", @"C:\other\tool.exe"));
			Assert.Equal("", Ctl<TextBox>("tbxExe").Text);
			Assert.False(Ctl<Button>("btnCancelExe").Enabled);
		}

		[Fact]
		public void SaveClearOpen_RebuildsTheSameLayout()
		{
			Import();
			Drop("tbxExe", Node("app.exe"));
			Drop("tbxIcon", Node("app.ico"));
			string txt = Path.Combine(dir, "layout.txt");
			// Each node is saved as one line in tree order. A folder line is its path relative to
			// the root plus <:>0. A file line is its path plus <:>1 and its disk path. The first
			// line holds the full root path, and marked node texts keep their markers.
			Click("btnSaveTview_Click", answer: Ui.FileName(txt));
			Assert.Equal(new[] {
				@"[ProgramFiles]\Acme\Tool<:>0",
				"lib<:>0",
				@"lib\x.dll<:>1" + Path.Combine(dir, "lib", "x.dll"),
				"app.exe[Exeファイル]<:>1" + Path.Combine(dir, "app.exe"),
				"app.ico[Iconファイル]<:>1" + Path.Combine(dir, "app.ico"),
			}, File.ReadAllLines(txt));

			Click("btnClearTview_Click");
			Assert.Empty(Root.Nodes);
			Assert.Equal("", Ctl<TextBox>("tbxExe").Text);
			Ctl<TextBox>("tbxProductName").Text = "Other";

			// Opening rebuilds the tree and sets tbxProductName to the root's last segment, Tool.
			// The markers put the exe and icon paths back in their boxes.
			Click("btnOpen_Click", answer: Ui.FileName(txt));
			Assert.Equal(@"[ProgramFiles]\Acme\Tool", Root.Text);
			Assert.Equal("Tool", Ctl<TextBox>("tbxProductName").Text);
			Assert.Equal(new[] { "lib", "x.dll", "app.exe[Exeファイル]", "app.ico[Iconファイル]" }, All(Root).Select(n => n.Text));
			Assert.Equal(@"[ProgramFiles]\Acme\Tool\app.exe", Ctl<TextBox>("tbxExe").Text);
			Assert.Equal(@"[ProgramFiles]\Acme\Tool\app.ico", Ctl<TextBox>("tbxIcon").Text);
			// lblSource shows only the layout file's name, not its folder.
			Assert.Equal("layout.txt", Ctl<Label>("lblSource").Text);
		}

		[Fact]
		public void Open_LayoutWithMissingSourceFileFallsBackToPreviousRoot()
		{
			string txt = Path.Combine(dir, "layout.txt");
			string gone = Path.Combine(dir, "gone.dll");
			File.WriteAllLines(txt, new[] { @"[ProgramFiles64]\Other\Prod<:>0", "bin<:>0", @"bin\gone.dll<:>1" + gone });
			var msgs = Click("btnOpen_Click", answer: Ui.FileName(txt));
			// The missing file is named in the message, and nothing from the layout is loaded.
			Assert.Equal(new[] { "次のファイルが見つかりません。" + CC.NL + " [" + gone + "]" }, msgs);
			// The root keeps its earlier text and stays empty, and lblSource is left blank.
			Assert.Equal(@"[ProgramFiles]\Acme\Tool", Root.Text);
			Assert.Empty(Root.Nodes);
			Assert.Equal("", Ctl<Label>("lblSource").Text);
		}
	}
}
