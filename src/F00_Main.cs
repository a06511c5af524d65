/*
 * Builds an NSIS installer script from a folder and file layout that the user arranges in a
 * TreeView, and saves or loads that layout as a text file. The root node's text is the chosen main
 * folder, manufacturer and product name joined by backslashes. Child nodes carry ImageIndex 0 for
 * folders and 1 for files, and a file node keeps its disk path in Tag. Dragging a file node onto
 * the exe or icon box marks that node with CC.STR_EXE or CC.STR_ICO and stores it in _nodeExe or
 * _nodeIco; the boxes' TextChanged handlers drop the mark when a box is emptied. Script generation
 * appends lines to _lstContents in a fixed order, in which Add05Constants sets _author and
 * Add30OnInit fills _lstFramework for the steps after them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace SelteRix
{
	public partial class F00_Main : Form
	{
	/****************************************
	 * 概　要：NSISスクリプト作成するメインクラス
	 * 作成日：2013.03.19
	 * 更新日：2013.04.15 SaveTview()を決定版とする
	 * **************************************/

		private const string DEF_FOLDER = @"C:\";
		/// <summary>
		/// These version strings are both the cbxFramework items and the case labels in
		/// Add30OnInit. An item text and its label must stay identical, or that choice falls to the
		/// default branch and no check is emitted.
		/// </summary>
		private const string FW_20 = "2.0";
		private const string FW_30 = "3.0";
		private const string FW_35 = "3.5";
		private const string FW_35CP = "3.5 Client Profile";
		private const string FW_4 = "4";
		private const string FW_4CP = "4 Client Profile";
		private const string FW_45 = "4.5";
		private const string FW_451 = "4.5.1";
		/// <summary>
		/// Quoted by Add20InstallProcess as the starting output path, which SetFilesFolders then
		/// extends with each folder name.
		/// </summary>
		private const string IDIR = "$INSTDIR";
		/// <summary>
		/// The first framework item. Choosing it is a valid selection for Check4CreateFile, but
		/// AddLstContents emits no framework function for it.
		/// </summary>
		private const string STR_NOFW = "不要";
		/// <summary>
		/// The main folder items. The selected one becomes the first segment of the root node text
		/// and decides the source of $0 in Add30OnInit. Any value other than the 64-bit and volume
		/// items uses $PROGRAMFILES.
		/// </summary>
		private const string STR_PRD_FILE = "[ProgramFiles]";
		private const string STR_PRD_FILE64 = "[ProgramFiles64]";
		private const string STR_WIN_VOL = "[WindowsVolume]";

		/// <summary>
		/// Context menus that tview_MouseUp picks by the right-clicked node: root, folder
		/// (ImageIndex 0) or file.
		/// </summary>
		private ContextMenuStrip mnuFile;
		private ContextMenuStrip mnuFolder;
		private ContextMenuStrip mnuRoot;

		private ToolStripMenuItem tsmAddFile;
		private ToolStripMenuItem tsmAddFileRoot;
		private ToolStripMenuItem tsmAddFolder;
		private ToolStripMenuItem tsmAddFolderRoot;
		private ToolStripMenuItem tsmAlterFile;
		private ToolStripMenuItem tsmDeleteFile;
		private ToolStripMenuItem tsmDeleteFolder;
		private ToolStripMenuItem tsmFolderName;
		private ToolStripMenuItem tsmGetFolder;
		private ToolStripMenuItem tsmShowPath;

		/// <summary>
		/// While false, SetRootNode does nothing. InitializeForm and SetRootElements clear it while
		/// they fill controls, so change events raised during filling do not rebuild the root from
		/// half-set values.
		/// </summary>
		private bool _eventChanged = true;
		/// <summary>
		/// Set by a right-button press that hit a node, and consumed by the next MouseUp so that
		/// only one context menu is shown.
		/// </summary>
		private bool _isMouseR;
		/// <summary>
		/// Root text length plus one for the separator. btnSaveTview_Click sets it before
		/// GetLstItem cuts that prefix from every FullPath.
		/// </summary>
		private int _rootLen;
		private ImageList imageList1;
		/// <summary>
		/// Script lines, built anew for each script request and then handed to F01_CreateScript.
		/// </summary>
		private List<string> _lstContents;
		/// <summary>
		/// Lines of the framework-check function. Add30OnInit chooses them, and
		/// Add50IsFrameworkInstalled appends them at the end of the script.
		/// </summary>
		private List<string> _lstFramework;
		/// <summary>
		/// Trimmed manufacturer, captured by Add05Constants. Add30OnInit reads it to decide whether
		/// ${AUTHOR} appears in $INSTDIR.
		/// </summary>
		private string _author = string.Empty;
		/// <summary>
		/// Root node text from the last SetRootNode run. It is the base used when a dropped tree
		/// path is looked up.
		/// </summary>
		private string _root = string.Empty;
		/// <summary>
		/// The node currently marked as the exe, or null when none is marked. tbxExe holds that
		/// node's FullPath after passing it through CC.RemoveSTR.
		/// </summary>
		private TreeNode _nodeExe;
		private TreeNode _nodeIco;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public F00_Main()
		{
			// Controls are created first because the handlers, the image list and the menus all
			// attach to them. Loading saved values waits until Form_Load.
			InitializeComponent();
			PutEventHandler();
			SetImageList();
			CreateContextMenu();
		}

		/// <summary>
		/// 各イベントをメソッドに関連付ける
		/// </summary>
		private void PutEventHandler()
		{
			this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
			this.Load +=new EventHandler(this.Form_Load);

			btnCancelExe.Click +=new EventHandler(this.btnCancelExe_Click);
			btnCancelIco.Click +=new EventHandler(this.btnCancelIco_Click);
			btnClearTview.Click +=new EventHandler(this.btnClearTview_Click);
			btnCreateSetup.Click +=new EventHandler(this.btnCreateSetup_Click);
			btnCreateScript.Click +=new EventHandler(this.btnCreateScript_Click);
			btnOpen.Click +=new EventHandler(this.btnOpen_Click);
			btnSaveTview.Click +=new EventHandler(this.btnSaveTview_Click);

			// A main folder change rebuilds the root at once. Manufacturer and ProductName rebuild
			// it on Validating, so the root updates when focus leaves the box rather than on each
			// keystroke. tbxSetup has no Validating handler, so its text is neither checked nor
			// stored.
			cbxMainFolder.SelectedIndexChanged +=new EventHandler(this.cbxMainFolder_SIChanged);
			// The drag handlers receive the tree paths started by tview_ItemDrag. The TextChanged
			// handlers keep the cancel buttons and the node markers in step with the box contents.
			tbxExe.DragDrop +=new DragEventHandler(this.tbxExe_DragDrop);
			tbxExe.DragEnter +=new DragEventHandler(this.tbxExe_DragEnter);
			tbxExe.TextChanged += new EventHandler(this.tbxExe_TextChanged);
			tbxIcon.DragDrop +=new DragEventHandler(this.tbxIcon_DragDrop);
			tbxIcon.DragEnter +=new DragEventHandler(this.tbxIcon_DragEnter);
			tbxIcon.TextChanged += new EventHandler(this.tbxIcon_TextChanged);

			tbxManufacturer.Enter += new EventHandler(this.TB_Enter);
			tbxManufacturer.KeyDown += new KeyEventHandler(this.TB_KeyDown);
			tbxManufacturer.Validating += new CancelEventHandler(this.TB_Validating);
			tbxProductName.Enter += new EventHandler(this.TB_Enter);
			tbxProductName.KeyDown +=new KeyEventHandler(this.TB_KeyDown);
			tbxProductName.Validating += new CancelEventHandler(this.TB_Validating);
			tbxSetup.Enter += new EventHandler(this.TB_Enter);
			tbxSetup.KeyDown += new KeyEventHandler(this.TB_KeyDown);

			tview.ItemDrag +=new ItemDragEventHandler(this.tview_ItemDrag);
			tview.MouseDown +=new MouseEventHandler(this.tview_MouseDown);
			tview.MouseUp +=new MouseEventHandler(this.tview_MouseUp);
		}

		/// <summary>
		/// ImageListを設定する
		/// </summary>
		private void SetImageList()
		{
			imageList1 = new ImageList();
			// Index 0 is the folder image and index 1 the file image. ImageIndex is read
			// throughout this class as the folder-or-file flag, so the order of these two adds
			// must not change.
			imageList1.Images.Add(SelteRix.Properties.Resources.FolderIcon);//0
			imageList1.Images.Add(SelteRix.Properties.Resources.FileIcon);//1
			tview.ImageList = imageList1;
		}

		/// <summary>
		/// コンテクストメニューの作成
		/// </summary>
		private void CreateContextMenu()
		{
		// ルート
			mnuRoot = new ContextMenuStrip();
			mnuRoot.Font = new System.Drawing.Font("MS UI Gothic",
				12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, 128);
			tsmGetFolder = new ToolStripMenuItem();
			tsmGetFolder.Text = "フォルダー取得";
			tsmGetFolder.Click +=new EventHandler(this.tsmGetFolder_Click);
			tsmAddFolderRoot = new ToolStripMenuItem();
			tsmAddFolderRoot.Text = "フォルダー追加";
			// The root's and a folder's "add folder" items share one handler. Both act on
			// SelectedNode, which tview_MouseDown set to the right-clicked node.
			tsmAddFolderRoot.Click +=new EventHandler(this.tsmAddFolder_Click);
			tsmAddFileRoot = new ToolStripMenuItem();
			tsmAddFileRoot.Text = "ファイル追加";
			tsmAddFileRoot.Click +=new EventHandler(this.tsmAddFile_Click);
			mnuRoot.Items.AddRange(new[] { tsmGetFolder, tsmAddFolderRoot, tsmAddFileRoot });

		// フォルダー
			mnuFolder = new ContextMenuStrip();
			mnuFolder.Font = new System.Drawing.Font("MS UI Gothic",
				12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, 128);
			tsmAddFolder = new ToolStripMenuItem();
			tsmAddFolder.Text = "フォルダー追加";
			tsmAddFolder.Click +=new EventHandler(this.tsmAddFolder_Click);
			tsmFolderName = new ToolStripMenuItem();
			tsmFolderName.Text = "フォルダー名変更";
			tsmFolderName.Click +=new EventHandler(this.tsmFolderName_Click);
			tsmAddFile = new ToolStripMenuItem();
			tsmAddFile.Text = "ファイル追加";
			tsmAddFile.Click +=new EventHandler(this.tsmAddFile_Click);
			tsmDeleteFolder = new ToolStripMenuItem();
			tsmDeleteFolder.Text = "削除";
			tsmDeleteFolder.Click +=new EventHandler(this.tsmDeleteFolder_Click);
			mnuFolder.Items.AddRange(new[] { tsmAddFolder,tsmFolderName, tsmAddFile, tsmDeleteFolder });

		// ファイル
			mnuFile = new ContextMenuStrip();
			mnuFile.Font = new System.Drawing.Font("MS UI Gothic",
				12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, 128);
			tsmShowPath = new ToolStripMenuItem();
			tsmShowPath.Text = "パス表示";
			tsmShowPath.Click +=new EventHandler(this.tsmShowPath_Click);
			tsmAlterFile = new ToolStripMenuItem();
			tsmAlterFile.Text = "ファイル変更";
			tsmAlterFile.Click +=new EventHandler(this.tsmAlterFile_Click);
			tsmDeleteFile = new ToolStripMenuItem();
			tsmDeleteFile.Text = "削除";
			tsmDeleteFile.Click +=new EventHandler(this.tsmDeleteFile_Click);
			mnuFile.Items.AddRange(new[] {tsmShowPath, tsmAlterFile, tsmDeleteFile });
		}

	/****************************************
	 * Event Methods
	 * **************************************/

	// ボタンコントロール
		/// <summary>
		/// exeのキャンセル
		/// </summary>
		private void btnCancelExe_Click(Object sender, EventArgs e)
		{
			// The button is enabled only while tbxExe has text. The node text is run through
			// CC.RemoveSTR before the reference is dropped.
			_nodeExe.Text = CC.RemoveSTR(_nodeExe.Text);
			// Clearing raises tbxExe_TextChanged while _nodeExe is still set, and that handler
			// also disables this button.
			tbxExe.Clear();
			_nodeExe = null;
			tview.Focus();
		}
		/// <summary>
		/// アイコン用ファイルのキャンセル
		/// </summary>
		private void btnCancelIco_Click(Object sender, EventArgs e)
		{
			// Same steps as the exe cancel, applied to the icon box and _nodeIco.
			_nodeIco.Text = CC.RemoveSTR(_nodeIco.Text);
			tbxIcon.Clear();
			_nodeIco = null;
			tview.Focus();
		}
		/// <summary>
		/// ツリービュー情報のクリア
		/// </summary>
		private void btnClearTview_Click(Object sender, EventArgs e)
		{
			tview.BeginUpdate();
			// Removes every node, and then SetRootNode re-adds an empty root from the current main
			// folder, manufacturer and product name. With no main folder selected, the tree stays
			// empty.
			tview.Nodes.Clear();
			SetRootNode();
			tview.EndUpdate();
			lblSource.Text = string.Empty;
			// Emptying the boxes lets their TextChanged handlers forget _nodeExe and _nodeIco,
			// which still refer to the removed nodes.
			tbxExe.Clear();
			tbxIcon.Clear();
		}
		/// <summary>
		/// セットアップファイルの作成
		/// </summary>
		private void btnCreateSetup_Click(Object sender, EventArgs e)
		{
			using (var fw = new F03_CreateSetup()) {
				fw.ShowDialog();
			}
		}
		/// <summary>
		/// NSISスクリプトを作成する
		/// </summary>
		private void btnCreateScript_Click(Object sender, EventArgs e)
		{
			// Validation shows its own message, so a false return simply stops here.
			if (!Check4CreateFile()) return;
			// A fresh list is made for each request, because the Add methods only append to
			// whatever _lstContents holds.
			_lstContents = new List<string>();
			AddLstContents();
			if (1 < _lstContents.Count) {
				using (var fw = new F01_CreateScript()) {
					fw.LstContents = _lstContents;
					fw.ShowDialog();
				}
			} else {
				CC.ShowMsg("スクリプトの読み取りに失敗しました。");
			}
		}
		/// <summary>
		/// ファイル構成情報の読み込み
		/// </summary>
		private void btnOpen_Click(Object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			// Starts in the folder of the last successful load, or in DEF_FOLDER when that folder
			// no longer exists.
			string olddir = Properties.Settings.Default.F00OpenTview;
			if (!Directory.Exists(olddir)) olddir = DEF_FOLDER;
			ofd.InitialDirectory = olddir;
			ofd.Filter = "テキストファイル|*.txt";
			if (ofd.ShowDialog() == DialogResult.OK) {
				bool result;
				string fname = ofd.FileName;
				// result is true only when the root line and every later line were read. On
				// failure PutData2TreeView has already restored the previous root, and nothing
				// else changes here.
				PutData2TreeView(fname, out result);
				if (result) {
					tview.ExpandAll();
					Sort();
					lblSource.Text = System.IO.Path.GetFileName(fname);
					Properties.Settings.Default.F00OpenTview = System.IO.Path.GetDirectoryName(fname);
					Properties.Settings.Default.Save();
				}
			}
		}
		/// <summary>
		/// 構成情報の保存
		/// </summary>
		private void btnSaveTview_Click(Object sender, EventArgs e)
		{
			var lst = new List<string>();
			// The first saved line is the root text with its ImageIndex. PutData2TreeView later
			// splits it back into main folder, manufacturer and product name.
			if (0 < tview.Nodes.Count) {
				var rootnode = tview.Nodes[0];
				lst.Add(rootnode.FullPath + CC.SEP + rootnode.ImageIndex.ToString());//Root
				// Example: root "[ProgramFiles]\Maker\App" is 24 characters, so _rootLen is 25,
				// and a child "[ProgramFiles]\Maker\App\bin\a.exe" is saved as "bin\a.exe".
				_rootLen = rootnode.Text.Length + 1;//ルートと「\」分を取得する
				GetLstItem(lst, rootnode);
				SaveTview(lst);
			}
		}

	// コンボボックス
		private void cbxMainFolder_SIChanged(Object sender, EventArgs e)
		{
			SetRootNode();
			// The index is stored even while _eventChanged is false, so code that sets the combo
			// also updates this setting.
			Properties.Settings.Default.F00CbxMainFolderSI = cbxMainFolder.SelectedIndex;
			Properties.Settings.Default.Save();
		}

	// フォーム
		private void Form_Closed(Object sender, FormClosedEventArgs e)
		{
			// Closing this form ends the whole application, and any other open forms close with
			// it.
			Application.Exit();
		}
		private void Form_Load(Object sender, EventArgs e)
		{
			CC.SetForm(this);// フォームを設定する
			string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			this.Text += " (Ver " + version + ")";
			// Data loading runs here, after the controls and handlers exist, rather than in the
			// constructor.
			this.InitializeForm();
		}

	// テキストボックスコントロール
		/// <summary>
		/// テキストを全選択する
		/// </summary>
		private void TB_Enter(Object sender, EventArgs e)
		{
			TextBox ctl = (TextBox)sender;
			// Entering the box selects all of its text, so typing replaces the old value.
			ctl.SelectAll();
		}
		/// <summary>
		/// KeyDownイベント
		/// </summary>
		private void TB_KeyDown(Object sender, KeyEventArgs e)
		{
			CC.CtrlKeyDown(this, e);
		}
		/// <summary>
		/// Validatingイベント
		/// </summary>
		private void TB_Validating(Object sender, CancelEventArgs e)
		{
			TextBox ctl = (TextBox)sender;
			// The text is trimmed before it is checked, and the trimmed value is what gets stored.
			string str = ctl.Text.Trim();
			if (CC.ContainInvalidFileNameChars(str)) {
				CC.ShowAlarmMsg(ctl, "フォルダー名に不適切な文字が含まれています。");
				ctl.Focus();
				// Cancelling keeps focus in the box, so the root node and the settings are not
				// touched until the name is valid.
				e.Cancel = true;
				return;
			}
			// Rebuilds the root text from the current boxes. Existing child nodes stay, and
			// AdjustFileName refreshes the exe and icon paths.
			SetRootNode();

			// Only Manufacturer and ProductName are wired to this handler, so any other sender is
			// ProductName.
			if (ctl == tbxManufacturer) Properties.Settings.Default.F00Manufacturer = str;
			else Properties.Settings.Default.F00ProductName = str;
			Properties.Settings.Default.Save();
		}

	// テキストボックス(ファイル用)
		/// <summary>
		/// exeファイルのドラッグドロップ
		/// </summary>
		private void tbxExe_DragDrop(Object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(string))) {
				// The dropped path includes the node text, which carries a marker when that node
				// is already marked. It goes through CC.RemoveSTR before the extension test.
				string filename = CC.RemoveSTR((string)e.Data.GetData(typeof(string)));
				// Only the dropped name is lower-cased before the test, so "APP.EXE" becomes
				// "app.exe" and is compared with CC.EXT_EXE.
				bool isExe = filename.ToLower().EndsWith(CC.EXT_EXE);
				if (isExe) {
					// The text is set first so that TextChanged enables the cancel button. It is
					// cleared again below if no node matches.
					tbxExe.Text = filename;//セットすることで取得できるようにする
					// The previously marked node has its marker taken off before the lookup, so a
					// second drop moves the marker instead of adding another.
					if (_nodeExe != null) _nodeExe.Text = CC.RemoveSTR(_nodeExe.Text);
					// The dropped string is a node FullPath from tview_ItemDrag, not a disk path.
					// The node is found by that tree path under _root. If nothing matches, the box
					// is cleared, so it never holds a path without its node.
					_nodeExe = CC.GetNodeFromFullPath(tview, filename, _root);
					if (_nodeExe != null) _nodeExe.Text += CC.STR_EXE;
					else tbxExe.Clear();
				} else {
					CC.ShowMsg("このファイルはexeファイルではありません。", CC.EXC);
				}
			}
		}
		/// <summary>
		/// exeファイルのドラッグドロップ用
		/// </summary>
		private void tbxExe_DragEnter(Object sender, DragEventArgs e)
		{
			// Any string data is accepted as a copy. Whether the string names a node is decided
			// only on drop.
			if (e.Data.GetDataPresent(typeof(string))) {//ファイル名のみ許可する
				e.Effect = DragDropEffects.Copy;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}
		/// <summary>
		/// exeファイルのテキストチェンジ
		/// </summary>
		private void tbxExe_TextChanged(Object sender, EventArgs e)
		{
			int ln = tbxExe.Text.Length;
			btnCancelExe.Enabled = (0 < ln);
			// Emptying the box, whether by the cancel button or by Clear() elsewhere, is what
			// unmarks the node and forgets it. btnClearTview_Click, SetRootNode, PutData2TreeView
			// and the delete handlers rely on this.
			if ((ln == 0) && (_nodeExe != null)) {
				_nodeExe.Text = CC.RemoveSTR(_nodeExe.Text);
				_nodeExe = null;
			}
		}

		/// <summary>
		/// アイコン用ファイルのドラッグドロップ
		/// </summary>
		private void tbxIcon_DragDrop(Object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(string))) {
				string filename = CC.RemoveSTR((string)e.Data.GetData(typeof(string)));
				bool isIcon = false;
				// Path.GetExtension keeps the leading dot, so "res\App.ICO" gives ".ico", which is
				// then compared with each CC.EXT_ICON entry.
				string ext = System.IO.Path.GetExtension(filename).ToLower();
				for (int i = 0; i < CC.EXT_ICON.Length; i++) {
					if (ext == CC.EXT_ICON[i]) {
						isIcon = true;
						break;
					}
				}
				if (isIcon) {
					tbxIcon.Text = filename;//セットすることで取得できるようにする
					// As with the exe, the old icon node is unmarked before the new one is looked
					// up under _root.
					if (_nodeIco != null) _nodeIco.Text = CC.RemoveSTR(_nodeIco.Text);
					_nodeIco = CC.GetNodeFromFullPath(tview, filename, _root);
					if (_nodeIco != null) _nodeIco.Text += CC.STR_ICO;
					else tbxIcon.Clear();
				} else {
					CC.ShowMsg("このファイルはアイコン用ではありません。", CC.EXC);
				}
			}
		}
		/// <summary>
		/// アイコン用ファイルのドラッグドロップ用
		/// </summary>
		private void tbxIcon_DragEnter(Object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(string))) {//ファイル名のみ許可する
				e.Effect = DragDropEffects.Copy;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}
		/// <summary>
		/// Mirrors tbxExe_TextChanged for the icon box and _nodeIco.
		/// </summary>
		private void tbxIcon_TextChanged(Object sender, EventArgs e)
		{
			int ln = tbxIcon.Text.Length;
			btnCancelIco.Enabled = (0 < ln);
			if ((ln == 0) && (_nodeIco != null)) {
				_nodeIco.Text = CC.RemoveSTR(_nodeIco.Text);
				_nodeIco = null;
			}
		}

	// コンテクストメニューコントロール
		/// <summary>
		/// ファイル追加
		/// </summary>
		private void tsmAddFile_Click(Object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			string olddir = Properties.Settings.Default.F00SourceFolder;
			if (!Directory.Exists(olddir)) olddir = DEF_FOLDER;
			ofd.InitialDirectory = olddir;
			// Several files can be chosen. Each one is checked and added on its own, so duplicates
			// are reported one by one while the rest are still added.
			ofd.Multiselect = true;
			ofd.Filter = "すべてのファイル|*.*";
			ofd.Title = "ファイル追加";
			if (ofd.ShowDialog() == DialogResult.OK) {
				TreeNode oldnode = tview.SelectedNode;//復元用
				bool chkPath = false;
				string fname;
				string pathname;
				TreeNode newnode;
				foreach (string f in ofd.FileNames) {//ここでファイル分のループ
					fname = System.IO.Path.GetFileName(f);
					// ExistSameNode compares the name with every child of the selected node,
					// folders included, ignoring case.
					if (ExistSameNode(fname, true)) {
						pathname = "["+fname+"]" + "と同一名のファイルが存在します。";
						CC.ShowMsg(pathname, CC.EXC);
					} else {
						// Tag holds the full disk path. Script generation later writes a File line
						// only if this path still exists.
						newnode = tview.SelectedNode.Nodes.Add(fname);
						newnode.ImageIndex = 1;
						newnode.SelectedImageIndex = newnode.ImageIndex;
						newnode.Tag = f;
						Sort();
						// Only the folder of the first added file is stored as the next starting
						// folder.
						if (!chkPath) {
							Properties.Settings.Default.F00SourceFolder = System.IO.Path.GetDirectoryName(f);
							Properties.Settings.Default.Save();
							chkPath = true;
						}
						// Restoring the parent keeps the rest of the batch under the same node,
						// because the add above and ExistSameNode both read SelectedNode.
						tview.SelectedNode = oldnode;//復元
						tview.ExpandAll();
					}
				}//ここまでファイル分のループ
			}
		}
		/// <summary>
		/// フォルダー追加
		/// </summary>
		private void tsmAddFolder_Click(Object sender, EventArgs e)
		{
			string newname = string.Empty;
			using (var fw = new F06_FolderName(true)) {//追加用
				if (fw.ShowDialog() == DialogResult.OK) {
					newname = fw.NewName;
				} else { return; }//正常終了以外
			}
			// A new folder may not share a name with any child of the selected node, whether that
			// child is a file or a folder.
			if (ExistSameNode(newname, true)) {
				string msg = "["+ newname + "]"+ "と同一名のフォルダーが存在します。";
				CC.ShowMsg(msg, CC.EXC);
			} else {
				TreeNode newnode = tview.SelectedNode.Nodes.Add(newname);
				newnode.ImageIndex = 0;
				newnode.SelectedImageIndex = 0;
				// An empty Tag marks a node with no disk path. Folder lines are saved and scripted
				// without reading Tag.
				newnode.Tag = string.Empty;
				tview.SelectedNode = newnode;//非表示にならないための取得者
				Sort();
			}
		}
		/// <summary>
		/// ファイル変更
		/// </summary>
		private void tsmAlterFile_Click(Object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "すべてのファイル|*.*";

			string olddir = Properties.Settings.Default.F00SourceFolder;
			if (!Directory.Exists(olddir)) olddir = DEF_FOLDER;
			TreeNode node = tview.SelectedNode;
			// Every file node is given a string Tag when it is built, so this is either the disk
			// path or an empty string.
			string path = node.Tag.ToString();
			// An existing file opens the dialog in its folder with its name filled in. A missing
			// file has its stale path removed from Tag.
			if (File.Exists(path)) {
				olddir = System.IO.Path.GetDirectoryName(path);
				ofd.FileName = System.IO.Path.GetFileName(path);
			} else {
				node.Tag = string.Empty;
			}
			ofd.InitialDirectory = olddir;
			ofd.Title = "ファイル変更";
			if (ofd.ShowDialog() == DialogResult.OK) {
				string fname = ofd.FileName;
				string newname = System.IO.Path.GetFileName(fname);
				// Passing false compares only the siblings other than this node, so choosing a
				// file with the node's own name is allowed.
				if (ExistSameNode(newname,false)) {
					string msg = "["+ newname + "]"+ "と同一名のファイルが存在します。";
					CC.ShowMsg(msg, CC.EXC);
				} else {
					// Replacing Text removes any exe or icon marker, so the matching box is
					// cleared below to keep the box and the marker in step.
					node.Text = newname;
					node.Tag = fname;
					Sort();
					Properties.Settings.Default.F00SourceFolder = System.IO.Path.GetDirectoryName(fname);
					Properties.Settings.Default.Save();
					if (node == _nodeExe) {//「変更」なので
						tbxExe.Clear();
						_nodeExe = null;
					} else if (node == _nodeIco) {
						tbxIcon.Clear();
						_nodeIco = null;
					}
				}
			}
		}
		/// <summary>
		/// ファイル名の削除
		/// </summary>
		private void tsmDeleteFile_Click(Object sender, EventArgs e)
		{
			if (!CC.MsgCanceled("選択されたファイルを構成から外します。")) {
				// The test uses Contains rather than EndsWith, so any node text holding the marker
				// counts as the marked node.
				if (tview.SelectedNode.Text.Contains(CC.STR_EXE)) {
					// The box is cleared before Remove, so TextChanged unmarks the node while it
					// is still in the tree.
					tbxExe.Clear();
					tview.SelectedNode.Remove();
					// Selection is reset so that no later menu action runs on the removed node.
					tview.SelectedNode = null;
					_nodeExe = null;
				} else if (tview.SelectedNode.Text.Contains(CC.STR_ICO)) {
					tbxIcon.Clear();
					tview.SelectedNode.Remove();
					tview.SelectedNode = null;
					_nodeIco = null;
				} else {
					tview.SelectedNode.Remove();
					tview.SelectedNode = null;
				}
			}
		}
		/// <summary>
		/// フォルダーの削除
		/// </summary>
		private void tsmDeleteFolder_Click(Object sender, EventArgs e)
		{
			if (!CC.MsgCanceled("選択されたフォルダーを削除します。")) {
				// Lower case is used so that the prefix tests below ignore case.
				string path = tview.SelectedNode.FullPath.ToLower();
				if (_nodeExe != null) {
					// The exe selection is cleared only when the exe lies under the deleted folder.
					if (_nodeExe.FullPath.ToLower().StartsWith(path + "\\")) {
						tbxExe.Clear();
						_nodeExe = null;
					}
				}
				if (_nodeIco != null) {
					// Same test as for the exe. The appended separator keeps "bin2" from matching
					// when "bin" is deleted: "...\bin2\a.ico" does not start with "...\bin\".
					if (_nodeIco.FullPath.ToLower().StartsWith(path + "\\")) {
						tbxIcon.Clear();
						_nodeIco = null;
					}
				}

				tview.SelectedNode.Remove();
				tview.SelectedNode = null;
			}
		}
		/// <summary>
		/// フォルダー名の変更
		/// </summary>
		private void tsmFolderName_Click(Object sender, EventArgs e)
		{
			string newname = string.Empty;
			TreeNode node = tview.SelectedNode;
			// The rename dialog opens with the old name shown, and a cancel leaves without any
			// change.
			using (var fw = new F06_FolderName(false)) {//変更用
				fw.OldName = node.Text;
				if (fw.ShowDialog() == DialogResult.OK) {
					newname = fw.NewName;
				} else { return; }//正常終了以外
			}
			// Only the siblings other than the renamed node are compared, so keeping the name or
			// changing only its case passes.
			if (ExistSameNode(newname, false)) {
				string msg = "["+ newname + "]" + "と同一名のフォルダーが存在します。";
				CC.ShowMsg(msg, CC.EXC);
			} else {
				node.Text = newname;
				Sort();
				// Renaming a folder changes the FullPath of everything below it, so the boxes are
				// rebuilt from their nodes. Renaming "bin" to "app" turns "...\bin\a.exe" into
				// "...\app\a.exe".
				AdjustFileName();
			}
		}
		/// <summary>
		/// 指定フォルダー内全てのファイル、ディレクトリ（サブディレクトリも含む）を取得
		/// </summary>
		private void tsmGetFolder_Click(Object sender, EventArgs e)
		{
			TreeNode root = tview.Nodes[0];
			// The folder import works only on the root, because its nodes are placed directly
			// under tview.Nodes[0].
			if (tview.SelectedNode != root) {
				CC.ShowMsg("ルートノードを選択してください。", CC.EXC);
				return;
			}
			string msg;
			// The import runs only on an empty root, so imported nodes never mix with nodes added
			// by hand.
			if (0 < root.Nodes.Count) {
				msg = "[フォルダー取得]を実行する場合には、全てのサブフォルダーを削除してください。";
				CC.ShowMsg(msg, CC.EXC);
				return;
			}
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			string olddir = Properties.Settings.Default.F00CustomFolder;
			if (!Directory.Exists(olddir)) olddir = DEF_FOLDER;
			fbd.Description = "フォルダを選択してください。";
			fbd.ShowNewFolderButton = false;
			fbd.SelectedPath = olddir;//選択された状態にする

			if (fbd.ShowDialog() == DialogResult.OK) {
				string seldir = fbd.SelectedPath;
				string fldname = CC.FolderName(seldir);
				// An empty folder name from CC.FolderName is treated as a drive root, and that
				// choice is refused.
				if (fldname.Length == 0) {
					CC.ShowMsg("ドライブ以外のフォルダーを選択してください。");
					return;
				} else {
					msg = "選択されたフォルダー [" + fldname + "] を含めて取得しますか？";
					// Yes adds the chosen folder itself as one node under the root. No places its
					// contents directly under the root.
					if (CC.MsgYesNo(msg)) {
						TreeNode parent = root.Nodes.Add(fldname);//フォルダー追加
						parent.ImageIndex = 0;
						parent.SelectedImageIndex = 0;
						try {
							SetChildNode(parent, seldir);
						} catch (Exception ex) {
							// Any failure while walking the folder resets the whole tree to an
							// empty root, so a partly read folder is never kept.
							tview.Nodes.Clear();
							SetRootNode();
							CC.ShowMsg(ex.Message);
							return;
						}
					} else {
						try {
							SetChildNode(root, seldir);
						} catch (Exception ex) {
							tview.Nodes.Clear();
							SetRootNode();
							CC.ShowMsg(ex.Message);
							return;
						}
					}
					// Sorting and expanding follow either choice. The chosen folder is stored only
					// when the import succeeds.
					Sort();
					tview.ExpandAll();
				}
				Properties.Settings.Default.F00CustomFolder = seldir;
				Properties.Settings.Default.Save();
			}
		}
		/// <summary>
		/// ファイルパスの表示
		/// </summary>
		private void tsmShowPath_Click(Object sender, EventArgs e)
		{
			// A missing file empties Tag permanently, so a later save writes this file line
			// without a path and the script leaves the file out.
			string text = tview.SelectedNode.Tag.ToString();
			if (!File.Exists(text)) {
				text = string.Empty;
				tview.SelectedNode.Tag = string.Empty;
			}
			if (text.Length == 0) text = "[未登録]";
			using (var fw = new F07_ShowPath()) {
				fw.Path = text;
				fw.ShowDialog();
			}
		}

	// TreeViewコントロール
		/// <summary>
		/// ドラッグ＆ドロップイベントの初期化
		/// </summary>
		private void tview_ItemDrag(Object sender, ItemDragEventArgs e)
		{
			TreeNode node = (TreeNode)e.Item;
			tview.SelectedNode = node;
			// Only file nodes start a drag. The data is the node's FullPath, including the root
			// text and any marker, and the exe and icon boxes resolve it back to a node.
			if (node.ImageIndex == 1) {//ファイルノードのときだけドラッグを適応する
				tview.DoDragDrop(node.FullPath, DragDropEffects.All);
			}
		}
		/// <summary>
		/// 右クリックに反応するイベント
		/// </summary>
		private void tview_MouseDown(Object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) {
				// Selecting the node under the pointer makes it the node that every menu handler
				// acts on. A press on empty space selects nothing, and no menu is shown.
				tview.SelectedNode = tview.GetNodeAt(e.X, e.Y);
				if (tview.SelectedNode != null) _isMouseR = true;
			}
		}
		/// <summary>
		/// 右クリックに反応するイベント
		/// </summary>
		private void tview_MouseUp(Object sender, MouseEventArgs e)
		{
			if (_isMouseR) {
				TreeNode node = tview.SelectedNode;
				// The root gets the root menu, folders (ImageIndex 0) get the folder menu, and
				// every other node gets the file menu.
				if (node == tview.Nodes[0]) {
					mnuRoot.Show(tview, new System.Drawing.Point(e.X, e.Y));//マウスの座標に表示
				} else if ((node.ImageIndex == 0)) {//フォルダーアイコンなので
					mnuFolder.Show(tview, new System.Drawing.Point(e.X, e.Y));//マウスの座標に表示
				} else {
					mnuFile.Show(tview, new System.Drawing.Point(e.X, e.Y));//マウスの座標に表示
				}
				_isMouseR = false;
			}
		}

	/****************************************
	 * メソッド
	 * **************************************/

		/// <summary>
		/// 必須データの確認
		/// </summary>
		/// <returns></returns>
		private bool Check4CreateFile()
		{
			bool ret = true;
			string msg;
			// Checks run in order, and the first failure shows its message and returns false. This
			// reads Nodes[0], the root that SetRootNode builds once a main folder is selected.
			if (tview.Nodes[0].Nodes.Count == 0) {
				msg = "[フォルダー・ファイル構成]を作成してください。";
				CC.ShowMsg(msg);
				ret = false;
			} else if ((tbxManufacturer.Text.Trim().Length +
				tbxProductName.Text.Trim().Length) == 0) {
				msg = "[Manufacturer]と[ProductName]の少なくとも一方は設定してください。";
				CC.ShowMsg(msg);
				ret = false;
			} else if (tbxExe.Text.Length == 0) {
				msg = "[exeファイル]を設定してください。";
				CC.ShowAlarmMsg(tbxExe, msg);
				ret = false;
			} else if (tbxSetup.Text.Trim().Length == 0) {
				msg = "[セットアップファイル名]を入力してください。";
				CC.ShowAlarmMsg(tbxSetup, msg);
				tbxSetup.Focus();
				ret = false;
			} else if (cbxFramework.SelectedIndex < 0) {
				msg = "[必要な.NET Framework]を選択してください。";
				CC.ShowMsg(msg);
				ret = false;
			} else if (tbxIcon.Text.Length == 0) {
				msg = "[iconファイル]が設定されていないので、デスクトップショートカットには、既定のアイコンを使用します。";
				if (CC.MsgCanceled(msg)) ret = false;
			}
			return ret;
		}

		/// <summary>
		/// 同一名のファイルまたはフォルダーがあるか確認する
		/// </summary>
		private bool ExistSameNode(string vname, bool badd)
		{
			// Example: adding "README.txt" under a node whose child is "readme.txt" returns true.
			bool ret = false;
			string name = vname.ToLower();
			TreeNode node = tview.SelectedNode;
			// When adding, the selected node is the parent whose children are checked. When
			// renaming, its siblings other than the node itself are checked. The exe and icon
			// markers are not part of a name.
			TreeNode parent = (badd) ? node : node.Parent;
			foreach (TreeNode child in parent.Nodes) {
				if ((child != node) && (CC.RemoveSTR(child.Text).ToLower() == name)) {
					ret = true;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// フォルダー構成情報よりLISTを作成する
		/// </summary>
		private void AddLstContents()
		{
			// Both names are relative to the root, as GetExeFileName shows, so they can be
			// appended to $INSTDIR in the script.
			string exe = this.GetExeFileName();
			string ico = this.GetIconFileName();
			// The order matters beyond layout. Add05Constants sets _author before Add30OnInit
			// reads it, and Add30OnInit fills _lstFramework before Add50IsFrameworkInstalled
			// writes it out.
			Add00Title(exe);
			Add02IncludeMUI2();
			Add05Constants(exe, ico);
		// MUI2 Form
			Add10Appearance();
			Add12InstallPage();
			Add14UnInstallPage();
			Add16SetLanguage();
		// Process
			Add20InstallProcess(ico);
			Add25UnInstallProcess();
			Add30OnInit();
			Add35CheckInstalled();
		// FrameWork
			if (0 <= cbxFramework.SelectedIndex) {
				if (cbxFramework.SelectedItem.ToString() != STR_NOFW) {//「不要」以外で
					Add50IsFrameworkInstalled();
				}
			}
		}
		private void Add00Title(string exefile)
		{
			string productname = tbxProductName.Text.Trim();
			// Without a product name, the exe's file name minus ".exe" is used. For example,
			// "bin\app.exe" becomes "app". The length test of more than 4 skips names too short
			// for this.
			if ((productname.Length == 0) && (4 < exefile.Length)) {
				productname = exefile.Substring(exefile.LastIndexOf('\\') + 1);
				productname = productname.Substring(0, productname.Length - 4);
			}
			// "test" is the fallback when there is neither a product name nor a usable exe name.
			if (productname.Length == 0) productname = "test";
			string s = "# [" + productname + "] 用NSISファイル   作成日：" + CC.DateFull(DateTime.Now);
			_lstContents.Add(s);
			_lstContents.Add(string.Empty);
		}
		private void Add02IncludeMUI2()
		{
			_lstContents.Add("!include MUI2.nsh  # Modern UI をインクルードする");
			_lstContents.Add(string.Empty);
		}
		private void Add05Constants(string exefile, string icofile)
		{
			// EXEFILE holds the exe path relative to the install folder, such as "bin\app.exe".
			// PROGICON holds the relative icon path, or an empty string when there is no icon.
			string s = "!define EXEFILE " + '"' + exefile + '"' + "  # インストール対象実行ファイル名";
			_lstContents.Add(s);
			s = "!define PROGICON " + '"' + icofile + '"' + "  # アイコンファイル名";
			_lstContents.Add(s);
		// AUTHOR
			_author = tbxManufacturer.Text.Trim();
			// AUTHOR is defined only for a non-empty manufacturer, and every later use of
			// ${AUTHOR} is guarded by the same length test on _author.
			if (0 < _author.Length) {
				s = "!define AUTHOR " + '"' + _author + '"' + "  # 制作者名";
				_lstContents.Add(s);
			}
		// NAME
			// Without a product name, the exe's file name without ".exe" is used, leaving out the
			// subfolder, since NAME becomes a shortcut name.
			string productname = tbxProductName.Text.Trim();
			if ((productname.Length == 0) && (4 < exefile.Length)) {
				productname = exefile.Substring(exefile.LastIndexOf('\\') + 1);
				productname = productname.Substring(0, productname.Length - 4);
			}
			if (productname.Length == 0) productname = "test";
			s = "!define NAME " + '"' + productname + '"' + "  # ProductName";
			_lstContents.Add(s);
		// PACKAGE
			_lstContents.Add("!define PACKAGE \"${NAME}\"  # パッケージ名");
			_lstContents.Add("Name \"${PACKAGE}\"  # インストーラーの名前を設定する");
			// The installer's output name is the setup box text with CC.EXT_EXE appended, for
			// example "Setup" plus that extension.
			s = "OutFile " + '"' + tbxSetup.Text.Trim() + CC.EXT_EXE + '"' + "  # 出力ファイル名を指定する";
			_lstContents.Add(s);
			_lstContents.Add(string.Empty);
			// With a manufacturer, SUBKEY is Software\VB and VBA Program
			// Settings\${AUTHOR}\${NAME}; without one, the AUTHOR segment is left out. The install
			// section writes REGITEM under this key, CheckInstalled reads it, and the uninstaller
			// deletes it.
			s = "!define SUBKEY " + '"' + "Software\\VB and VBA Program Settings";
			if (0 < _author.Length) s += "\\${AUTHOR}";
			s += "\\${NAME}" + '"';
			_lstContents.Add(s);
			_lstContents.Add("!define REGITEM \"Install\"");
			s = "InstallDirRegKey HKLM \"SOFTWARE\\${PACKAGE}\" \"\"  # HKLM:HKEY_LOCAL_MACHINE";
			_lstContents.Add(s);
			_lstContents.Add(string.Empty);
			_lstContents.Add("RequestExecutionLevel admin  # 実行権限指定");
			_lstContents.Add(string.Empty);
		}
		private void Add10Appearance()
		{
			// These interface defines are written before the page macros, which MUI2 requires for
			// them to take effect.
			_lstContents.Add("# インストーラーの見た目の設定をする");
			string s = "!define MUI_ICON \"${NSISDIR}\\Contrib\\Graphics\\Icons\\orange-install.ico\"";
			_lstContents.Add(s);
			s = "!define MUI_UNICON \"${NSISDIR}\\Contrib\\Graphics\\Icons\\orange-uninstall.ico\"";
			_lstContents.Add(s);
			_lstContents.Add("!define MUI_HEADERIMAGE");
			_lstContents.Add("!define MUI_HEADERIMAGE_RIGHT");
			s = "!define MUI_HEADERIMAGE_BITMAP \"${NSISDIR}\\Contrib\\Graphics\\Header\\orange-r.bmp\"";
			_lstContents.Add(s);
			s = "!define MUI_HEADERIMAGE_UNBITMAP \"${NSISDIR}\\Contrib\\Graphics\\Header\\orange-uninstall-r.bmp\"";
			_lstContents.Add(s);
			s = "!define MUI_WELCOMEFINISHPAGE_BITMAP \"${NSISDIR}\\Contrib\\Graphics\\Wizard\\orange.bmp\"";
			_lstContents.Add(s);
			s = "!define MUI_UNWELCOMEFINISHPAGE_BITMAP \"${NSISDIR}\\Contrib\\Graphics\\Wizard\\orange-uninstall.bmp\"";
			_lstContents.Add(s);
			_lstContents.Add(string.Empty);
			_lstContents.Add("!define MUI_ABORTWARNING  # インストールを中断するときに警告を出す");
			_lstContents.Add(string.Empty);
		}
		private void Add12InstallPage()
		{
			_lstContents.Add("# インストールのページ設定");
			_lstContents.Add("!insertmacro MUI_PAGE_WELCOME    # ようこそページ");
			string s = "!insertmacro MUI_PAGE_DIRECTORY  # インストール先フォルダ指定ページ";
			// When unchecked, the directory page line becomes an NSIS comment, so the installer
			// uses the $INSTDIR set in .onInit without asking.
			if (!chkInstallFolder.Checked) s = "#" + s;
			_lstContents.Add(s);
			_lstContents.Add("!insertmacro MUI_PAGE_INSTFILES  # インストール中ページ");
			_lstContents.Add("!insertmacro MUI_PAGE_FINISH     # 完了ページ");
			_lstContents.Add(string.Empty);
		}
		private void Add14UnInstallPage()
		{
			_lstContents.Add("# アンインストールのページ設定");
			_lstContents.Add("!insertmacro MUI_UNPAGE_WELCOME    # ようこそページ");
			_lstContents.Add("!insertmacro MUI_UNPAGE_CONFIRM    # アンインストール確認ページ");
			_lstContents.Add("!insertmacro MUI_UNPAGE_INSTFILES  # アンインストール中ページ");
			_lstContents.Add("!insertmacro MUI_UNPAGE_FINISH     # 完了ページ");
			_lstContents.Add(string.Empty);
		}
		private void Add16SetLanguage()
		{
			_lstContents.Add("# 言語設定");
			// The language macros come after all page macros, as MUI2 expects.
			_lstContents.Add("!insertmacro MUI_LANGUAGE \"English\"");
			_lstContents.Add("!insertmacro MUI_LANGUAGE \"Japanese\"");
			_lstContents.Add(string.Empty);
		}
		private void Add20InstallProcess(string icofile)
		{
			string s = string.Empty;
			_lstContents.Add("# インストール処理の記述");
			_lstContents.Add("Section");
			// SectionIn RO makes the only section one that cannot be deselected.
			_lstContents.Add("  SectionIn RO");
			_lstContents.Add(string.Empty);
			_lstContents.Add("  # インストール先フォルダー設定");
			_lstContents.Add("  # $INSTDIRは[.onInit]関数で取得する");
			_lstContents.Add("  SetOutPath $INSTDIR");
			// Files of the root go into $INSTDIR, and each folder below gets its own SetOutPath,
			// built by quoting IDIR and extending it per level.
			SetFilesFolders(tview.Nodes[0], '"' + IDIR + '"');
			_lstContents.Add(string.Empty);
			_lstContents.Add("  # スタートメニューの設定");
			// Shortcuts go to the current user's Start menu and desktop. The uninstall section
			// sets the same context so that it finds the same folder.
			_lstContents.Add("  SetShellVarContext current");
			_lstContents.Add("  CreateDirectory \"$SMPROGRAMS\\${PACKAGE}\"");
			// With no icon, PROGICON is empty and the shortcut is given no icon file. Otherwise
			// the relative icon path is prefixed with $INSTDIR.
			if (icofile.Length == 0) {
				s = "  CreateShortCut \"$SMPROGRAMS\\${PACKAGE}\\${NAME}.lnk\" \"$INSTDIR\\${EXEFILE}\" \"\" \"${PROGICON}\" 0";
			} else {
				s = "  CreateShortCut \"$SMPROGRAMS\\${PACKAGE}\\${NAME}.lnk\" \"$INSTDIR\\${EXEFILE}\" \"\" \"$INSTDIR\\${PROGICON}\" 0";
			}
			_lstContents.Add(s);
			s = "  CreateShortCut \"$SMPROGRAMS\\${PACKAGE}\\Uninstall.lnk\" \"$INSTDIR\\uninstall.exe\"";
			_lstContents.Add(s);
			_lstContents.Add(string.Empty);
			// デスクトップショートカットの設定
			_lstContents.Add("  # デスクトップショートカットの設定");
			if (icofile.Length == 0) {
				s = "  CreateShortCut \"$DESKTOP\\${NAME}.lnk\" \"$INSTDIR\\${EXEFILE}\" \"\" \"${PROGICON}\" 0";
			} else {
				s = "  CreateShortCut \"$DESKTOP\\${NAME}.lnk\" \"$INSTDIR\\${EXEFILE}\" \"\" \"$INSTDIR\\${PROGICON}\" 0";
			}
			_lstContents.Add(s);
			_lstContents.Add(string.Empty);
			_lstContents.Add("  # アンインストーラの登録と作成");
			_lstContents.Add("  WriteUninstaller \"uninstall.exe\"");//アンインストーラの登録と作成
			_lstContents.Add(string.Empty);
			_lstContents.Add("  # Registryへの書き込み");
			// This value is what CheckInstalled reads to refuse a second install, and what the
			// uninstaller removes with the key.
			_lstContents.Add("  WriteRegStr HKCU \"${SUBKEY}\" \"${REGITEM}\" \"Installed\"");
			_lstContents.Add(string.Empty);
			_lstContents.Add("SectionEnd");
			_lstContents.Add(string.Empty);
		}
		/// <summary>
		/// 再帰的にフォルダー、ファイルを設定する
		/// </summary>
		/// <param name="parent">親ノード</param>
		/// <param name="voutpath">出力パス</param>
		private void SetFilesFolders(TreeNode parent, string voutpath)
		{
			// Children are split so that a folder's files are written before any of its subfolders
			// change the output path.
			var lstFolder = new List<TreeNode>();//フォルダー
			var lstFile = new List<TreeNode>();//ファイル
			foreach (TreeNode child in parent.Nodes) {
				if (child.ImageIndex == 0) {
					lstFolder.Add(child);
				} else {
					lstFile.Add(child);
				}
			}
			if (0 < lstFile.Count) {
				for (int i = 0; i < lstFile.Count; i++) {
					string fullpath = lstFile[i].Tag.ToString();
					// Only paths that exist on disk now become File lines. A node with a missing
					// or empty Tag is left out of the script without any message.
					if(File.Exists(fullpath)) {
						_lstContents.Add("  File " + '"' + fullpath + '"');
					}
				}
			}
			for (int f = 0; f < lstFolder.Count; f++) {
				// The closing quote is cut off, the folder name is appended and the quote is
				// restored: "$INSTDIR" becomes "$INSTDIR\bin", then "$INSTDIR\bin\x" one level
				// lower.
				string outpath = voutpath.Substring(0, voutpath.Length - 1)
					+ "\\" + lstFolder[f].Text + '"';
				// The SetOutPath line is written even for an empty folder, so the installer still
				// creates that folder.
				_lstContents.Add("  SetOutPath " + outpath);
				SetFilesFolders(lstFolder[f], outpath);
			}
		}
		private void Add25UnInstallProcess()
		{
			_lstContents.Add("# アンインストール処理の記述");
			_lstContents.Add("Section Uninstall");
			// The uninstaller removes the registry key, the desktop shortcut, the whole install
			// folder and the Start menu folder.
			_lstContents.Add("  DeleteRegKey HKCU \"${SUBKEY}\"");
			_lstContents.Add(string.Empty);
			_lstContents.Add("  Delete \"$DESKTOP\\${NAME}.lnk\"");//この分は決まっているので、残しておく
			_lstContents.Add("  RMDir /r \"$INSTDIR\"");
			_lstContents.Add(string.Empty);
			// Uses the same shell context as the install section, so $SMPROGRAMS points at the
			// folder created there.
			_lstContents.Add("  SetShellVarContext current");
			_lstContents.Add("  RMDir /r \"$SMPROGRAMS\\${PACKAGE}\"");
			_lstContents.Add("SectionEnd");
			_lstContents.Add(string.Empty);
		}
		private void Add30OnInit()
		{
			string s;
			_lstContents.Add("Function .onInit");
			_lstContents.Add("  # 重複インストール防止のチェック");
			// CheckInstalled runs first, so an existing install stops the installer before the
			// folder and framework steps.
			_lstContents.Add("  Call CheckInstalled");
			_lstContents.Add(string.Empty);
			_lstContents.Add("  # インストールフォルダーの設定");
			_lstContents.Add("  Push $0");
			// Relies on a selected main folder. SetRootNode builds the root that Check4CreateFile
			// requires only when a main folder is selected.
			string fldr = cbxMainFolder.SelectedItem.ToString();
			if (fldr == STR_WIN_VOL) {
				// StrCpy with length 2 keeps only the drive part, so "C:\Program Files" becomes
				// "C:".
				_lstContents.Add("  StrCpy $0 $PROGRAMFILES 2");
			} else if (fldr == STR_PRD_FILE64) {
				_lstContents.Add("  StrCpy $0 $PROGRAMFILES64");
			} else {//STR_PRD_FILE 初期値
				_lstContents.Add("  StrCpy $0 $PROGRAMFILES");
			}
			// With $0 from $PROGRAMFILES and a manufacturer "Maker" and product "App", the default
			// install folder is Program Files\Maker\App.
			if (0 < _author.Length) {
				s = "  StrCpy $INSTDIR " + '"' + "$0\\${AUTHOR}\\${PACKAGE}" + '"';
				_lstContents.Add(s);
			} else {
				_lstContents.Add("  StrCpy $INSTDIR \"$0\\${PACKAGE}\"");
			}

			_lstContents.Add(string.Empty);
			_lstContents.Add("  # .NET Frameworkの確認");
			// The list is reset on each run, so a version chosen earlier does not carry over. "不要"
			// and unknown texts leave it empty.
			_lstFramework = new List<string>();
			if (cbxFramework.SelectedIndex < 0) {
				_lstContents.Add("  # 確認不要");
			} else {
				switch (cbxFramework.SelectedItem.ToString()) {
				case FW_20:// 2.0
					// Each case writes a Call line here and keeps the matching function text for
					// Add50IsFrameworkInstalled.
					_lstContents.Add("  Call IsdotNet20Installed");
					_lstFramework = IsDotNet20Installed();
					break;
				case FW_30:// 3.0
					_lstContents.Add("  Call IsdotNet30Installed");
					_lstFramework = IsDotNet30Installed();
					break;
				case FW_35:// 3.5
					_lstContents.Add("  Call IsdotNet35Installed");
					_lstFramework = IsDotNet35Installed();
					break;
				case FW_35CP:// 3.5 Client Profile
					_lstContents.Add("  Call IsdotNet35CPInstalled");
					_lstFramework = IsDotNet35CPInstalled();
					break;
				case FW_4://  4
					_lstContents.Add("  Call IsdotNet40Installed");
					_lstFramework = IsDotNet40Installed();
					break;
				case FW_4CP://  4 Client Profile
					_lstContents.Add("  Call IsdotNet40CPInstalled");
					_lstFramework = IsDotNet40CPInstalled();
					break;
				case FW_45:// 4.5
					_lstContents.Add("  Call IsdotNet45Installed");
					_lstFramework = IsDotNet45Installed();
					break;
				case FW_451://  4.5.1
					_lstContents.Add("  Call IsdotNet451Installed");
					_lstFramework = IsDotNet451Installed();
					break;
				default:
					_lstContents.Add("  # 確認不要");
					break;
				}
			}
			_lstContents.Add("FunctionEnd");
			_lstContents.Add(string.Empty);
		}
		private void Add35CheckInstalled()
		{
			_lstContents.Add("Function CheckInstalled");
			//Registryからの読み込み
			_lstContents.Add("  ReadRegStr $R0 HKCU \"${SUBKEY}\" \"${REGITEM}\"");
			//Registryが存在しているか
			_lstContents.Add("  StrCmp $R0 \"\" goAhead stopInstall");
			_lstContents.Add(string.Empty);
			//インストール済み
			_lstContents.Add("  stopInstall:");
			string s = "    MessageBox MB_OK \"このソフトウエアは既にインストールされています。\"";
			_lstContents.Add(s);
			_lstContents.Add("    Abort");
			_lstContents.Add(string.Empty);
			//未インストール
			_lstContents.Add("  goAhead:");
			_lstContents.Add("    ; OK の場合");
			_lstContents.Add("FunctionEnd");
			_lstContents.Add(string.Empty);
		}
		private void Add50IsFrameworkInstalled()
		{
			for (int i = 0; i < _lstFramework.Count; i++) {
				_lstContents.Add(_lstFramework[i]);
			}
		}

		private string GetExeFileName()
		{
			string path = tbxExe.Text;
			// Example: "[ProgramFiles]\Maker\App\bin\app.exe" with root "[ProgramFiles]\Maker\App"
			// gives "bin\app.exe". The box text starts with the current root text because root and
			// folder renames refresh it through AdjustFileName.
			return path.Substring(tview.Nodes[0].Text.Length + 1);
		}
		private string GetIconFileName()
		{
			string path = tbxIcon.Text;
			// An empty icon box yields an empty name, which selects the shortcut lines without an
			// icon file in Add20InstallProcess.
			if (path.Length == 0) return string.Empty;
			return path.Substring(tview.Nodes[0].Text.Length + 1);
		}

		private List<string> IsDotNet20Installed()
		{
			var vlist = new List<string>();
			vlist.Add("Function IsDotNet20Installed");
			vlist.Add(string.Empty);
			// Only emptiness is tested: a missing key or value jumps to noDotNet, and any stored
			// value passes.
			string s = "  ReadRegStr $1 HKLM \"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v2.0.50727\" \"Install\"";
			vlist.Add(s);
			vlist.Add("  StrCmp $1 \"\" noDotNet yesDotNet");
			vlist.Add(string.Empty);
			vlist.Add("  noDotNet:");
			s = "    MessageBox MB_OK \"このパソコンには、.NET Framework 2.0 がインストールされていません。\"";
			vlist.Add(s);
			vlist.Add("    Abort");
			vlist.Add(string.Empty);
			vlist.Add("  yesDotNet:");
			vlist.Add("    ; OK の場合");
			vlist.Add(string.Empty);
			vlist.Add("FunctionEnd");
			return vlist;
		}
		private List<string> IsDotNet30Installed()
		{
			var vlist = new List<string>();
			vlist.Add("Function IsDotNet30Installed");
			vlist.Add(string.Empty);
			string s = "  ReadRegStr $1 HKLM \"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.0\" \"Install\"";
			vlist.Add(s);
			vlist.Add("  StrCmp $1 \"\" noDotNet yesDotNet");
			vlist.Add(string.Empty);
			vlist.Add("  noDotNet:");
			s = "    MessageBox MB_OK \"このパソコンには、.NET Framework 3.0 がインストールされていません。\"";
			vlist.Add(s);
			vlist.Add("    Abort");
			vlist.Add(string.Empty);
			vlist.Add("  yesDotNet:");
			vlist.Add("    ; OK の場合");
			vlist.Add(string.Empty);
			vlist.Add("FunctionEnd");
			return vlist;
		}
		private List<string> IsDotNet35Installed()
		{
			var vlist = new List<string>();
			vlist.Add("Function IsDotNet35Installed");
			vlist.Add(string.Empty);
			string s = "  ReadRegStr $1 HKLM \"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.5\" \"Install\"";
			vlist.Add(s);
			vlist.Add("  StrCmp $1 \"\" noDotNet yesDotNet");
			vlist.Add(string.Empty);
			vlist.Add("  noDotNet:");
			s = "    MessageBox MB_OK \"このパソコンには、.NET Framework 3.5 がインストールされていません。\"";
			vlist.Add(s);
			vlist.Add("    Abort");
			vlist.Add(string.Empty);
			vlist.Add("  yesDotNet:");
			vlist.Add("    ; OK の場合");
			vlist.Add(string.Empty);
			vlist.Add("FunctionEnd");
			return vlist;
		}
		private List<string> IsDotNet35CPInstalled()
		{
			var vlist = new List<string>();
			vlist.Add("Function IsDotNet35CPInstalled");
			vlist.Add(string.Empty);
			string s = "  ReadRegStr $1 HKLM \"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.5\" \"Install\"";
			vlist.Add(s);
			// The full 3.5 key is tried first. If it is empty, the client key is read, and a
			// non-empty value from either one passes.
			vlist.Add("  StrCmp $1 \"\" noDotNet1 yesDotNet");
			vlist.Add(string.Empty);
			vlist.Add("  noDotNet1:");
			s = "  ReadRegStr $1 HKLM \"SOFTWARE\\Microsoft\\NET Framework Setup\\DotNetClient\\v3.5\" \"Install\"";
			vlist.Add(s);
			vlist.Add("  StrCmp $1 \"\" noDotNet2 yesDotNet");
			vlist.Add(string.Empty);
			vlist.Add("  noDotNet2:");
			s = "    MessageBox MB_OK \"このパソコンには、.NET Framework 3.5 (Client Profile) がインストールされていません。\"";
			vlist.Add(s);
			vlist.Add("    Abort");
			vlist.Add(string.Empty);
			vlist.Add("  yesDotNet:");
			vlist.Add("    ; OK の場合");
			vlist.Add(string.Empty);
			vlist.Add("FunctionEnd");
			return vlist;
		}
		private List<string> IsDotNet40Installed()
		{
			var vlist = new List<string>();
			vlist.Add("Function IsDotNet40Installed");
			vlist.Add(string.Empty);
			string s = "  ReadRegStr $1 HKLM \"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\" \"Install\"";
			vlist.Add(s);
			vlist.Add("  StrCmp $1 \"\" noDotNet yesDotNet");
			vlist.Add(string.Empty);
			vlist.Add("  noDotNet:");
			s = "    MessageBox MB_OK \"このパソコンには、.NET Framework 4 がインストールされていません。\"";
			vlist.Add(s);
			vlist.Add("    Abort");
			vlist.Add(string.Empty);
			vlist.Add("  yesDotNet:");
			vlist.Add("    ; OK の場合");
			vlist.Add(string.Empty);
			vlist.Add("FunctionEnd");
			return vlist;
		}
		private List<string> IsDotNet40CPInstalled()
		{
			var vlist = new List<string>();
			vlist.Add("Function IsDotNet40CPInstalled");
			vlist.Add(string.Empty);
			string s = "  ReadRegStr $1 HKLM \"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\" \"Install\"";
			vlist.Add(s);
			// Same two-step test for version 4: the Full key first, then the Client key.
			vlist.Add("  StrCmp $1 \"\" noDotNet1 yesDotNet");
			vlist.Add(string.Empty);
			vlist.Add("  noDotNet1:");
			s = "  ReadRegStr $1 HKLM \"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Client\" \"Install\"";
			vlist.Add(s);
			vlist.Add("  StrCmp $1 \"\" noDotNet2 yesDotNet");
			vlist.Add(string.Empty);
			vlist.Add("  noDotNet2:");
			s = "    MessageBox MB_OK \"このパソコンには、.NET Framework 4 (Client Profile) がインストールされていません。\"";
			vlist.Add(s);
			vlist.Add("    Abort");
			vlist.Add(string.Empty);
			vlist.Add("  yesDotNet:");
			vlist.Add("    ; OK の場合");
			vlist.Add(string.Empty);
			vlist.Add("FunctionEnd");
			return vlist;
		}
		private List<string> IsDotNet45Installed()
		{
			var vlist = new List<string>();
			vlist.Add("Function IsDotNet45Installed");
			vlist.Add(string.Empty);
			string s = "  ReadRegStr $1 HKLM \"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\" \"Install\"";
			vlist.Add(s);
			vlist.Add("  StrCmp $1 \"\" noDotNet yesDotNet1");
			vlist.Add(string.Empty);
			vlist.Add("  yesDotNet1:");
			s = "    ReadRegStr $1 HKLM \"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\" \"Version\"";
			vlist.Add(s);
			// The minor digit of the Version value (its third character, as in "4.5.50709") is
			// compared with 5, so 4.5 and every later 4.x pass and an older v4 aborts.
			vlist.Add("    StrCpy $2 $1 1 2");
			vlist.Add("    IntCmp $2 5 yesDotNet noDotNet yesDotNet");
			s = "  noDotNet:";
			vlist.Add(s);
			s = "    MessageBox MB_OK \"このパソコンには、.NET Framework 4.5 がインストールされていません。\"";
			vlist.Add(s);
			vlist.Add("    Abort");
			vlist.Add(string.Empty);
			vlist.Add("  yesDotNet:");
			vlist.Add("    ; OK の場合");
			vlist.Add(string.Empty);
			vlist.Add("FunctionEnd");
			return vlist;
		}
		private List<string> IsDotNet451Installed()
		{
			var vlist = new List<string>();
			vlist.Add("Function IsDotNet451Installed");
			vlist.Add(string.Empty);
			string s = "  ReadRegDWORD $1 HKLM \"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\" \"Release\"";
			vlist.Add(s);
			vlist.Add(string.Empty);
			vlist.Add("  # $1は、Windows Vista, 7, 8では378758、Windows8.1では378675、NF4.5では378389");
			// A Release DWORD below the threshold aborts. ${If} needs LogicLib, which MUI2.nsh
			// includes.
			vlist.Add("  ${If} $1 < 378675");
			s = "    MessageBox MB_OK \"このパソコンには、.NET Framework 4.5.1 がインストールされていません。\"";
			vlist.Add(s);
			vlist.Add("    Abort");
			vlist.Add("  ${EndIf}");
			vlist.Add(string.Empty);
			vlist.Add("FunctionEnd");
			return vlist;
		}

		/// <summary>
		/// ファイル名の調整
		/// </summary>
		private void AdjustFileName()
		{
			// Box texts are derived from the nodes' FullPath, so this must run after any change to
			// the root text or to a folder name above the marked nodes.
			if (_nodeExe != null) tbxExe.Text = CC.RemoveSTR(_nodeExe.FullPath);
			if (_nodeIco != null) tbxIcon.Text = CC.RemoveSTR(_nodeIco.FullPath);

		}

		/// <summary>
		/// 下層のノードをファイルパスの階層から作成する
		/// </summary>
		/// <param name="vline">ファイルパス＜区切り＞イメージインデックス＋ファイルパス</param>
		/// <param name="result">成功したか</param>
		private void CreateSubNode(string vline, out bool result)
		{
			// result stays false for an empty line, a line without the separator or a missing
			// file. PutData2TreeView then stops reading and restores the previous layout.
			result = false;
			if (vline.Length == 0) return;
			try {
				// The line is split on CC.ASEP into the tree path and the rest. GetLstItem writes
				// the rest as the ImageIndex digit followed directly by the disk path.
				string[] ary = vline.Split(CC.ASEP, StringSplitOptions.None);
				if (ary.Length < 2) return;
				string fpath = string.Empty;
				string sidx = string.Empty;//<:>の影響を受けるので
				string msg;
				// Example: a rest of "1C:\src\app.exe" gives index "1" and path "C:\src\app.exe".
				if (1 < ary[1].Length) {
					sidx = ary[1].Substring(0, 1);//<:>の後の数字
					fpath = ary[1].Substring(1);//<:>の後のフルパス
					// A missing file aborts the load, while a folder line only loses its path.
					if (!File.Exists(fpath)) {
						if (sidx == "1") {//ファイルアイコンのみ
							msg = "次のファイルが見つかりません。" + CC.NL
								+ " [" + fpath + "]";
							CC.ShowMsg(msg);
							return;
						} else {
							fpath = string.Empty;
						}
					}
				} else {//フォルダーアイコン
					// A single character is only an index, and a file index with no path is
					// refused.
					sidx = ary[1];
					if (sidx == "1") {//パスのないファイル
						msg = "次の行には、パスが登録されていません。" + CC.NL
							+ " [" + ary[0] + "]";
						CC.ShowMsg(msg);
						return;
					}
				}
				int i = 0;
				// A digit that fails to parse leaves i at 0, so the node becomes a folder.
				int.TryParse(sidx, out i);

				TreeNode node = tview.Nodes[0];//RootNode
				// Saved paths keep any exe or icon marker from the node texts, so each segment is
				// matched against the child texts as they were saved.
				string[] narray = ary[0].Split('\\');//「\」区切りで取得
				for (int c = 0; c < narray.Length; c++) {//最後はファイル
					TreeNode newnode = new TreeNode();
					// Existing children are reused, ignoring case, so folder lines read earlier
					// become parents of later lines. Only the missing segments are created.
					foreach (TreeNode child in node.Nodes) {
						if (child.Text.ToLower() == narray[c].ToLower()) {
							newnode = child;
							node = child;
							break;
						}
					}
					// A fresh TreeNode has empty text, so empty text here means that no child
					// matched.
					if (newnode.Text.Length == 0) {//該当するファイル名なしなので新規ノード
						node = node.Nodes.Add(narray[c]);
						// Only the last segment takes the saved index. Any segment created on the
						// way is made a folder.
						node.ImageIndex = (c == narray.Length - 1) ? i : 0;
						node.SelectedImageIndex = node.ImageIndex;
						node.Tag = fpath;
						if (node.ImageIndex == 1) {
							// A file name ending in a marker restores the exe or icon selection,
							// and the box is filled with the marker-free path.
							if (node.Text.EndsWith(CC.STR_EXE)) {
								tbxExe.Text = CC.RemoveSTR(node.FullPath);
								_nodeExe = node;
							} else if (node.Text.EndsWith(CC.STR_ICO)) {
								tbxIcon.Text = CC.RemoveSTR(node.FullPath);
								_nodeIco = node;
							}
						}
					}
				}
				result = true;
			} catch (Exception ex) {
				CC.ShowMsg(ex.Message);
			}
		}

		/// <summary>
		/// ファイル・フォルダー構成に関するパス＜区切り＞イメージインデックス＋フルパスのLISTを作成する
		/// </summary>
		/// <param name="vlist">出力リスト</param>
		/// <param name="parent">親ノード</param>
		private void GetLstItem(List<string> vlist, TreeNode parent)
		{
			int img;
			string path;
			// The walk is pre-order, writing each node before its children, so CreateSubNode finds
			// the parents already built when the file is read back.
			foreach (TreeNode child in parent.Nodes) {
				img = child.ImageIndex;
				// _rootLen must be set by the caller before this runs, or the wrong prefix is cut.
				path = child.FullPath.Substring(_rootLen);//サブフォルダーからにする
				//パス＜区切り＞ImageIndex＋ファイルが登録されていればそのパス
				if (img == 0) {//フォルダー
					vlist.Add(path + CC.SEP + img.ToString());
				} else {
					// File lines append the index and Tag with no separator between them, and Tag
					// may be empty.
					vlist.Add(path + CC.SEP + img.ToString() + child.Tag.ToString());
				}
				if (0 < child.Nodes.Count) {
					GetLstItem(vlist, child);
				}
			}
		}
		/// <summary>
		/// cbxFrameworkを初期化する
		/// </summary>
		private void InitializeCbxFramework()
		{
			cbxFramework.Items.Add(STR_NOFW);
			cbxFramework.Items.Add(FW_20);
			cbxFramework.Items.Add(FW_30);
			cbxFramework.Items.Add(FW_35);
			cbxFramework.Items.Add(FW_35CP);
			cbxFramework.Items.Add(FW_4);
			cbxFramework.Items.Add(FW_4CP);
			cbxFramework.Items.Add(FW_45);
			cbxFramework.Items.Add(FW_451);
			// Nothing is selected at first, so Check4CreateFile makes the user choose a version or
			// "不要".
			cbxFramework.SelectedIndex = -1;
		}
		/// <summary>
		/// cbxMainFolderを初期化する
		/// </summary>
		private void InitializeCbxMainFolder()
		{
			cbxMainFolder.Items.Add(STR_PRD_FILE);
			cbxMainFolder.Items.Add(STR_PRD_FILE64);
			cbxMainFolder.Items.Add(STR_WIN_VOL);

			// The saved index from the last run is reused. A value past the three items falls back
			// to 0, and that value is saved.
			int idx = Properties.Settings.Default.F00CbxMainFolderSI;
			if (cbxMainFolder.Items.Count <= idx) {
				idx = 0;
				Properties.Settings.Default.F00CbxMainFolderSI = 0;
				Properties.Settings.Default.Save();
			}
			// Setting the index raises cbxMainFolder_SIChanged, but _eventChanged is false during
			// InitializeForm, so that handler only saves the setting.
			cbxMainFolder.SelectedIndex = idx;
		}
		/// <summary>
		/// フォームの初期化
		/// </summary>
		private void InitializeForm()
		{
			tbxExe.AllowDrop = true;
			tbxIcon.AllowDrop = true;
			// Controls are filled with _eventChanged off, and the single SetRootNode call at the
			// end builds the root from the finished values.
			_eventChanged = false;
			InitializeCbxFramework();
			InitializeCbxMainFolder();
			tbxManufacturer.Text = Properties.Settings.Default.F00Manufacturer;
			tbxProductName.Text = Properties.Settings.Default.F00ProductName;
			tbxSetup.Text = "Setup";
			_eventChanged = true;
			this.SetRootNode();
		}

		/// <summary>
		/// ファイルに保存された情報をTreeViewに構築する
		/// </summary>
		/// <param name="filename">ファイル名</param>
		/// <param name="result">成功したか</param>
		private void PutData2TreeView(string filename, out bool result)
		{
			// The root text is kept so that the previous main folder, manufacturer and product can
			// be restored if the file fails partway.
			string oldroot = tview.Nodes[0].Text;//出力データによっては復元できるようにする
			result = false;
			// Encoding.Default matches PutLst2TextFile, so saved files are read back with the same
			// code page.
			using (StreamReader reader = new StreamReader(filename, Encoding.Default)) {
				string line = reader.ReadLine();// タイトル部
				if (line == null || line.Length == 0) {
					CC.ShowMsg("指定されたファイルには、対象データは存在しません。");
					return;
				} else {
					string[] ary = line.Split(CC.ASEP, StringSplitOptions.None);//区切り文字で配列取得
					// The first line must contain the separator, and its left part is the root
					// text.
					if (ary.Length <= 1) {
						CC.ShowMsg("指定されたファイルには、対象データは存在しません。");
						return;
					}
					// SetRootElements fills the main folder, manufacturer and product from the
					// saved root. Its result is false only when that filling throws.
					this.SetRootElements(ary[0], out result);
					if (result) {
						tbxExe.Clear();
						tbxIcon.Clear();
						tview.BeginUpdate();
						tview.Nodes.Clear();
						SetRootNode();
						// Lines are read until the end of the file or the first line that
						// CreateSubNode rejects.
						do {
							line = reader.ReadLine();
							if (line == null) break;
							this.CreateSubNode(line, out result);
						} while (result);
// error restore
						if (!result) {
							tbxExe.Clear();
							tbxIcon.Clear();
							tview.Nodes.Clear();
							bool restored;
							this.SetRootElements(oldroot, out restored);
							SetRootNode();
							lblSource.Text = string.Empty;
						}
						tview.EndUpdate();
					}
				}
				reader.Close();
			}
		}

		/// <summary>
		/// リストをテキストファイルに出力する
		/// </summary>
		/// <param name="vlist">出力リスト</param>
		/// <param name="filename">保存ファイル</param>
		private void PutLst2TextFile(List<string> vlist, string filename)
		{
			// The file is overwritten rather than appended to, using the same encoding the reader
			// uses.
			using(StreamWriter writer = new StreamWriter(filename, false, Encoding.Default)) {
				for (int i = 0; i < vlist.Count; i++) {
					writer.WriteLine(vlist[i]);
				}
				writer.Close();
			}
		}

		/// <summary>
		/// 構成情報を保存する
		/// </summary>
		private void SaveTview(List<string> vlist)
		{
			if (vlist.Count == 0) return;// 情報なし
			SaveFileDialog sfd = new SaveFileDialog();
			string olddir = Properties.Settings.Default.F00SaveTviewFolder;
				if (!Directory.Exists(olddir)) olddir = DEF_FOLDER;
			sfd.InitialDirectory = olddir;
			// RestoreDirectory puts the process's current directory back after the dialog closes.
			// The chosen folder is kept separately in the settings.
			sfd.RestoreDirectory = true;
			sfd.Filter = "テキストファイル|*.txt";
			// The dialog suggests the name of the last opened or saved file.
			sfd.FileName = lblSource.Text;
			if (sfd.ShowDialog() == DialogResult.OK) {
				string fname = sfd.FileName;
				PutLst2TextFile(vlist, fname);
				lblSource.Text = System.IO.Path.GetFileName(fname);
				Properties.Settings.Default.F00SaveTviewFolder = System.IO.Path.GetDirectoryName(fname);
				Properties.Settings.Default.Save();
			}
		}

		/// <summary>
		/// 再帰的に子ノードを取得する
		/// </summary>
		/// <param name="parent">親ノード</param>
		/// <param name="fldpath">親ノードフォルダーのフルパス</param>
		private void SetChildNode(TreeNode parent, string fldpath)
		{
			// Files are added before subfolders at each level, and each file keeps its full disk
			// path in Tag. Errors while reading a folder are left to tsmGetFolder_Click, which
			// resets the tree.
			DirectoryInfo info = new DirectoryInfo(fldpath);
			FileInfo[] fInfo = info.GetFiles();
			TreeNode node;
			foreach (FileInfo file in fInfo) {//ファイルの取得
				node = parent.Nodes.Add(file.Name);
				node.ImageIndex = 1;
				node.SelectedImageIndex = 1;
				node.Tag = file.FullName;
			}
			DirectoryInfo[] di = info.GetDirectories();
			foreach (DirectoryInfo dire in di) {//ディレクトリの取得
				node = parent.Nodes.Add(dire.Name);
				node.ImageIndex = 0;
				node.SelectedImageIndex = 0;
				node.Tag = string.Empty;
				SetChildNode(node, dire.FullName);
			}
		}

		/// <summary>
		/// 必須データを画面に設定する
		/// </summary>
		private void SetRootElements(string root, out bool result)
		{
			// _eventChanged is off, so the combo change below does not rebuild the root from
			// half-set boxes.
			_eventChanged = false;
			// The combo and boxes are reset first, so no earlier value survives when the saved
			// root has fewer parts.
			cbxMainFolder.SelectedIndex = -1;
			tbxManufacturer.Clear();
			tbxProductName.Clear();
			result = false;
			// Example: "[ProgramFiles]\Maker\App" splits into three parts. With a blank
			// manufacturer the root is "[ProgramFiles]\\App", which splits into "[ProgramFiles]",
			// "" and "App", so the empty manufacturer is preserved on reload.
			string[] ary = root.Split('\\');//ルートファイルがセットされている
			try {
				// With a drop-down list, assigning Text selects the item that has that text.
				cbxMainFolder.Text = ary[0];
				if (1 < ary.Length) {
					tbxManufacturer.Text = ary[1];
					if (2 < ary.Length) {
						tbxProductName.Text = ary[2];
					}
				}
				result = true;
			} catch (Exception e) {
				CC.ShowMsg(e.Message);
			}
			_eventChanged = true;
		}
		/// <summary>
		/// ルートノードを構築する
		/// </summary>
		private void SetRootNode()
		{
			if (_eventChanged) {
				// With no main folder there is no root: the tree and both boxes are emptied, and
				// the boxes' TextChanged handlers drop the exe and icon nodes.
				if (cbxMainFolder.SelectedIndex < 0) {
					tview.Nodes.Clear();//ルートノードをクリアする
					tbxExe.Clear();
					tbxIcon.Clear();
					return;//ルートノードはクリアされる
				}
				// Each part gets a leading backslash even when blank, giving for example
				// "[ProgramFiles]" + "\Maker" + "\App".
				string man = "\\" + tbxManufacturer.Text.Trim();
				string prd = "\\" + tbxProductName.Text.Trim();
				_root = cbxMainFolder.SelectedItem.ToString() + man + prd;
				// An existing tree keeps its children. Only the root text changes, and the boxes
				// are then rebuilt from the new FullPaths.
				if (tview.Nodes.Count == 0) {
					TreeNode node = tview.Nodes.Add(_root);
					node.ImageIndex = 0;
					node.SelectedImageIndex = 0;
					node.Tag = string.Empty;
				} else {
					tview.Nodes[0].Text = _root;
					AdjustFileName();
				}
			}
		}

		/// <summary>
		/// ノードの並びを順序よく表示するように並び変える
		/// </summary>
		private void Sort()
		{
			tview.BeginUpdate();
			// Assigning a sorter makes the TreeView sort all nodes with NodeSorter. It is set back
			// to null afterwards, so nodes added later stay where they are placed until the next
			// Sort call.
			tview.TreeViewNodeSorter = new NodeSorter();
			tview.EndUpdate();
			tview.TreeViewNodeSorter = null;
		}
	}
}
