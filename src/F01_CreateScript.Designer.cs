using System.Windows.Forms;

namespace SelteRix
{
	partial class F01_CreateScript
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
			this.tbxScript = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tbxScript
			// 
			this.tbxScript.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxScript.Location = new System.Drawing.Point(12, 12);
			this.tbxScript.Multiline = true;
			this.tbxScript.Name = "tbxScript";
			this.tbxScript.ReadOnly = true;
			this.tbxScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbxScript.Size = new System.Drawing.Size(860, 500);
			this.tbxScript.TabStop = false;
			this.tbxScript.WordWrap = false;
			// 
			// btnSave
			// 
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Location = new System.Drawing.Point(716, 522);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 28);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "保存";
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(797, 522);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 28);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "閉じる";
			// 
			// F01_CreateScript
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(884, 562);
			this.Controls.Add(this.tbxScript);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F01_CreateScript";
			this.ShowInTaskbar = false;
			this.Text = "NSISスクリプト";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private TextBox tbxScript;
		private Button btnSave;
		private Button btnClose;
	}
}
