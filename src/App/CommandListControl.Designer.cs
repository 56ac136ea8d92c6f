namespace FireLauncher.App
{
	partial class CommandListControl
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
			this.lViewCmdList = new System.Windows.Forms.ListView();
			this.Cmd = new System.Windows.Forms.ColumnHeader();
			this.descr = new System.Windows.Forms.ColumnHeader();
			this.valtype = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lViewCmdList
			// 
			this.lViewCmdList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.lViewCmdList.CheckBoxes = true;
			this.lViewCmdList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.Cmd,
									this.descr,
									this.valtype});
			this.lViewCmdList.GridLines = true;
			this.lViewCmdList.Location = new System.Drawing.Point(8, 8);
			this.lViewCmdList.Name = "lViewCmdList";
			this.lViewCmdList.ShowItemToolTips = true;
			this.lViewCmdList.Size = new System.Drawing.Size(422, 213);
			this.lViewCmdList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lViewCmdList.TabIndex = 0;
			this.lViewCmdList.UseCompatibleStateImageBehavior = false;
			this.lViewCmdList.View = System.Windows.Forms.View.Details;
			this.lViewCmdList.SelectedIndexChanged += new System.EventHandler(this.LViewCmdListSelectedIndexChanged);
			this.lViewCmdList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LViewCmdListItemCheck);
			// 
			// Cmd
			// 
			this.Cmd.Text = "Command";
			this.Cmd.Width = 140;
			// 
			// descr
			// 
			this.descr.Text = "Description";
			this.descr.Width = 268;
			// 
			// valtype
			// 
			this.valtype.Text = "Type";
			this.valtype.Width = 0;
			// 
			// CommandListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lViewCmdList);
			this.Name = "CommandListControl";
			this.Size = new System.Drawing.Size(440, 232);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.ColumnHeader valtype;
		private System.Windows.Forms.ColumnHeader descr;
		private System.Windows.Forms.ColumnHeader Cmd;
		private System.Windows.Forms.ListView lViewCmdList;
	}
}
