using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FireLauncher.App;

namespace FireLauncher.App
{
	/// <summary>
	/// Wrapper form around the panel for being able to open the appcreator or installedapppanels anywhere.
	/// </summary>
	public class AppEditorForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private InstalledAppsPanel installedAppsPanel1;

		public AppEditorForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Chains to this() so the panel exists before MakeEditor is called.
		/// </summary>
		internal AppEditorForm(string app) : this()
		{
			installedAppsPanel1.MakeEditor(app);
		}

		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.installedAppsPanel1 = new InstalledAppsPanel();
			this.SuspendLayout();
			// 
			// installedAppsPanel1
			// 
			this.installedAppsPanel1.Location = new System.Drawing.Point(17, 15);
			this.installedAppsPanel1.MinimumSize = new System.Drawing.Size(516, 277);
			this.installedAppsPanel1.Name = "installedAppsPanel1";
			this.installedAppsPanel1.Size = new System.Drawing.Size(531, 277);
			this.installedAppsPanel1.TabIndex = 0;
			// 
			// InstalledAppEditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(565, 306);
			this.Controls.Add(this.installedAppsPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "InstalledAppEditorForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Installed Applications";
			this.ResumeLayout(false);
		}
		#endregion
	}
} //namespace
