/*
 * A small topmost window showing one critical-error message with an Exit button. showDlg builds it
 * with the message, shows it modally and disposes it once it closes. The button's DialogResult of
 * OK closes the dialog; its click handler also calls Application.Exit when Application.AllowQuit
 * is true. Closing the window any other way just returns to the caller, which then sets its own
 * failure flag.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FireLauncher.DataMembers;

#endregion

namespace FireLauncher.AppDialogs
{
	///<summary>Featal error dialog
	///callpath-instantiated from AppPreparer class whenever there is a featal error
	///Possible causes of featal errors: Critical file not found etc
	///</summary>
	public class CriticalErrorDialog : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Used to exit the app
		/// </summary>
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Label lMessage;

		#region unused but needed methods
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.lMessage = new System.Windows.Forms.Label();
			this.bOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lMessage
			// 
			this.lMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lMessage.Location = new System.Drawing.Point(24, 8);
			this.lMessage.Name = "lMessage";
			this.lMessage.Size = new System.Drawing.Size(287, 48);
			this.lMessage.TabIndex = 0;
			this.lMessage.Text = "A critical  error has occured.";
			this.lMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			// 
			// bOK
			// 
			this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOK.Location = new System.Drawing.Point(126, 64);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.TabIndex = 1;
			this.bOK.Text = "Exit";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.BOKClick);
			// 
			// CriticalErrorDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(327, 93);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.lMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CriticalErrorDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Critical Error!";
			this.TopMost = true;
			this.ResumeLayout(false);

		}

		#endregion
		#region constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public CriticalErrorDialog()
		{
			InitializeComponent();
			// ApplicationTitle ends in a space, so this caption gets two spaces before "Critical
			// Error!".
			this.Text = Members.ApplicationTitle + " " + this.Text;
		}

		/// <summary>
		/// Constructor with a custom message
		/// </summary>
		public CriticalErrorDialog(string message):this()
		{
			// The chained this() call runs InitializeComponent first, so the label already exists
			// when its text is replaced.
			lMessage.Text = message;
		}

		#endregion

		#region EventHandlers

		private void BOKClick(object sender, System.EventArgs e)
		{
			if(Application.AllowQuit)
			{
				// exit the application
				Application.Exit();
			}
		}

		#endregion

		#region statics
		///<summary>Show a critical error with custom message</summary>
		static public void showDlg(string message)
		{
			CriticalErrorDialog dlg = new CriticalErrorDialog(message);
			dlg.ShowDialog();
			dlg.Dispose();
		}
		#endregion
	}
}
