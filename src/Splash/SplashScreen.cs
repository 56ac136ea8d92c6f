/*
 * Shows a borderless, topmost splash form on its own background STA thread; it fades in, mirrors
 * status and progress set from other threads, then fades out and closes itself. ShowSplashScreen
 * starts the thread, and ShowForm creates the form into the static CurrentScreen and runs its
 * message loop. SetStatus and SetProgressValue only store values in fields, which each timer tick
 * copies to the label and progress bar. CloseForm turns the opacity step negative and clears the
 * statics, so later ticks lower opacity to zero and close the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using FireLauncher.DataMembers;

namespace FireLauncher.Splash
{
	/// <summary>
	/// Description of SplashScreen.
	/// </summary>
	public class SplashScreen : Form
	{
		private const int TIMER_INTERVAL = 50;
		private const string titleString = "Loading...";
		
		
		double opacityIncrement = 0.05;
		double opacityDecrement = 0.1;
		
		
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.ToolStripMenuItem MIAbort;
		private System.Windows.Forms.ContextMenuStrip cMenu;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Timer timer1;

		
		private static SplashScreen CurrentScreen;
		private static Thread ScreenThread;
		
	
		string statusMsg;
		int progressVal;
		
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.lblStatus = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MIAbort = new System.Windows.Forms.ToolStripMenuItem();
			this.cMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.Gray;
			this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblStatus.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lblStatus.ForeColor = System.Drawing.Color.White;
			this.lblStatus.Location = new System.Drawing.Point(0, 0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(401, 32);
			this.lblStatus.TabIndex = 0;
			this.lblStatus.Text = titleString;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar1
			// 
			this.progressBar1.BackColor = System.Drawing.Color.Black;
			this.progressBar1.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (128)))), ((int) (((byte) (0)))));
			this.progressBar1.Location = new System.Drawing.Point(20, 240);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(360, 16);
			this.progressBar1.TabIndex = 1;
			// 
			// cMenu
			// 
			this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MIAbort});
			this.cMenu.Name = "cMenu";
			this.cMenu.Size = new System.Drawing.Size(132, 26);
			// 
			// MIAbort
			// 
			this.MIAbort.Name = "MIAbort";
			this.MIAbort.Size = new System.Drawing.Size(131, 22);
			this.MIAbort.Text = "Abort (&Q)";
			this.MIAbort.Click += new System.EventHandler(this.MIAbortClick);
			// 
			// SplashScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(401, 266);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.lblStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.Name = "SplashScreen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "mycsharpsplash";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SplashScreenLoad);
			this.cMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		
		public SplashScreen()
		{
			InitializeComponent();
			this.Text = Members.ApplicationTitle + titleString;
			if (this.BackgroundImage != null)
				this.ClientSize = this.BackgroundImage.Size;
			
			// Start fully transparent; at 0.05 per 50 ms tick, fading in takes about 20 ticks,
			// roughly one second.
			this.Opacity =0.0;
			this.timer1.Interval = TIMER_INTERVAL;
			this.timer1.Start();
		}
	
		
		
		//methods for other forms to call, 
		// 	by making these methods static it is easy to close the splash screen
		//	from other forms and modules
		
		public static SplashScreen SplashForm
		{
			get
			{
				return(CurrentScreen);
			}
		}
		
		private static void ShowForm()
		{
			try
			{
				SplashScreen screen = CurrentScreen = new SplashScreen();
				// CloseForm clears ScreenThread; called before the form was assigned, it found no
				// form to fade, so this one fades out at once.
				if (ScreenThread == null)
				{
					screen.opacityIncrement = -screen.opacityDecrement;
					CurrentScreen = null;
				}
				SetStatus("Initialising...");
				// Application.Run blocks this thread in a message loop until the form closes.
				Application.Run(screen);
				return;
			}
			catch (Exception)
			{
				return;
			}
		}
		
		public static void CloseForm()
		{
			
			//let the fading opacity close the splash window
			//instead of closing it up manually
			
			if (CurrentScreen != null)
			{
				// specify to decrease
				CurrentScreen.opacityIncrement =-CurrentScreen.opacityDecrement;
			}
			// With CurrentScreen cleared, the setters become no-ops and ShowSplashScreen may start
			// a new screen.
			ScreenThread = null;
			CurrentScreen = null;
		}
		
		
		
		public static void ShowSplashScreen()
		{
			// A second call is ignored while a screen is current.
			if (CurrentScreen != null) 
				return;
			
			ScreenThread = new Thread(new ThreadStart(SplashScreen.ShowForm));
			// A background thread does not keep the process alive, and Windows Forms needs an STA
			// thread.
			ScreenThread.IsBackground = true;
			ScreenThread.SetApartmentState(ApartmentState.STA);
			ScreenThread.Start();
			
			return;
		}
		
		void Timer1Tick(object sender, EventArgs e)
		{
			// Ticks run on the splash thread, so this is where values from the static setters
			// reach the controls.
			lblStatus.Text = statusMsg;
			progressBar1.Value = progressVal;
			
			// are we running initially ?
			if (opacityIncrement >0)
			{
				//yes
				if(this.Opacity < 1)
					this.Opacity += this.opacityIncrement;
			}
			
			//or closing ? 
			else if(this.Opacity>0) 
			{
				//yes
				this.Opacity += this.opacityIncrement;
			}
			else
			{
				// to be sure , we are no longer open
				this.Close();
			}
			
			//start fading out once loading is nearly complete
			if (progressBar1.Value > 97)
			{
				// Past 97 the step becomes -0.1, so fading from full opacity takes about 10 ticks.
				CloseForm();
			}
				
				
		}
		
		public static void SetStatus(string newStatus)
		{
		
			if (CurrentScreen == null)
				return;
			
			CurrentScreen.statusMsg = newStatus;
		}
		
		public static void SetProgressValue(int val)
		{
		
			if (CurrentScreen == null)
				return;
			
			// The next tick assigns this to the bar, so it must fit its range, 0 to 100 by
			// default.
			CurrentScreen.progressVal = val;
		}
		
		void MIAbortClick(object sender, EventArgs e)
		{
		}
		void SplashScreenLoad(object sender, EventArgs e)
		{
			
		}
		
	}
}
