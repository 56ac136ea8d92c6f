using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;

namespace FireLauncher.App
{
	/// <summary>
	/// Description of ProfileListControl.
	/// </summary>
	public class ProfileListControl : BaseComboControl
	{
		/// <summary>
		/// Matches the text after the last backslash or dot, so "C:\p\ab12.default" gives
		/// "default".
		/// </summary>
		const string pattern = @"[^.\\]+$";
		
		private IContainer components;
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			this.cBoxCtrl.SelectedIndexChanged += new System.EventHandler(this.CBoxCtrlSelectedIndexChanged);
			this.lCtrl.Text = "Choose Profile: ";
			// 
			// ProfileListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ProfileListControl";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		//--------------------------------------
		// Constructors
		//--------------------------------------
		public ProfileListControl()
		{
			InitializeComponent();
		}
		
		//----------------------------------------
		// Use regex to extract the profile name
		//----------------------------------------
		public void LoadProfList(string profd) {
			ArrayList al = new ArrayList(7);
			//check directory
			if (profd == null) {
				this.ErrorForCB("No profile directory passed");
				return;
			}
			if (!Directory.Exists(profd)) {
				this.ErrorForCB("Profile directory doesn't exist: " + profd);
				return;
			}
			//get all Sub directories
			string[] AllDirs = Directory.GetDirectories(profd);
			if (AllDirs.Length == 0) {
				this.ErrorForCB("No profiles found in directory " + profd);
				return;
			}
			// Only the combo box is cleared here; LoadList below clears it again along with
			// ALItems.
			this.cBoxCtrl.Items.Clear();
			int	defaultindex = -1;
			
			for (int i=0; i<AllDirs.Length;i++) {
				string s = AllDirs[i];
				Match m = Regex.Match(s,pattern);
				if (m.Success) {
					string profname = m.ToString();
					al.Add(profname);
					if (Regex.Match(profname,"default",RegexOptions.IgnoreCase).Success) {
						// i counts all directories, while al holds only matched ones, so this
						// index fits al only when every directory matched.
						defaultindex = i;
					}
				}
			}
			this.LoadList(al);
			if (defaultindex >= 0) {
				// The last directory whose name contains "default", ignoring case, wins over the
				// first item that Populate selected.
				this.cBoxCtrl.SelectedIndex = defaultindex;
			}
		}

		void CBoxCtrlSelectedIndexChanged(object sender, EventArgs e)
		{
			this.errorProvider1.Clear();
		}
		
	}
}
