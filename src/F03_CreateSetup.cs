/*
 * Runs makensis on a chosen .nsi script and shows the compiler's output. The script dialog starts
 * in the folder F01_CreateScript last saved to. The compiler path defaults to the bare command
 * makensis, which is found through the search path when no value was saved. The path is saved to
 * settings only after the process has started and exited, so a path that cannot be launched is not
 * remembered.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace SelteRix
{
	public partial class F03_CreateSetup : Form
	{
	/****************************************
	 * 概　要：NSISスクリプトをmakensisでコンパイルし、セットアップファイルを作成するクラス
	 * **************************************/

		private const string DEF_COMPILER = "makensis";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public F03_CreateSetup()
		{
			InitializeComponent();
			this.Load += new EventHandler(this.Form_Load);
			btnScript.Click += new EventHandler(this.btnScript_Click);
			btnCreate.Click += new EventHandler(this.btnCreate_Click);
		}

		private void Form_Load(Object sender, EventArgs e)
		{
			CC.SetForm(this);
			tbxCompiler.Text = Properties.Settings.Default.F03Compiler;
			// An empty saved value, as on a first run, becomes the default command.
			if (tbxCompiler.Text.Length == 0) tbxCompiler.Text = DEF_COMPILER;
		}

		/// <summary>
		/// NSISスクリプトの選択
		/// </summary>
		private void btnScript_Click(Object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			string olddir = Properties.Settings.Default.F01ScriptFolder;
			if (!Directory.Exists(olddir)) olddir = CC.DEF_FOLDER;
			ofd.InitialDirectory = olddir;
			ofd.Filter = "NSISスクリプト|*.nsi";
			if (ofd.ShowDialog() == DialogResult.OK) {
				tbxScript.Text = ofd.FileName;
			}
		}

		/// <summary>
		/// セットアップファイルの作成
		/// </summary>
		private void btnCreate_Click(Object sender, EventArgs e)
		{
			// Trimming keeps stray spaces in either box from breaking the file check or the
			// launch.
			CreateSetup(tbxScript.Text.Trim(), tbxCompiler.Text.Trim());
		}

		/// <summary>
		/// makensisを実行し、その出力を表示する（OutFileはスクリプトと同じフォルダーに作成される）
		/// </summary>
		/// <param name="script">NSISスクリプト</param>
		/// <param name="compiler">makensisのパス</param>
		/// <returns>作成できたか</returns>
		private bool CreateSetup(string script, string compiler)
		{
			if (!File.Exists(script)) {
				CC.ShowAlarmMsg(tbxScript, "NSISスクリプトを選択してください。");
				return false;
			}
			// The script path is quoted so that a path with spaces reaches makensis as a single
			// argument.
			var psi = new ProcessStartInfo(compiler, "\"" + script + "\"");
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			int code;
			Cursor = Cursors.WaitCursor;
			try {
				using (Process proc = Process.Start(psi)) {
					// Stderr is read asynchronously while stdout is read to its end. Reading both
					// synchronously in turn could block if the process filled the stderr pipe
					// while the code waited on stdout.
					var err = proc.StandardError.ReadToEndAsync();
					// The text is all of stdout followed by all of stderr, not interleaved in time
					// order.
					tbxOutput.Text = proc.StandardOutput.ReadToEnd() + err.Result;
					proc.WaitForExit();
					code = proc.ExitCode;
				}
			} catch (Exception ex) {
				// Any launch failure lands here, for example a compiler path that does not exist;
				// the finally block still restores the cursor.
				CC.ShowAlarmMsg(tbxCompiler, "コンパイラーを起動できません。" + CC.NL + " [" + compiler + "]" + CC.NL + ex.Message);
				return false;
			} finally {
				Cursor = Cursors.Default;
			}
			Properties.Settings.Default.F03Compiler = compiler;
			Properties.Settings.Default.Save();
			// A nonzero exit code counts as failure, and the compiler's messages stay in tbxOutput
			// for the user to read.
			if (code != 0) {
				CC.ShowMsg("セットアップファイルの作成に失敗しました。");
				return false;
			}
			CC.ShowMsg("セットアップファイルを作成しました。" + CC.NL + " [" + Path.GetDirectoryName(script) + "]", CC.INF);
			return true;
		}
	}
}
