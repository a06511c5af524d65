/*
 * Shows a script's lines read-only and writes them to a .nsi file the user picks. The caller must
 * set LstContents before the form loads. Form_Load copies the list into the text box, and
 * SaveScript writes that same list, so what is saved is exactly what was passed in. The folder of
 * the last save is kept in user settings and reused as the dialog's starting folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SelteRix
{
	public partial class F01_CreateScript : Form
	{
	/****************************************
	 * 概　要：NSISスクリプトを表示し、保存するクラス
	 * **************************************/

		/// <summary>
		/// スクリプトの各行
		/// </summary>
		public List<string> LstContents { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public F01_CreateScript()
		{
			InitializeComponent();
			this.Load += new EventHandler(this.Form_Load);
			btnSave.Click += new EventHandler(this.btnSave_Click);
		}

		private void Form_Load(Object sender, EventArgs e)
		{
			CC.SetForm(this);
			// LstContents must be set before the form is shown; a null list throws here.
			tbxScript.Lines = LstContents.ToArray();
		}

		/// <summary>
		/// スクリプトの保存
		/// </summary>
		private void btnSave_Click(Object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			string olddir = Properties.Settings.Default.F01ScriptFolder;
			// A remembered folder that no longer exists falls back to the default folder.
			if (!Directory.Exists(olddir)) olddir = CC.DEF_FOLDER;
			sfd.InitialDirectory = olddir;
			sfd.Filter = "NSISスクリプト|*.nsi";
			if (sfd.ShowDialog() == DialogResult.OK) {
				SaveScript(sfd.FileName);
			}
		}

		/// <summary>
		/// スクリプトをファイルに出力する（構成情報と同じエンコーディング）
		/// </summary>
		/// <param name="filename">保存ファイル</param>
		private void SaveScript(string filename)
		{
			// Passing false overwrites an existing file rather than appending. The writer is
			// closed before the settings change, so a failed write throws before the folder is
			// remembered.
			using (StreamWriter writer = new StreamWriter(filename, false, Encoding.Default)) {
				foreach (string line in LstContents) {
					writer.WriteLine(line);
				}
			}
			Properties.Settings.Default.F01ScriptFolder = Path.GetDirectoryName(filename);
			Properties.Settings.Default.Save();
			CC.ShowMsg("NSISスクリプトを保存しました。" + CC.NL + " [" + filename + "]", CC.INF);
		}
	}
}
