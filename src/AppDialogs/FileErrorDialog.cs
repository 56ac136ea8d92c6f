/*
 * Shows a file error message in a small topmost dialog with an OK button and a browse button that
 * opens Explorer on the folder of the file involved. The static showDlg overloads build it from a
 * message and path or from an FLFileException, show it modally and then dispose it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FireLauncher.AppErrors;

namespace FireLauncher.AppDialogs
{
	/// <summary>
	/// Description of FileErrorDialog.
	/// </summary>
	public class FileErrorDialog : Form
	{
		private const string tip = "You can use the browse button to locate the offending file";
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button bBrowse;
		private System.Windows.Forms.Label lMessage;
		private System.Windows.Forms.Button bOK;

		private string msgtxt;
		private string filepath;
		
		FLFileException exc;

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
			this.bOK = new System.Windows.Forms.Button();
			this.lMessage = new System.Windows.Forms.Label();
			this.bBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bOK
			// 
			this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.
			Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | 
			System.Windows.Forms.AnchorStyles.Right)));
			this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOK.Location = new System.Drawing.Point(95, 126);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(159, 23);
			this.bOK.TabIndex = 0;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			// 
			// lMessage
			// 
			this.lMessage.AutoSize = true;
			this.lMessage.BackColor = System.Drawing.SystemColors.Window;
			this.lMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lMessage.Location = new System.Drawing.Point(24, 16);
			this.lMessage.MinimumSize = new System.Drawing.Size(300, 100);
			this.lMessage.Name = "lMessage";
			this.lMessage.Size = new System.Drawing.Size(300, 100);
			this.lMessage.TabIndex = 1;
			this.lMessage.Text = "A File Error Has Occurred";
			this.lMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bBrowse
			// 
			this.bBrowse.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.bBrowse.Location = new System.Drawing.Point(340, 59);
			this.bBrowse.Name = "bBrowse";
			this.bBrowse.Size = new System.Drawing.Size(32, 24);
			this.bBrowse.TabIndex = 2;
			this.bBrowse.Text = "...";
			this.bBrowse.UseVisualStyleBackColor = true;
			this.bBrowse.Click += new System.EventHandler(this.BBrowseClick);
			// 
			// FileErrorDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(376, 161);
			this.Controls.Add(this.bBrowse);
			this.Controls.Add(this.lMessage);
			this.Controls.Add(this.bOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "FileErrorDialog";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "File Error";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FileErrorDialogLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		public FileErrorDialog()
		{
			InitializeComponent();
			// tTip is declared further down, but its field initializer runs before any constructor
			// body, so it already exists here.
			tTip.SetToolTip(this.bBrowse,tip);
			tTip.SetToolTip(this.bOK,tip);
		}
		
		/// <summary>
		/// Each dialog has its own ToolTip, so none keeps an old dialog's buttons.
		/// </summary>
		ToolTip tTip = new ToolTip();
		
		public FileErrorDialog(string msg, string file):this()
		{
			this.msgtxt = msg;
			this.filepath = file;
			this.lMessage.Text = this.msgtxt;
		
		}
		
		public FileErrorDialog(FLFileException flex): this()
		{
			this.exc =flex;
			this.msgtxt = flex.Message;
			this.filepath = flex.Filename;
			this.lMessage.Text = this.msgtxt;
		}
		
		public static void showDlg(string message, string file)
		{
			FileErrorDialog fed = new FileErrorDialog(message,file);
			fed.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// after the modal call returns.
			fed.Dispose();
		}
		
		public static void showDlg(FLFileException flex)
		{
			FileErrorDialog fed = new FileErrorDialog(flex);
			fed.ShowDialog();
			fed.Dispose();
		}
		
		
		void FileErrorDialogLoad(object sender, EventArgs e)
		{
		}
		
		void BBrowseClick(object sender, EventArgs e)
		{
			// With no path to open, the browse button does nothing.
			if (String.IsNullOrEmpty(this.filepath)) 
				return;
			
			try{
		       System.Diagnostics.Process explorer =
		                  new System.Diagnostics.Process();
		       explorer.StartInfo.FileName = "explorer.exe";
		       // The argument is the text before the last backslash, so a path such as
		       // D:\x\list.xml opens D:\x; with no backslash Substring throws and the catch below
		       // reports it.
		       explorer.StartInfo.Arguments = filepath.
		                  Substring(0, filepath.LastIndexOf('\\'));
		       explorer.Start();
		    }
		    catch(Exception fex)
			{
		  		MessageBox.Show(fex.Message,"Error Launching Selected App");
		  	}
		}
	}
}
