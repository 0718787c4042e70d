using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace HebrewFileNameFix.Tests
{
	/// <summary>
	/// Answers the modal windows that a click opens (the Open dialog, a MessageBox),
	/// from a Timer that runs in their message loop.
	/// </summary>
	internal static class Modal
	{
		/// <summary>
		/// Clicks the button; the Open dialog gets fileNames in its File name box and Open
		/// (Cancel when fileNames is null), each MessageBox gets OK. Returns the MessageBox texts.
		/// </summary>
		public static List<string> Click(Control button,string fileNames)
		{
			List<string> shown=new List<string>();
			// A Forms Timer ticks on the UI thread, so it keeps firing inside the modal window's
			// own message loop while PerformClick blocks.
			Timer timer=new Timer();
			timer.Interval=200;
			timer.Tick+=delegate
			{
				foreach(Form form in Application.OpenForms)
				{
					if(form.Modal&&form.Visible)
					{
						// Only a MessageBox form is taken to have this private field. Any other
						// modal form is treated as the Open dialog.
						FieldInfo text=form.GetType().GetField("msgbox_text",BindingFlags.NonPublic|BindingFlags.Instance);
						if(text!=null)
						{
							shown.Add((string)text.GetValue(form));
							Press(form,"OK");
						}
						else if(fileNames==null)
						{
							Press(form,"Cancel");
						}
						else
						{
							foreach(Control control in form.Controls)
							{
								// The editable combo box is the File name box.
								if(control.GetType()==typeof(ComboBox)&&((ComboBox)control).DropDownStyle==ComboBoxStyle.DropDown)
								{
									control.Text=fileNames;
								}
							}
							Press(form,"Open");
						}
						// Each tick answers one modal window. A MessageBox that follows the dialog
						// is answered on a later tick.
						return;
					}
				}
			};
			timer.Start();
			try
			{
				((Button)button).PerformClick();
			}
			finally
			{
				// Disposed even when the click throws, so the timer cannot fire during later
				// tests.
				timer.Dispose();
			}
			return shown;
		}

		private static void Press(Form form,string text)
		{
			foreach(Control control in form.Controls)
			{
				if(control is Button&&control.Text==text)
				{
					((Button)control).PerformClick();
				}
			}
		}
	}
}
