/*
 * Shows a modal single-line text prompt and returns the trimmed input, or null on cancel. The
 * static ShowTxtDialog and ShowURLDialog overloads create a form into fCTP, block in ShowDialog,
 * dispose it and return the static sTxtValue. The constructor clears that value, and BOKClick sets
 * it only after validation.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace FireLauncher.AppDialogs
{
	/// <summary>
	/// Description of TextPropmpt.
	/// </summary>
	public partial class TextPropmpt : System.Windows.Forms.Form
	{
		private const string urlpattern = @"^(http|chrome|ftp|file)://";
		/// <summary>
		/// The default pattern matches any character outside the allowed set; for text prompts a
		/// match means the input is rejected.
		/// </summary>
		private string pattern = @"(?:[^\w\s:\\\/?(),._])"; //Illegal chars
		private string errormessage = "Illegal input text ";
		private static string sTxtValue;
		internal static TextPropmpt fCTP;
		/// <summary>
		/// Flips the meaning of the pattern check: for URL prompts a match is required instead of
		/// forbidden.
		/// </summary>
		private bool IsURLPrompt;
		
		public TextPropmpt()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		public TextPropmpt(string sTitle, string patt, 
		                   string err, string intext):this()
		{
			if(!string.IsNullOrEmpty (sTitle))
			{
				this.Text = sTitle;
			}

			if(!string.IsNullOrEmpty (patt))
			{
				pattern = patt;
			}

			if(!string.IsNullOrEmpty (intext))
			{
				tInput.Text = intext;
			}

			if(!string.IsNullOrEmpty (err))
			{
				errormessage = err;
			}
			sTxtValue = null;
		}
		
		public static string ShowTxtDialog(string sTitle)
		{
			fCTP = new TextPropmpt (sTitle, null, null, null);
			fCTP.ShowDialog ();
			fCTP.Dispose ();
			return sTxtValue;
		}

		public static string ShowTxtDialog(string sTitle, 
		                                   string patt,
		                                   string err)
		{
			fCTP = new TextPropmpt (sTitle, patt, err, null);
			fCTP.ShowDialog ();
			fCTP.Dispose ();

			return sTxtValue;
		}

		public static string ShowTxtDialog(string sTitle, 
		                                   string patt,
		                                   string err,
		                                   string intext)
		{
			fCTP = new TextPropmpt (sTitle, patt, err, intext);
			fCTP.ShowDialog ();
			fCTP.Dispose ();

			return sTxtValue;
		}

		public static string ShowURLDialog(string sTitle, string err, string intext)
		{
			fCTP = new TextPropmpt (sTitle, urlpattern, err, intext);
			fCTP.IsURLPrompt = true;
			fCTP.ShowDialog ();
			fCTP.Dispose ();

			return sTxtValue;
		}

		void setInputText(string intext)
		{
			tInput.Text = intext;
		}

		void BOKClick(object sender, System.EventArgs e)
		{
			string s = tInput.Text.Trim();
			errorProvider1.Clear ();
			if(string.IsNullOrEmpty (s))
			{
				sTxtValue = null;
				errorProvider1.SetError (tInput, "Please Enter some text!");
				return;
			}
			// Success only says whether the pattern occurs somewhere in s; with the default
			// pattern, "a;b" matches on ';' and is refused.
			bool isincorrect = Regex.Match (s, pattern,
			                                RegexOptions.ExplicitCapture).
				Success;

			if(!IsURLPrompt)
			{
				if(isincorrect)
				{
					errorProvider1.SetError (tInput, errormessage);
					return;
				}
			}
			else
			{
				if(!isincorrect)
				{
					errorProvider1.SetError (tInput, errormessage);
					return;
				}
			}
			sTxtValue = s;
			// Closing ends ShowDialog and gives the owner back; the result survives in the static
			// field.
			fCTP.Close ();
		}

		void BCancelClick(object sender, System.EventArgs e)
		{
			sTxtValue = null;
		}
		
	}
}
