namespace FireLauncher.App
{
	partial class AppPathsControl
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lExe = new System.Windows.Forms.Label();
			this.lProf = new System.Windows.Forms.Label();
			this.tExe = new System.Windows.Forms.TextBox();
			this.tProf = new System.Windows.Forms.TextBox();
			this.bExe = new System.Windows.Forms.Button();
			this.bProf = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.directoryOpenDialog1 = new FireLauncher.AppDialogs.DirectoryOpenDialog();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// lExe
			// 
			this.lExe.Location = new System.Drawing.Point(26, 14);
			this.lExe.Name = "lExe";
			this.lExe.Size = new System.Drawing.Size(130, 24);
			this.lExe.TabIndex = 0;
			this.lExe.Text = "Path to application exe";
			this.lExe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lProf
			// 
			this.lProf.Location = new System.Drawing.Point(26, 54);
			this.lProf.Name = "lProf";
			this.lProf.Size = new System.Drawing.Size(122, 24);
			this.lProf.TabIndex = 1;
			this.lProf.Text = "Path to profile folder";
			this.lProf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tExe
			// 
			this.tExe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.tExe.Location = new System.Drawing.Point(162, 16);
			this.tExe.Name = "tExe";
			this.tExe.Size = new System.Drawing.Size(237, 21);
			this.tExe.TabIndex = 2;
			this.tExe.TextChanged += new System.EventHandler(this.TExeTextChanged);
			// 
			// tProf
			// 
			this.tProf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.tProf.Location = new System.Drawing.Point(162, 56);
			this.tProf.Name = "tProf";
			this.tProf.Size = new System.Drawing.Size(237, 21);
			this.tProf.TabIndex = 3;
			// 
			// bExe
			// 
			this.bExe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bExe.Location = new System.Drawing.Point(431, 14);
			this.bExe.Name = "bExe";
			this.bExe.Size = new System.Drawing.Size(40, 24);
			this.bExe.TabIndex = 4;
			this.bExe.Text = "...";
			this.bExe.UseVisualStyleBackColor = true;
			this.bExe.Click += new System.EventHandler(this.BExeClick);
			// 
			// bProf
			// 
			this.bProf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bProf.Location = new System.Drawing.Point(431, 54);
			this.bProf.Name = "bProf";
			this.bProf.Size = new System.Drawing.Size(40, 24);
			this.bProf.TabIndex = 5;
			this.bProf.Text = "...";
			this.bProf.UseVisualStyleBackColor = true;
			this.bProf.Click += new System.EventHandler(this.BProfClick);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			this.openFileDialog1.ReadOnlyChecked = true;
			this.openFileDialog1.RestoreDirectory = true;
			// 
			// directoryOpenDialog1
			// 
			this.directoryOpenDialog1.Location = new System.Drawing.Point(0, 0);
			this.directoryOpenDialog1.Name = "directoryOpenDialog1";
			this.directoryOpenDialog1.Size = new System.Drawing.Size(150, 150);
			this.directoryOpenDialog1.TabIndex = 0;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// AppPathsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bProf);
			this.Controls.Add(this.bExe);
			this.Controls.Add(this.tProf);
			this.Controls.Add(this.tExe);
			this.Controls.Add(this.lProf);
			this.Controls.Add(this.lExe);
			this.Name = "AppPathsControl";
			this.Size = new System.Drawing.Size(481, 94);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private FireLauncher.AppDialogs.DirectoryOpenDialog directoryOpenDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button bProf;
		private System.Windows.Forms.Button bExe;
		private System.Windows.Forms.TextBox tProf;
		private System.Windows.Forms.TextBox tExe;
		private System.Windows.Forms.Label lProf;
		private System.Windows.Forms.Label lExe;
	}
}
