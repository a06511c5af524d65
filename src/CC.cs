using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace SelteRix
{
  public class CC
  {
    public static readonly string NL = Environment.NewLine;

    public const string DEF_FOLDER = @"C:\";

    public const string EXC = "EXC";

    public const string SEP = "<:>";
    public static readonly string[] ASEP = new string[] { SEP };

    public static readonly string[] EXT_ICON = new string[] { ".ico", ".png", ".gif", ".bmp" };
    public const string EXT_EXE = ".exe";
    public const string INF = "INF";

    public const string STR_ICO = "[Iconファイル]";
    public const string STR_EXE = "[Exeファイル]";

    public const DialogResult RSLT_CANCEL = DialogResult.Cancel;
    public const DialogResult RSLT_OK = DialogResult.OK;
    const DialogResult RSLT_YES = DialogResult.Yes;

    const MessageBoxButtons BTN_OK = MessageBoxButtons.OK;
    const MessageBoxButtons BTN_OKCANCEL = MessageBoxButtons.OKCancel;
    const MessageBoxButtons BTN_YESNO = MessageBoxButtons.YesNo;
    const MessageBoxIcon ICON_EXC = MessageBoxIcon.Exclamation;
    const MessageBoxIcon ICON_INF = MessageBoxIcon.Asterisk;
    const MessageBoxIcon ICON_QTN = MessageBoxIcon.Question;
    const string MSG_TTL = "SelteRix";

    public static bool ContainInvalidFileNameChars(string vtext)
    {
      char[] inv = Path.GetInvalidFileNameChars();
      foreach (char cc in inv)
      {
        if (vtext.Contains(cc.ToString()))
        {
          return true;
        }
      }
      return false;
    }

    public static bool ContainInvalidFileNameChars(string vtext, out List<string> lstInv)
    {
      char[] inv = Path.GetInvalidFileNameChars();
      lstInv = new List<string>();
      foreach (char cc in inv)
      {
        if (vtext.Contains(cc.ToString()))
        {
          lstInv.Add(cc.ToString());
        }
      }
      // Each invalid character is listed once, in the order GetInvalidFileNameChars returns them.
      return 0 < lstInv.Count ;
    }

    public static bool MsgCanceled(string vmsg)
    {
      if (MessageBox.Show(vmsg, MSG_TTL, BTN_OKCANCEL, ICON_QTN) == RSLT_CANCEL)
      {
        return true;
      }
      return false;
    }

    public static bool MsgCanceled(string vmsg, bool vDefCancel)
    {
      if (vDefCancel)
      {
        // Button2 is Cancel, so pressing Enter cancels.
        if (MessageBox.Show(vmsg, MSG_TTL, BTN_OKCANCEL, ICON_QTN, MessageBoxDefaultButton.Button2) == RSLT_CANCEL)
        {
          return true;
        }
      }
      else
      {
        if (MessageBox.Show(vmsg, MSG_TTL, BTN_OKCANCEL, ICON_QTN, MessageBoxDefaultButton.Button1) == RSLT_CANCEL)
        {
          return true;
        }
      }

      return false;
    }

    public static bool MsgYesNo(string vmsg)
    {
      if (MessageBox.Show(vmsg, MSG_TTL, BTN_YESNO, ICON_QTN) == RSLT_YES)
      {
        return true;
      }
      return false;
    }

    public static string DateFull(DateTime vdate)
    {
      return vdate.ToString("yyyy年MM月dd日");
    }

    public static string FolderName(string folderpath)
    {
      string name = string.Empty;
      try
      {
        // Splits on the OS's directory separator ('\' on Windows, '/' under Mono on Linux). No
        // separator gives LastIndexOf -1, so the whole path is returned; a trailing separator
        // returns an empty string; null yields empty via the catch.
        name = folderpath.Substring(folderpath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
      }
      catch
      {; }
      return name;
    }

    public static string RemoveSTR( string path)
    {
      string sname = path;
      // The exe marker is removed first and then the icon marker, so a name ending in STR_ICO
      // then STR_EXE loses both, while one ending in STR_EXE then STR_ICO keeps its STR_EXE.
      if (sname.EndsWith(STR_EXE))
      {
        sname = sname.Substring(0, sname.Length - STR_EXE.Length);
      }
      if (sname.EndsWith(STR_ICO))
      {
        sname = sname.Substring(0, sname.Length - STR_ICO.Length);
      }
      return sname;
    }

    public static TreeNode GetNodeFromFullPath(TreeView tv, string vpath, string root)
    {
      TreeNode ret;
      try
      {
        TreeNode Node = tv.Nodes[0];
        // Skips the root folder and the separating backslash, so vpath must start with root
        // followed by '\'. For root "C:\A" and vpath "C:\A\B\C" the parts are "B" and "C". If
        // vpath is shorter than root + 1, Substring throws and null is returned.
        string sp = vpath.Substring(root.Length+1);
        string[] sa = sp.Split('\\');
        for (int i = 0; i < sa.Length; i++)
        {
          Node = GetChildNode(Node, sa[i]);
          // A missing segment shows the message and leaves Node null, so the caller gets null both
          // here and on any exception.
          if (Node == null)
          {
            MessageBox.Show("このノードは存在しません。");
            break;
          }
        }
        ret = Node;
      }
      catch
      {
        ret = null;
      }
      return ret;
    }

    public static void CtrlKeyDown(Form vform, KeyEventArgs e)
    {
      // Enter moves focus like Tab and Shift+Enter moves back; Enter with Alt (also with Shift)
      // moves forward, and Ctrl+Enter is left to the control.
      if (e.KeyCode == Keys.Return && !e.Control)
      {
        bool forward;
        if (e.Modifiers == Keys.Shift)
        {
          forward = false;
        }
        else
        {
          forward = true;
        }

        // Suppresses the key so multiline boxes and default buttons do not also act on Enter.
        e.SuppressKeyPress = true;
        vform.SelectNextControl(vform.ActiveControl, forward, true, true, true);
      }
    }

    public static void SetForm(Form vform)
    {
      // Horizontally centred but placed a third of the way down, using the primary screen even if
      // the form is on another monitor.
      vform.Left = (Screen.PrimaryScreen.Bounds.Width - vform.Width) / 2;
      vform.Top = (Screen.PrimaryScreen.Bounds.Height - vform.Height) / 3;
    }

    public static void ShowAlarmMsg(Control vctrl, string vmsg)
    {
      System.Drawing.Color bgcol = vctrl.BackColor;
      vctrl.BackColor = System.Drawing.Color.Red;
      // The red highlight stays only while the modal message box is open.
      ShowMsg(vmsg, EXC);
      vctrl.BackColor = bgcol;
    }

    public static void ShowMsg(string vmsg)
    {
      ShowMsg(vmsg, EXC);
    }

    public static void ShowMsg(string vmsg, string vmode)
    {
      if (vmode == EXC)
      {
        MessageBox.Show(vmsg, MSG_TTL, BTN_OK, ICON_EXC);
      }
      else
      {
        MessageBox.Show(vmsg, MSG_TTL, BTN_OK, ICON_INF);
      }
    }

    static TreeNode GetChildNode(TreeNode vnode, string vtext)
    {
      foreach (TreeNode sn in vnode.Nodes)
      {
        if (sn.Text == vtext)
        {
          return sn;
        }
      }
      return null;
    }
  }

  public class NodeSorter : System.Collections.IComparer
  {
    public int Compare(object x, object y)
    {
      TreeNode tx = x as TreeNode;
      TreeNode ty = y as TreeNode;
      // Nodes group by ImageIndex first, lower index first, then by culture-sensitive text compare.
      // Non-TreeNode arguments make tx or ty null and throw.
      if (tx.ImageIndex == ty.ImageIndex)
      {
        return string.Compare(tx.Text, ty.Text);
      }
      return tx.ImageIndex - ty.ImageIndex;
    }
  }
}
