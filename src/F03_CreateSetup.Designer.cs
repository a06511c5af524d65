using System.Windows.Forms;

namespace SelteRix
{
	partial class F03_CreateSetup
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
			this.label1 = new System.Windows.Forms.Label();
			this.tbxScript = new System.Windows.Forms.TextBox();
			this.btnScript = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tbxCompiler = new System.Windows.Forms.TextBox();
			this.tbxOutput = new System.Windows.Forms.TextBox();
			this.btnCreate = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "NSISスクリプト";
			// 
			// tbxScript
			// 
			this.tbxScript.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxScript.Location = new System.Drawing.Point(170, 12);
			this.tbxScript.Name = "tbxScript";
			this.tbxScript.Size = new System.Drawing.Size(621, 23);
			this.tbxScript.TabIndex = 0;
			// 
			// btnScript
			// 
			this.btnScript.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnScript.Location = new System.Drawing.Point(797, 10);
			this.btnScript.Name = "btnScript";
			this.btnScript.Size = new System.Drawing.Size(75, 28);
			this.btnScript.TabIndex = 1;
			this.btnScript.Text = "参照";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 49);
			this.label2.Name = "label2";
			this.label2.Text = "makensis";
			// 
			// tbxCompiler
			// 
			this.tbxCompiler.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxCompiler.Location = new System.Drawing.Point(170, 46);
			this.tbxCompiler.Name = "tbxCompiler";
			this.tbxCompiler.Size = new System.Drawing.Size(621, 23);
			this.tbxCompiler.TabIndex = 2;
			// 
			// tbxOutput
			// 
			this.tbxOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxOutput.Location = new System.Drawing.Point(12, 80);
			this.tbxOutput.Multiline = true;
			this.tbxOutput.Name = "tbxOutput";
			this.tbxOutput.ReadOnly = true;
			this.tbxOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbxOutput.Size = new System.Drawing.Size(860, 400);
			this.tbxOutput.TabStop = false;
			this.tbxOutput.WordWrap = false;
			// 
			// btnCreate
			// 
			this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCreate.Location = new System.Drawing.Point(716, 490);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(75, 28);
			this.btnCreate.TabIndex = 3;
			this.btnCreate.Text = "作成";
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(797, 490);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 28);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "閉じる";
			// 
			// F03_CreateSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(884, 530);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbxScript);
			this.Controls.Add(this.btnScript);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbxCompiler);
			this.Controls.Add(this.tbxOutput);
			this.Controls.Add(this.btnCreate);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F03_CreateSetup";
			this.ShowInTaskbar = false;
			this.Text = "セットアップファイル作成";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private Label label1;
		private TextBox tbxScript;
		private Button btnScript;
		private Label label2;
		private TextBox tbxCompiler;
		private TextBox tbxOutput;
		private Button btnCreate;
		private Button btnClose;
	}
}
