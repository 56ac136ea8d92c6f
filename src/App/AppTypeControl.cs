using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FireLauncher.DataMembers;
using FireLauncher.Workers;

namespace FireLauncher.App
{
	/// <summary>
	/// This control can be used to set the current application type.
	/// It uses the same ComboBox as the base class for displaying current apps. Extend from here and implement the
	/// LoadList to get going.
	/// Since an application type is not accessible by the Class User, it is disabled by default
	/// </summary>
	public class AppTypeControl : BaseComboControl
	{
		
		private IContainer components;
		
		public AppTypeControl() 
			: base("Application Type :")
		{
			InitializeComponent();
			// Disabling goes through IsUsable so the combo box's Enabled state stays in step with
			// the flag.
			this.IsUsable = false;
		}
		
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
			this.SuspendLayout();
			// 
			// lCtrl
			// 
			this.lCtrl.Text = "Application Type :";
			// 
			// AppTypeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "AppTypeControl";
			this.Load += new System.EventHandler(this.AppTypeControlLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		public override void LoadList() {
			// Fills the list from the Type column of the application-type table; a null table only
			// sets an error mark.
			this.LoadList(Members.DTAppType,Members.KeyAppType);
		}
		
		void AppTypeControlLoad(object sender, EventArgs e)
		{
			// Loads on the Load event, so the table must be filled before the control is first
			// shown.
			this.LoadList();
		}
		
	}
}
