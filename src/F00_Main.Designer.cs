using System.Windows.Forms;

namespace SelteRix
{
	partial class F00_Main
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

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F00_Main));
			this.pnlMain = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.tbxSetup = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tbxProductName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbxManufacturer = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbxMainFolder = new System.Windows.Forms.ComboBox();
			this.chkInstallFolder = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cbxFramework = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tbxIcon = new System.Windows.Forms.TextBox();
			this.btnCancelIco = new System.Windows.Forms.Button();
			this.btnCancelExe = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblSource = new System.Windows.Forms.Label();
			this.btnClearTview = new System.Windows.Forms.Button();
			this.tbxExe = new System.Windows.Forms.TextBox();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnSaveTview = new System.Windows.Forms.Button();
			this.tview = new System.Windows.Forms.TreeView();
			this.btnCreateScript = new System.Windows.Forms.Button();
			this.btnCreateSetup = new System.Windows.Forms.Button();
			this.pnlMain.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlMain.Controls.Add(this.label6);
			this.pnlMain.Controls.Add(this.tbxSetup);
			this.pnlMain.Controls.Add(this.label9);
			this.pnlMain.Controls.Add(this.panel2);
			this.pnlMain.Controls.Add(this.chkInstallFolder);
			this.pnlMain.Controls.Add(this.label8);
			this.pnlMain.Controls.Add(this.cbxFramework);
			this.pnlMain.Controls.Add(this.label7);
			this.pnlMain.Controls.Add(this.tbxIcon);
			this.pnlMain.Controls.Add(this.btnCancelIco);
			this.pnlMain.Controls.Add(this.btnCancelExe);
			this.pnlMain.Controls.Add(this.label2);
			this.pnlMain.Controls.Add(this.label1);
			this.pnlMain.Controls.Add(this.lblSource);
			this.pnlMain.Controls.Add(this.btnClearTview);
			this.pnlMain.Controls.Add(this.tbxExe);
			this.pnlMain.Controls.Add(this.btnOpen);
			this.pnlMain.Controls.Add(this.btnSaveTview);
			this.pnlMain.Controls.Add(this.tview);
			this.pnlMain.Location = new System.Drawing.Point(12, 12);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(960, 492);
			this.pnlMain.TabIndex = 0;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(538, 12);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(195, 16);
			this.label6.TabIndex = 19;
			this.label6.Text = "インストールフォルダー";
			// 
			// tbxSetup
			// 
			this.tbxSetup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxSetup.Location = new System.Drawing.Point(739, 379);
			this.tbxSetup.Name = "tbxSetup";
			this.tbxSetup.Size = new System.Drawing.Size(199, 23);
			this.tbxSetup.TabIndex = 8;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(538, 382);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(195, 16);
			this.label9.TabIndex = 17;
			this.label9.Text = "セットアップファイル名";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.tbxProductName);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.tbxManufacturer);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.cbxMainFolder);
			this.panel2.Location = new System.Drawing.Point(538, 36);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(400, 101);
			this.panel2.TabIndex = 0;
			// 
			// tbxProductName
			// 
			this.tbxProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxProductName.Location = new System.Drawing.Point(135, 67);
			this.tbxProductName.Name = "tbxProductName";
			this.tbxProductName.Size = new System.Drawing.Size(246, 23);
			this.tbxProductName.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(24, 70);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(107, 16);
			this.label5.TabIndex = 5;
			this.label5.Text = "ProductName";
			// 
			// tbxManufacturer
			// 
			this.tbxManufacturer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxManufacturer.Location = new System.Drawing.Point(135, 39);
			this.tbxManufacturer.Name = "tbxManufacturer";
			this.tbxManufacturer.Size = new System.Drawing.Size(246, 23);
			this.tbxManufacturer.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(15, 42);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(116, 16);
			this.label4.TabIndex = 4;
			this.label4.Text = "Manufacturer";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(33, 14);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(98, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "MainFolder";
			// 
			// cbxMainFolder
			// 
			this.cbxMainFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMainFolder.FormattingEnabled = true;
			this.cbxMainFolder.Location = new System.Drawing.Point(135, 10);
			this.cbxMainFolder.Name = "cbxMainFolder";
			this.cbxMainFolder.Size = new System.Drawing.Size(246, 24);
			this.cbxMainFolder.TabIndex = 0;
			// 
			// chkInstallFolder
			// 
			this.chkInstallFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkInstallFolder.AutoSize = true;
			this.chkInstallFolder.Checked = true;
			this.chkInstallFolder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkInstallFolder.Location = new System.Drawing.Point(538, 448);
			this.chkInstallFolder.Name = "chkInstallFolder";
			this.chkInstallFolder.Size = new System.Drawing.Size(401, 20);
			this.chkInstallFolder.TabIndex = 10;
			this.chkInstallFolder.Text = "インストール先フォルダー指定ページを表示する";
			this.chkInstallFolder.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(23, 12);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(212, 16);
			this.label8.TabIndex = 14;
			this.label8.Text = "フォルダー・ファイル構成";
			// 
			// cbxFramework
			// 
			this.cbxFramework.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbxFramework.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxFramework.FormattingEnabled = true;
			this.cbxFramework.Location = new System.Drawing.Point(739, 410);
			this.cbxFramework.Name = "cbxFramework";
			this.cbxFramework.Size = new System.Drawing.Size(199, 24);
			this.cbxFramework.TabIndex = 9;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(538, 413);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(185, 16);
			this.label7.TabIndex = 18;
			this.label7.Text = "必要な.NET Framework";
			// 
			// tbxIcon
			// 
			this.tbxIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxIcon.Location = new System.Drawing.Point(538, 294);
			this.tbxIcon.Multiline = true;
			this.tbxIcon.Name = "tbxIcon";
			this.tbxIcon.ReadOnly = true;
			this.tbxIcon.Size = new System.Drawing.Size(401, 75);
			this.tbxIcon.TabIndex = 12;
			this.tbxIcon.TabStop = false;
			// 
			// btnCancelIco
			// 
			this.btnCancelIco.Enabled = false;
			this.btnCancelIco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancelIco.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCancelIco.Location = new System.Drawing.Point(874, 266);
			this.btnCancelIco.Name = "btnCancelIco";
			this.btnCancelIco.Size = new System.Drawing.Size(65, 25);
			this.btnCancelIco.TabIndex = 7;
			this.btnCancelIco.Text = "クリア";
			this.btnCancelIco.UseVisualStyleBackColor = true;
			// 
			// btnCancelExe
			// 
			this.btnCancelExe.Enabled = false;
			this.btnCancelExe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancelExe.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCancelExe.Location = new System.Drawing.Point(874, 151);
			this.btnCancelExe.Name = "btnCancelExe";
			this.btnCancelExe.Size = new System.Drawing.Size(65, 25);
			this.btnCancelExe.TabIndex = 5;
			this.btnCancelExe.Text = "クリア";
			this.btnCancelExe.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(538, 155);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(317, 16);
			this.label2.TabIndex = 15;
			this.label2.Text = "exeファイル(ドラッグ&&ドロップで設定)";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(538, 270);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(326, 16);
			this.label1.TabIndex = 16;
			this.label1.Text = "iconファイル(ドラッグ&&ドロップで設定)";
			// 
			// lblSource
			// 
			this.lblSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSource.Location = new System.Drawing.Point(19, 446);
			this.lblSource.Name = "lblSource";
			this.lblSource.Size = new System.Drawing.Size(258, 23);
			this.lblSource.TabIndex = 13;
			this.lblSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClearTview
			// 
			this.btnClearTview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClearTview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearTview.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnClearTview.Location = new System.Drawing.Point(440, 445);
			this.btnClearTview.Name = "btnClearTview";
			this.btnClearTview.Size = new System.Drawing.Size(65, 25);
			this.btnClearTview.TabIndex = 4;
			this.btnClearTview.Text = "クリア";
			this.btnClearTview.UseVisualStyleBackColor = true;
			// 
			// tbxExe
			// 
			this.tbxExe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxExe.Location = new System.Drawing.Point(538, 179);
			this.tbxExe.Multiline = true;
			this.tbxExe.Name = "tbxExe";
			this.tbxExe.ReadOnly = true;
			this.tbxExe.Size = new System.Drawing.Size(401, 75);
			this.tbxExe.TabIndex = 11;
			this.tbxExe.TabStop = false;
			// 
			// btnOpen
			// 
			this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOpen.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnOpen.Location = new System.Drawing.Point(298, 445);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(65, 25);
			this.btnOpen.TabIndex = 2;
			this.btnOpen.Text = "開く";
			this.btnOpen.UseVisualStyleBackColor = true;
			// 
			// btnSaveTview
			// 
			this.btnSaveTview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSaveTview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSaveTview.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSaveTview.Location = new System.Drawing.Point(369, 445);
			this.btnSaveTview.Name = "btnSaveTview";
			this.btnSaveTview.Size = new System.Drawing.Size(65, 25);
			this.btnSaveTview.TabIndex = 3;
			this.btnSaveTview.Text = "保存";
			this.btnSaveTview.UseVisualStyleBackColor = true;
			// 
			// tview
			// 
			this.tview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.tview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tview.HideSelection = false;
			this.tview.Location = new System.Drawing.Point(19, 36);
			this.tview.Name = "tview";
			this.tview.Size = new System.Drawing.Size(500, 398);
			this.tview.TabIndex = 1;
			// 
			// btnCreateScript
			// 
			this.btnCreateScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCreateScript.BackColor = System.Drawing.SystemColors.Control;
			this.btnCreateScript.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnCreateScript.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCreateScript.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCreateScript.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCreateScript.Location = new System.Drawing.Point(558, 518);
			this.btnCreateScript.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.btnCreateScript.Name = "btnCreateScript";
			this.btnCreateScript.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnCreateScript.Size = new System.Drawing.Size(186, 35);
			this.btnCreateScript.TabIndex = 1;
			this.btnCreateScript.Text = "NSISスクリプト作成";
			this.btnCreateScript.UseVisualStyleBackColor = false;
			// 
			// btnCreateSetup
			// 
			this.btnCreateSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCreateSetup.BackColor = System.Drawing.SystemColors.Control;
			this.btnCreateSetup.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnCreateSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCreateSetup.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCreateSetup.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCreateSetup.Location = new System.Drawing.Point(765, 518);
			this.btnCreateSetup.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.btnCreateSetup.Name = "btnCreateSetup";
			this.btnCreateSetup.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnCreateSetup.Size = new System.Drawing.Size(186, 35);
			this.btnCreateSetup.TabIndex = 2;
			this.btnCreateSetup.Text = "セットアップファイル作成";
			this.btnCreateSetup.UseVisualStyleBackColor = false;
			// 
			// F00_Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 566);
			this.Controls.Add(this.btnCreateSetup);
			this.Controls.Add(this.btnCreateScript);
			this.Controls.Add(this.pnlMain);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.Name = "F00_Main";
			this.Text = "NSISスクリプト作成ソフト";
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private Panel pnlMain;
		private Panel panel2;
		private TextBox tbxProductName;
		private Label label5;
		private TextBox tbxManufacturer;
		private Label label4;
		private Label label3;
		private ComboBox cbxMainFolder;
		private CheckBox chkInstallFolder;
		private ComboBox cbxFramework;
		private Label label7;
		private TextBox tbxIcon;
		private Button btnCancelIco;
		private Button btnCancelExe;
		private Label label2;
		private Label label1;
		private Label lblSource;
		private Button btnClearTview;
		private TextBox tbxExe;
		private Button btnOpen;
		private Button btnSaveTview;
		private TreeView tview;
		private Label label8;
		public Button btnCreateScript;
		public Button btnCreateSetup;
		private TextBox tbxSetup;
		private Label label9;
		private Label label6;
	}
}
