using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FireLauncher.App
{
	/// <summary>
	/// Description of CompTest.
	/// </summary>
	public class CompTest : InstalledAppsControl
	{
		/// <summary>
		/// Never assigned in the code shown, so Dispose skips it; everything else is freed by the
		/// base classes.
		/// </summary>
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
			this.SuspendLayout();
			// 
			// CompTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CompTest";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		//-----------------------------------------------
		// Constructor
		//-----------------------------------------------
		public CompTest()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
	}
}
