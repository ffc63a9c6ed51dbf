using System.Drawing;
using System.Windows.Forms;

namespace dalnoza.print
{
	public partial class frmAddPrintFormat
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			groupBox1 = new GroupBox { Text = "New print format", Bounds = new Rectangle(10, 10, 270, 130) };
			label5 = new Label { Text = "The size of the print, in inches", Bounds = new Rectangle(10, 20, 250, 18) };
			label1 = new Label { Text = "Width:", Bounds = new Rectangle(10, 48, 60, 20) };
			txtWidth = new TextBox { Bounds = new Rectangle(70, 45, 80, 22) };
			label2 = new Label { Text = "inches", Bounds = new Rectangle(156, 48, 60, 20) };
			label3 = new Label { Text = "Height:", Bounds = new Rectangle(10, 78, 60, 20) };
			txtHeight = new TextBox { Bounds = new Rectangle(70, 75, 80, 22) };
			label4 = new Label { Text = "inches", Bounds = new Rectangle(156, 78, 60, 20) };
			label6 = new Label { Text = "For example 5 x 7", Bounds = new Rectangle(10, 104, 250, 18) };
			groupBox1.Controls.AddRange(new Control[] { label5, label1, txtWidth, label2, label3, txtHeight, label4, label6 });
			btnOK = new Button { Text = "OK", Bounds = new Rectangle(100, 150, 85, 28) };
			btnCancel = new Button { Text = "Cancel", Bounds = new Rectangle(195, 150, 85, 28) };
			Controls.AddRange(new Control[] { groupBox1, btnOK, btnCancel });
			ClientSize = new Size(290, 190);
			Text = "Add a print format";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			btnOK.Click += btnOK_Click;
			btnCancel.Click += btnCancel_Click;
		}
	}
}
