/*
 * An empty UserControl with no child controls of its own; Dispose releases the components
 * container only when that field has been set.
 */
using System.Windows.Forms;

namespace FireLauncher.AppDialogs
{
	/// <summary>
	/// Description of DirectoryOpenDialog.
	/// </summary>
	class DirectoryOpenDialog : UserControl
	{
		private System.ComponentModel.IContainer components;
		
		public DirectoryOpenDialog()
		{
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			// 
			// MyDirectoryOpenDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MyDirectoryOpenDialog";
		}
	}
}
