// Stand-in for the outside BrowseForFolder library, which no registry serves: a small
// replacement that hands on to Windows Forms' FolderBrowserDialog.
using System.Windows.Forms;

namespace BrowseForFolder
{
	public class BrowseForFolder
	{
		/// <summary>
		/// Asks for a folder, with title as the dialog's description. Returns the chosen folder,
		/// or null when cancelled.
		/// </summary>
		public string ShowIt(string title)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				dlg.Description = title;
				return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedPath : null;
			}
		}
	}
}
