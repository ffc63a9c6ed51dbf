using System.Drawing;
using System.Windows.Forms;

namespace dalnoza.print
{
	public partial class ucPrintFormatItem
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
			checkBox1 = new CheckBox { Bounds = new Rectangle(4, 2, 160, 22) };
			linkLabel1 = new LinkLabel { Text = "Delete", Bounds = new Rectangle(170, 5, 50, 18) };
			Controls.AddRange(new Control[] { checkBox1, linkLabel1 });
			Size = new Size(225, 26);
			checkBox1.CheckedChanged += checkBox1_CheckedChanged;
			linkLabel1.LinkClicked += linkLabel1_LinkClicked;
		}
	}
}
