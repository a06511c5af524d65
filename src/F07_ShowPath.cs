/*
 * A read-only dialog showing Path, which the caller sets before showing it; Enter and Escape both
 * close it through btnClose.
 */
using System;
using System.Windows.Forms;

namespace SelteRix
{
	public partial class F07_ShowPath : Form
	{
	/****************************************
	 * 概　要：ファイルのパスを表示するクラス
	 * **************************************/

		/// <summary>
		/// 表示するパス
		/// </summary>
		public string Path { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public F07_ShowPath()
		{
			InitializeComponent();
			this.Load += new EventHandler(this.Form_Load);
		}

		private void Form_Load(Object sender, EventArgs e)
		{
			CC.SetForm(this);
			tbxPath.Text = Path;
		}
	}
}
