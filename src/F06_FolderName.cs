/*
 * A dialog that asks for one folder name, used both for adding and for renaming; the constructor
 * flag picks the title. The caller sets OldName before showing it. On OK with an acceptable name,
 * NewName receives the trimmed text and DialogResult is assigned, which closes the modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelteRix
{
	public partial class F06_FolderName : Form
	{
	/****************************************
	 * 概　要：フォルダー名を入力するクラス（追加・名前変更）
	 * **************************************/

		/// <summary>
		/// 変更前のフォルダー名
		/// </summary>
		public string OldName { get; set; }
		/// <summary>
		/// 入力されたフォルダー名
		/// </summary>
		public string NewName { get; private set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="isAdd">追加用ならtrue、名前変更用ならfalse</param>
		public F06_FolderName(bool isAdd)
		{
			InitializeComponent();
			this.Text = (isAdd) ? "フォルダー追加" : "フォルダー名変更";
			this.Load += new EventHandler(this.Form_Load);
			btnOK.Click += new EventHandler(this.btnOK_Click);
		}

		private void Form_Load(Object sender, EventArgs e)
		{
			CC.SetForm(this);
			// The old name is shown selected so that typing replaces it. For an add it may be
			// null, which leaves the box empty.
			tbxName.Text = OldName;
			tbxName.SelectAll();
		}

		/// <summary>
		/// 入力されたフォルダー名を確認して返す
		/// </summary>
		private void btnOK_Click(Object sender, EventArgs e)
		{
			string name = tbxName.Text.Trim();
			List<string> lstInv;
			if (name.Length == 0) {
				CC.ShowAlarmMsg(tbxName, "フォルダー名を入力してください。");
			} else if (CC.ContainInvalidFileNameChars(name, out lstInv)) {
				CC.ShowAlarmMsg(tbxName, "フォルダー名に不適切な文字が含まれています。" + CC.NL
					+ " [" + string.Join(" ", lstInv) + "]");
			} else {
				NewName = name;
				this.DialogResult = CC.RSLT_OK;
				return;
			}
			// This is reached only after a refusal: the dialog stays open and NewName keeps its
			// previous value.
			tbxName.Focus();
		}
	}
}
