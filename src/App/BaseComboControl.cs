/*
 * A labelled drop-down list with a hidden text box that can take its place for typing a new entry.
 * Items come from one column of a DataTable or from an ArrayList, and are copied into ALItems as
 * they go into the combo box. Selection is matched by text, and problems are shown through the
 * error provider rather than thrown. Subclasses override LoadList and SaveList to bind the control
 * to their own table and file.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FireLauncher.Workers;
using FireLauncher.AppDialogs;

namespace FireLauncher.App
{
	/// <summary>
	/// Description of BaseComboControl.
	/// </summary>
	public class BaseComboControl : System.Windows.Forms.UserControl
	{
		
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TextBox tCtrl;
		protected System.Windows.Forms.ComboBox cBoxCtrl;
		protected System.Windows.Forms.ErrorProvider errorProvider1;
		protected System.Windows.Forms.Label lCtrl;
		/// <summary>
		/// Mirrors the string items in the combo box; both LoadList overloads clear it together
		/// with the combo, but Populate alone only appends.
		/// </summary>
		private ArrayList ALItems;
		bool isUsable = true;

		string labelstring = "Choose Option: ";
		
		//--------------------------------------------------------
		// Constructors 
		//--------------------------------------------------------
		public BaseComboControl()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			ALItems = new ArrayList(7);
			lCtrl.Text = labelstring;
			
		}
		
		public BaseComboControl(string label) : this () {
			labelstring = label;
			lCtrl.Text = labelstring;
		}
		
		/// <summary>
		/// A null table only sets the error and leaves the current items in place; otherwise the
		/// error, the combo box and the mirror are cleared before the keycol values are pulled out.
		/// </summary>
		public void LoadList (DataTable dt, string keycol) {
			if (dt == null) {
				this.errorProvider1.SetError(this.cBoxCtrl,"Nothing added to this list yet?");
				return;
			}
			errorProvider1.Clear();
			cBoxCtrl.Items.Clear();
			ALItems.Clear();
			ArrayList al = XMLDatasetWorker.ColumnToArrayList(dt,keycol);
			Populate(al);
		}
		
		public void LoadList (ArrayList al) {
			errorProvider1.Clear();
			cBoxCtrl.Items.Clear();
			ALItems.Clear();
			Populate(al);
		}
		
		public virtual void LoadList() {
			
		}
		
		/// <summary>
		/// Elements that are not strings are skipped silently, so {"a", 3, "b"} adds "a" and "b"
		/// and then selects index 0, which raises SelectedIndexChanged for subclasses.
		/// </summary>
		public void Populate(ArrayList al) {
			if (al == null) {
				this.errorProvider1.SetError(this.cBoxCtrl,"Nothing added to this list yet?");
				return;
			}
			foreach (object si in al) {
				string s = si as string;
				if (s != null) {
					cBoxCtrl.Items.Add(s);
					ALItems.Add(s);
				}
			}
			if (cBoxCtrl.Items.Count > 0) {
				cBoxCtrl.SelectedIndex = 0;
			}
		}
		
		//get the selected item
		public string GetSelected() {
			if (cBoxCtrl.SelectedIndex < 0) {
				return null;
			}
			return cBoxCtrl.SelectedItem.ToString();
		}
		
		//set the selected item
		public void SetSelected(string item) {
			bool found = false;
			
			this.errorProvider1.Clear();
			bool isnull = (item == null);
			bool empty = (this.cBoxCtrl.Items.Count == 0);
			if (empty) {
				this.errorProvider1.SetError(this.cBoxCtrl,"Nothing added to this list yet?");
				return;
			}
			if (isnull) {
				this.errorProvider1.SetError(this.cBoxCtrl,"Nothing to select?");
				return;
			}
			
			// The comparison ignores case and the first match wins; if nothing matches, the
			// selection stays as it was and only the error is set.
			for (int x=0; x < this.cBoxCtrl.Items.Count; x++) {
				if (string.Compare(this.cBoxCtrl.Items[x].ToString(),item,true) == 0) {
					this.cBoxCtrl.SelectedIndex = x;
					found = true;
					break;
				}
			}
			if (!found) {
				this.errorProvider1.SetError(this.cBoxCtrl,"Not found in list: " + item);
			}
		}
		
		bool isAdding;
		/// <summary>
		/// Each call flips between the two modes. Entering add mode shows the text box with an
		/// optional label and starting text. Leaving it clears the text and restores the combo box
		/// and the original label.
		/// </summary>
		public void ToggleAdding(string label,string val) {
			if (!isAdding) {
				isAdding = true;
				tCtrl.BringToFront();
				cBoxCtrl.Hide();
				tCtrl.Show();
			
				if (label != null) {
					lCtrl.Text = label;
				}
				
				if (val != null) {
					tCtrl.Text = val;
				}
				
				tCtrl.Focus();
				
			}
			else {
				errorProvider1.Clear();
				if (this.GetText(false) == null) {
					return;
				}
				isAdding = false;
				tCtrl.Clear();
				tCtrl.SendToBack();
				tCtrl.Hide();
				cBoxCtrl.Show();
				lCtrl.Text = labelstring;
				
			}
		}
		
		/// <summary>
		/// Sets isAdding to the opposite of the requested mode. With true, this only primes the
		/// flag so the next ToggleAdding(label, val) enters add mode. With false, it runs the
		/// toggle at once, which leaves add mode.
		/// </summary>
		internal void ToggleAdding(bool addmode) {
			isAdding = !addmode;
			if (!addmode) {
				ToggleAdding(null,null);
			}
		}
		
		//return whether what is in the edittext is valid or not
		public string GetText(bool verify) {
			// With verify set, an empty or all-space entry marks the text box and returns null;
			// without it, the trimmed text is returned even when empty.
			string txt = tCtrl.Text.Trim();
			if (verify && string.IsNullOrEmpty(txt)) {
				errorProvider1.SetError(this.tCtrl,"Field is empty");
				return null;
			}
			return txt;
		}
		
		/// <summary>
		/// Any exception from writing is shown in an error dialog and reported as false.
		/// </summary>
		public bool SaveList(string filename,DataSet ds) {
			try {
				XMLDatasetWorker.writeDataSetToXML(filename,ds);
				return true;
			}
			catch (Exception e) {
				SimpleDialog.ShowErrorDlg(e.Message,"Error Saving List");
				return false;
			}
			
		}
		
		public virtual bool SaveList() {
			return false;
		}
		
		internal bool IsUsable {
			get {
				return isUsable;
			}
			// Only the combo box is enabled or disabled; the text box is not affected.
			set {
				isUsable = value;
				this.cBoxCtrl.Enabled = this.IsUsable;
			}
		}
		
		internal void ToggleUsable(bool mode) {
			this.IsUsable = mode;
		}

		#region checks for errors
		
		public void ErrorForCB(string err) {
			errorProvider1.SetError(cBoxCtrl,err);
		}
		
		public void ErrorForTB(string err) {
			errorProvider1.SetError(tCtrl,err);
		}
		
		/// <summary>
		/// Looks only at the text box error, so errors set on the combo box do not count.
		/// </summary>
		public bool HasErrors() {
			return !string.IsNullOrEmpty(errorProvider1.GetError(tCtrl));
		}
		#endregion
		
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
			this.components = new System.ComponentModel.Container();
			this.lCtrl = new System.Windows.Forms.Label();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.cBoxCtrl = new System.Windows.Forms.ComboBox();
			this.tCtrl = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// lCtrl
			// 
			this.lCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			        | System.Windows.Forms.AnchorStyles.Right)));
			this.lCtrl.Location = new System.Drawing.Point(8, 8);
			this.lCtrl.MinimumSize = new System.Drawing.Size(128, 23);
			this.lCtrl.Name = "lCtrl";
			this.lCtrl.Size = new System.Drawing.Size(128, 23);
			this.lCtrl.TabIndex = 5;
			this.lCtrl.Text = "Choose Oprion :";
			this.lCtrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lCtrl.Click += new System.EventHandler(this.LCtrlClick);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// cBoxCtrl
			// 
			this.cBoxCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cBoxCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cBoxCtrl.FormattingEnabled = true;
			this.cBoxCtrl.Location = new System.Drawing.Point(144, 8);
			this.cBoxCtrl.MinimumSize = new System.Drawing.Size(227, 0);
			this.cBoxCtrl.Name = "cBoxCtrl";
			this.cBoxCtrl.Size = new System.Drawing.Size(227, 21);
			this.cBoxCtrl.TabIndex = 4;
			this.cBoxCtrl.SelectedIndexChanged += new System.EventHandler(this.CBoxCtrlSelectedIndexChanged);
			// 
			// tCtrl
			// 
			this.tCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			        | System.Windows.Forms.AnchorStyles.Right)));
			this.tCtrl.AutoCompleteCustomSource.AddRange(new string[] {
			        "Firefox",
			        "Seamonkey",
			        "Thunderbird",
			        "Flock",
			        "Netscape",
			        "Mozilla"});
			this.tCtrl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.tCtrl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.tCtrl.Location = new System.Drawing.Point(147, 8);
			this.tCtrl.MaximumSize = new System.Drawing.Size(210, 21);
			this.tCtrl.MaxLength = 64;
			this.tCtrl.MinimumSize = new System.Drawing.Size(221, 21);
			this.tCtrl.Name = "tCtrl";
			this.tCtrl.Size = new System.Drawing.Size(221, 21);
			this.tCtrl.TabIndex = 6;
			this.tCtrl.Visible = false;
			// 
			// BaseComboControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lCtrl);
			this.Controls.Add(this.cBoxCtrl);
			this.Controls.Add(this.tCtrl);
			this.MinimumSize = new System.Drawing.Size(390, 36);
			this.Name = "BaseComboControl";
			this.Size = new System.Drawing.Size(396, 36);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		
		void LCtrlClick(object sender, EventArgs e)
		{
		}
		
		
		void CBoxCtrlSelectedIndexChanged(object sender, EventArgs e)
		{
		}
	}
}
