/*
 * Shows modal information, error, Yes/No and Yes/No/Cancel prompts titled with GAppInfo.AppName,
 * first through the custom FrmMsgBox form and, if building or showing that form throws, through
 * the standard MessageBox with the same text, buttons and icon. Each kind of prompt comes in a
 * plain overload, an owner overload and a string.Format overload. The overloads that take a
 * Control check InvokeRequired and, off the control's thread, hand the call to
 * GControlHelper.InvokeMethod, then use the owner overloads with that control as owner.
 */
using System.Threading;
using System.Windows.Forms;
using ALVOFEN.Base.Properties;
using ALVOFEN.Base.Entity;

namespace ALVOFEN.Base.Comm
{
	/// <summary>
	/// 对话框辅助类
	/// </summary>
	public static class GMsgBox
	{
		#region 信息提示

		/// <param name="father">拥有者</param>
		/// <param name="text">内容, 可为拥有Cntrl 所在线程直接刷新，非此线程调用新方式刷新</param>
		public static void ShowErr(Control father, string text)
		{
			// Null or empty text shows nothing; the check runs before father is touched, so a null
			// father with empty text does not throw.
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			// A null father throws NullReferenceException here; the inner calls pass text first,
			// so they resolve to ShowErr(string, IWin32Window) rather than back to this method.
			if (father.InvokeRequired)
			{
				GControlHelper.InvokeMethod(father, new ThreadStart(() =>
				{
					GMsgBox.ShowErr(text, father);
				}));
				return;
			}
			GMsgBox.ShowErr(text, father);
		}

		public static DialogResult Show(string text)
		{
			// Any exception from creating or showing FrmMsgBox lands in the catch, which shows the
			// standard MessageBox with the same title, text, button set and icon; every overload
			// below uses this same pattern.
			try
			{
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return frmMsgBox.ShowDialog();
			}
			catch
			{
				return MessageBox.Show(text, GAppInfo.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		public static DialogResult Show(string text, IWin32Window owner)
		{
			try
			{
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// The owner is passed to both paths, so the dialog stays modal to that window
				// whichever path runs.
				return frmMsgBox.ShowDialog(owner);
			}
			catch
			{
				return MessageBox.Show(owner, text, GAppInfo.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		public static DialogResult ShowFormat(string text, params object[] args)
		{
			// string.Format runs inside the try, so a bad format string fails there; the catch
			// then formats again, and that exception leaves the method. ShowFormat("{0} items", 3)
			// shows "3 items".
			try
			{
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, string.Format(text, args), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return frmMsgBox.ShowDialog();
			}
			catch
			{
				return MessageBox.Show(string.Format(text, args), GAppInfo.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		public static DialogResult ShowErr(string text)
		{
			try
			{
				// The Hand icon is what marks the ShowErr family as errors; the text handling is
				// the same as in Show.
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return frmMsgBox.ShowDialog();
			}
			catch
			{
				return MessageBox.Show(text, GAppInfo.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		public static DialogResult ShowErr(string text, IWin32Window owner)
		{
			try
			{
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return frmMsgBox.ShowDialog(owner);
			}
			catch
			{
				return MessageBox.Show(owner, text, GAppInfo.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		public static DialogResult ShowErrFormat(string text, params object[] args)
		{
			try
			{
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, string.Format(text, args), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return frmMsgBox.ShowDialog();
			}
			catch
			{
				return MessageBox.Show(string.Format(text, args), GAppInfo.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		#endregion

		#region YesNo提示

		public static bool ShowYesNo(string text)
		{
			try
			{
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				var result = frmMsgBox.ShowDialog();
				// The custom form counts as a yes only when it returns OK, while the fallback
				// below counts only DialogResult.Yes; any other result, such as closing the box,
				// gives false.
				return result == DialogResult.OK;
			}
			catch
			{
				return MessageBox.Show(text, GAppInfo.AppName, MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
			}
		}

		public static bool ShowYesNo(string text, IWin32Window owner)
		{
			try
			{
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				var result = frmMsgBox.ShowDialog(owner);
				return result == DialogResult.OK;
			}
			catch
			{
				return MessageBox.Show(owner, text, GAppInfo.AppName, MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
			}
		}

		public static bool ShowYesNoFormat(string text, params object[] args)
		{
			try
			{
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, string.Format(text, args), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				var result = frmMsgBox.ShowDialog();
				return result == DialogResult.OK;
			}
			catch
			{
				return MessageBox.Show(string.Format(text, args), GAppInfo.AppName, MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
			}
		}

		#endregion

		#region YesNoCancel提示

		/// <summary>
		/// Yes, No and Cancel buttons are offered, so the result is Yes/No/Cancel, or whatever the
		/// custom form returns.
		/// </summary>
		public static DialogResult ShowYesNoCancel(string text)
		{
			try
			{
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				return frmMsgBox.ShowDialog();
			}
			catch
			{
				// Button1, the Yes button, is the default, so pressing Enter on the fallback box
				// answers Yes.
				return MessageBox.Show(text, GAppInfo.AppName, MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			}
		}

		public static DialogResult ShowYesNoCancel(string text, IWin32Window owner)
		{
			try
			{
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				return frmMsgBox.ShowDialog(owner);
			}
			catch
			{
				return MessageBox.Show(owner, text, GAppInfo.AppName, MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			}
		}

		public static DialogResult ShowYesNoCancelFormat(string text, params object[] args)
		{
			try
			{
				FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, string.Format(text, args), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				return frmMsgBox.ShowDialog();
			}
			catch
			{
				return MessageBox.Show(string.Format(text, args), GAppInfo.AppName, MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			}
		}

		#endregion

		public static void ShowMessage(Control father, string text)
		{
			// Same empty-text rule and thread hand-off as ShowErr(Control, string), but with the
			// information icon.
			if (string.IsNullOrEmpty(text))
			{
				return;
			}

			if (father.InvokeRequired)
			{
				GControlHelper.InvokeMethod(father, new ThreadStart(() =>
				{
					GMsgBox.Show(text, father);
				}));
				return;
			}
			GMsgBox.Show(text, father);
		}

		public static bool ShowYesNo(Control father, string text)
		{
			// No empty-text check here, so an empty question is still shown; a null father throws.
			if (father.InvokeRequired)
			{
				// The answer reaches the caller only through this captured variable, which holds
				// false until the lambda has assigned it.
				bool flag = false;
				GControlHelper.InvokeMethod(father, new ThreadStart(() =>
				{
					flag = GMsgBox.ShowYesNo(text, father);
				}));
				return flag;
			}
			return GMsgBox.ShowYesNo(text, father);
		}

		public static DialogResult ShowYesNoCancel(Control father,string text)
		{
			if (father.InvokeRequired)
			{
				// Cancel is the value returned when the lambda has not assigned a result by the
				// time InvokeMethod returns.
				DialogResult result = DialogResult.Cancel;
				GControlHelper.InvokeMethod(father, new ThreadStart(() =>
				{
					result = GMsgBox.ShowYesNoCancel(text, father);
				}));
				return result;
			}		
			return GMsgBox.ShowYesNoCancel(text, father);			 
		}

	}
}
