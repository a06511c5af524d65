/*
 * Builds an NSIS script and a setup file from the tree F00_Main holds. Each test first fills the
 * form, through Prepare or step by step. It then presses the script button to get an F01 whose
 * LstContents holds the generated lines, saves them as an .nsi file, and feeds that file to F03,
 * which runs makensis. Message boxes and dialogs are answered through Click and Ui.Run, so the
 * tests compare their texts and never wait on a window.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SelteRix.Tests
{
	/// <summary>NSISスクリプト作成 (F01) and セットアップファイル作成 (F03), from the tree F00_Main holds.</summary>
	public class ScriptTests : MainFormTest
	{
		/// <summary>Imports the application, chooses its exe and icon and framework 4.5.</summary>
		void Prepare()
		{
			Import();
			Drop("tbxExe", Node("app.exe"));
			Drop("tbxIcon", Node("app.ico"));
			Ctl<ComboBox>("cbxFramework").SelectedItem = "4.5";
		}

		/// <summary>Presses NSISスクリプト作成 and returns the F01 it showed, or null.</summary>
		F01_CreateScript Script(DialogResult reply = DialogResult.OK)
		{
			F01_CreateScript shown = null;
			// The answer callback runs while F01 is open, so shown stays null when no F01 appears.
			Click("btnCreateScript_Click", reply, fm => shown = (F01_CreateScript)fm);
			return shown;
		}

		string SaveScript()
		{
			string nsi = Path.Combine(dir, "setup.nsi");
			// SaveScript is called on the open F01 and must confirm with the saved path.
			var msgs = Ui.Run(() => Ui.Call(Script(), "SaveScript", nsi));
			Assert.Equal(new[] { "NSISスクリプトを保存しました。" + CC.NL + " [" + nsi + "]" }, msgs);
			return nsi;
		}

		[Fact]
		public void CreateScript_ShowsScriptAndSavesItAsNsi()
		{
			Prepare();
			string[] shown = null;
			F01_CreateScript fw = null;
			var msgs = Click("btnCreateScript_Click", answer: fm => {
				fw = (F01_CreateScript)fm;
				shown = Ui.Get<TextBox>(fm, "tbxScript").Lines;
			});
			Assert.Empty(msgs);
			// The text box shows exactly the lines held in LstContents.
			Assert.Equal(fw.LstContents, shown);
			Assert.Contains("  File \"" + Path.Combine(dir, "app.exe") + "\"", shown);
			Assert.Contains("  SetOutPath \"$INSTDIR\\lib\"", shown);
			Assert.Contains("!define EXEFILE \"app.exe\"  # インストール対象実行ファイル名", shown);

			string nsi = SaveScript();
			Assert.Equal(fw.LstContents, File.ReadAllLines(nsi));
			// The folder of the saved script is remembered in the settings.
			Assert.Equal(dir, Ui.Settings["F01ScriptFolder"]);
		}

		[Fact]
		public void CreateScript_MissingDataStopsWithMessage()
		{
			// Checks run in order: tree, exe, setup name, framework, and each one stops the job
			// until it is met.
			Assert.Equal(new[] { "[フォルダー・ファイル構成]を作成してください。" }, Click("btnCreateScript_Click"));
			Import();
			Assert.Equal(new[] { "[exeファイル]を設定してください。" }, Click("btnCreateScript_Click"));
			Drop("tbxExe", Node("app.exe"));
			Ctl<TextBox>("tbxSetup").Text = " ";
			Assert.Equal(new[] { "[セットアップファイル名]を入力してください。" }, Click("btnCreateScript_Click"));
			Ctl<TextBox>("tbxSetup").Text = "Setup";
			Assert.Equal(new[] { "[必要な.NET Framework]を選択してください。" }, Click("btnCreateScript_Click"));
			Ctl<ComboBox>("cbxFramework").SelectedIndex = 0;
			// With Cancel as the reply, no F01 appears, while OK shows one.
			Assert.Null(Script(DialogResult.Cancel));
			Assert.NotNull(Script(DialogResult.OK));
		}

		[Fact]
		public void Script_SectionsFollowAuthorDirectoryPageAndFramework()
		{
			Prepare();
			List<string> lst = Script().LstContents;
			Assert.Contains("!define AUTHOR \"Acme\"  # 制作者名", lst);
			// With a manufacturer, the install folder nests ${PACKAGE} under ${AUTHOR}.
			Assert.Contains("  StrCpy $INSTDIR \"$0\\${AUTHOR}\\${PACKAGE}\"", lst);
			Assert.Contains("!insertmacro MUI_PAGE_DIRECTORY  # インストール先フォルダ指定ページ", lst);
			Assert.Contains("  Call IsdotNet45Installed", lst);
			Assert.Contains("Function IsDotNet45Installed", lst);
			// Framework 4.5 adds a check function comparing against 5.
			Assert.Contains("    IntCmp $2 5 yesDotNet noDotNet yesDotNet", lst);
			Assert.Contains("RequestExecutionLevel admin  # 実行権限指定", lst);

			Ctl<TextBox>("tbxManufacturer").Text = "";
			Ctl<CheckBox>("chkInstallFolder").Checked = false;
			Ctl<ComboBox>("cbxFramework").SelectedIndex = 0;
			lst = Script().LstContents;
			// An empty manufacturer drops the AUTHOR define and its part of $INSTDIR.
			Assert.DoesNotContain(lst, l => l.StartsWith("!define AUTHOR"));
			Assert.Contains("  StrCpy $INSTDIR \"$0\\${PACKAGE}\"", lst);
			// Unchecking the install folder box comments out the directory page rather than
			// removing it.
			Assert.Contains("#!insertmacro MUI_PAGE_DIRECTORY  # インストール先フォルダ指定ページ", lst);
			// Framework index 0 skips the framework check entirely.
			Assert.Contains("  # 確認不要", lst);
			Assert.DoesNotContain(lst, l => l.StartsWith("Function IsDotNet"));
		}

		[Fact]
		public void Script_WithoutProductNameIsNamedAfterTheExeFile()
		{
			// The folder is imported through the root's context menu, answered Yes and then OK,
			// with no product name typed.
			Menu(Root, "tsmGetFolder_Click", DialogResult.Yes, fm => fm.DialogResult = DialogResult.OK);
			Drop("tbxExe", Node("app.exe"));
			Ctl<ComboBox>("cbxFramework").SelectedIndex = 0;
			Ctl<TextBox>("tbxProductName").Text = "";
			// NAME falls back to the exe file name without its extension.
			Assert.Contains("!define NAME \"app\"  # ProductName", Script().LstContents);
		}

		[Fact]
		public void CreateSetup_CompilesSavedScriptWithMakensis()
		{
			Prepare();
			string nsi = SaveScript();
			string output = null;
			var msgs = Click("btnCreateSetup_Click", answer: fm => {
				// F03 offers "makensis" as the default compiler.
				Assert.Equal("makensis", Ui.Get<TextBox>(fm, "tbxCompiler").Text.Trim());
				Ui.Get<TextBox>(fm, "tbxScript").Text = nsi;
				Ui.Get<Button>(fm, "btnCreate").PerformClick();
				output = Ui.Get<TextBox>(fm, "tbxOutput").Text;
			});
			Assert.Equal(new[] { "セットアップファイルを作成しました。" + CC.NL + " [" + dir + "]" }, msgs);
			Assert.True(File.Exists(Path.Combine(dir, "Setup.exe")));
			// The compiler output shown in tbxOutput names the built file.
			Assert.Contains("Setup.exe", output);
		}

		[Fact]
		public void CreateSetup_MissingScriptCompilerOrFailedCompileGiveMessages()
		{
			using (var fw = new F03_CreateSetup()) {
				string nsi = Path.Combine(dir, "bad.nsi");
				// The script file does not exist yet, so CreateSetup returns false before any
				// compiler runs.
				var msgs = Ui.Run(() => Assert.False((bool)Ui.Call(fw, "CreateSetup", nsi, "makensis")));
				Assert.Equal(new[] { "NSISスクリプトを選択してください。" }, msgs);

				File.WriteAllText(nsi, "NoSuchCommand\n");
				// A compiler path that cannot be started gives one message with this opening text.
				msgs = Ui.Run(() => Assert.False((bool)Ui.Call(fw, "CreateSetup", nsi, Path.Combine(dir, "no-makensis"))));
				Assert.StartsWith("コンパイラーを起動できません。", msgs.Single());

				msgs = Ui.Run(() => Assert.False((bool)Ui.Call(fw, "CreateSetup", nsi, "makensis")));
				Assert.Equal(new[] { "セットアップファイルの作成に失敗しました。" }, msgs);
				// A failed compile keeps makensis output, with the offending line, in tbxOutput.
				Assert.Contains("NoSuchCommand", Ui.Get<TextBox>(fw, "tbxOutput").Text);
			}
		}
	}
}
