/*
 * Builds the dialog in code, with no designer file: each control gets pixel bounds that fit the
 * 300 by 95 client area set below.
 */
using System.Reflection;
using System.Windows.Forms;

namespace SSViewer
{
	/// <summary>
	/// Help > About: the program's title and version, read from the assembly, and an OK button.
	/// </summary>
	public class AboutBox1 : Form
	{
		public AboutBox1()
		{
			Assembly asm = Assembly.GetExecutingAssembly();
			// The assembly must carry an AssemblyTitleAttribute, since Title is read from the
			// result unchecked.
			string szTitle = ((AssemblyTitleAttribute)asm.GetCustomAttribute(typeof(AssemblyTitleAttribute))).Title;

			Label lblText = new Label();
			lblText.Text = szTitle + "\nVersion " + asm.GetName().Version;
			lblText.SetBounds(12, 12, 276, 40);

			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(213, 60, 75, 23);

			Text = "About " + szTitle;
			ClientSize = new System.Drawing.Size(300, 95);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			// Enter and Esc both press OK, and its DialogResult closes the dialog when it is shown
			// with ShowDialog.
			AcceptButton = CancelButton = btnOK;
			Controls.Add(lblText);
			Controls.Add(btnOK);
		}
	}
}
