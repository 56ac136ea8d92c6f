using System;
using System.Windows.Forms;
using FireLauncher.DataMembers;

namespace FireLauncher.AppDialogs
{
	/// <summary>
	/// Simple Alert. Error or otherwise, without any user input option.
	/// </summary>
	public class SimpleDialog
	{
		public SimpleDialog()
		{}

		/// <summary>
		/// Error warning message. OK button only.
		/// </summary>
		/// <param name="msg">The error message</param>
		public static void ShowErrorDlg(string msg, string title)
		{
			// The Hand icon marks an error, and the title always gets the application name as a
			// prefix.
			MessageBox.Show(msg, Members.ApplicationTitle + title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Error warning message, including detailed exception info. OK button only.
		/// </summary>
		/// <param name="msg">The error message</param>
		/// <param name="ex">The causal exception</param>
		public static void ShowErrorDlg(string msg, string title, Exception ex)
		{
			string allmsg = msg + String.Format("\nError Message: {0}\nStackTrace:\n{1}", ex.Message, ex.StackTrace);

			MessageBox.Show(allmsg, Members.ApplicationTitle + title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Alert info to user. OK button only.
		/// </summary>
		/// <param name="msg">The confirmation message</param>
		public static void ShowAlertDlg(string msg)
		{
			MessageBox.Show(msg, Members.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Popup OK-Cancel Dialog with question mark.
		/// </summary>
		/// <param name="msg">The text for the user's attention.</param>
		/// <returns>OK or CANCEL</returns>
		public static DialogResult ShowConfirmDlg(string msg, string title)
		{
			// Returns OK or Cancel. Callers test for DialogResult.OK, so closing the box counts as
			// a refusal.
			return MessageBox.Show(msg, "FireLauncher: " + title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
		}
	}
}
