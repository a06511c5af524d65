using System.Windows.Forms;

namespace SelteRix
{
	partial class F07_ShowPath
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.tbxPath = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tbxPath
			// 
			this.tbxPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxPath.Location = new System.Drawing.Point(12, 12);
			this.tbxPath.Multiline = true;
			this.tbxPath.Name = "tbxPath";
			this.tbxPath.ReadOnly = true;
			this.tbxPath.Size = new System.Drawing.Size(560, 75);
			this.tbxPath.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(497, 97);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 28);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "閉じる";
			// 
			// F07_ShowPath
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(584, 137);
			this.Controls.Add(this.tbxPath);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F07_ShowPath";
			this.ShowInTaskbar = false;
			this.Text = "ファイルのパス";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private TextBox tbxPath;
		private Button btnClose;
	}
}
