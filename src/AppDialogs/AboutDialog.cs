/*
 * Shows the program's name and version in a header label, and fills a read-only rich text box from
 * about.rtf in the static data directory when the form loads. Links clicked in that text are
 * opened with Process.Start. If the banner or the file fails to load, an error dialog reports it
 * and the form still opens with its designer text.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Diagnostics;
using FireLauncher.DataMembers;

#endregion

namespace FireLauncher.AppDialogs
{
	///<summary>Dialog for about info</summary>
	public class AboutDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label  lAutoLabel;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Button bOK;

		public AboutDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// ApplicationTitle already ends in " - ", so the caption reads "FireLauncher - About".
			this.Text= Members.ApplicationTitle + "About";
		}
		#region private methods
		private void LoadBanner()
		{
			lAutoLabel.Text = Members.ApplicationName + '[' + "V." + Members.ApplicationVersion + ']';
		}
		#endregion
		#region event handler

		private void RichTextBox1LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			Process.Start(e.LinkText);
		}

		private void AboutDialogLoad(object sender, System.EventArgs e)
		{
			try
			{
				LoadBanner();
				richTextBox1.LoadFile(Members.StaticDataDir + "about.rtf");
			}
			catch(Exception ex)
			{
				SimpleDialog.ShowErrorDlg(ex.Message,"Error Loading About Dialog!");
			}
		}
		#endregion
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
			this.bOK = new System.Windows.Forms.Button();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.lAutoLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bOK
			// 
			this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bOK.Location = new System.Drawing.Point(108, 310);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(77, 23);
			this.bOK.TabIndex = 0;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			// 
			// richTextBox1
			// 
			this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBox1.BackColor = System.Drawing.Color.White;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.richTextBox1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.richTextBox1.Location = new System.Drawing.Point(7, 56);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(272, 248);
			this.richTextBox1.TabIndex = 1;
			this.richTextBox1.Text = "\nDeveloper: Jordan Example\nWebsite: http://launcher-project.example\nContributors:";
			this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.RichTextBox1LinkClicked);
			// 
			// lAutoLabel
			// 
			this.lAutoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lAutoLabel.BackColor = System.Drawing.SystemColors.Window;
			this.lAutoLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lAutoLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lAutoLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lAutoLabel.Location = new System.Drawing.Point(8, 8);
			this.lAutoLabel.Name = "lAutoLabel";
			this.lAutoLabel.Size = new System.Drawing.Size(267, 40);
			this.lAutoLabel.TabIndex = 2;
			this.lAutoLabel.Text = "FireLauncher";
			this.lAutoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// AboutDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 338);
			this.Controls.Add(this.lAutoLabel);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.bOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AboutDialog";
			this.Opacity = 0.95;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "AboutDialog";
			this.Load += new System.EventHandler(this.AboutDialogLoad);
			this.ResumeLayout(false);
		}
		#endregion 
	}
}
