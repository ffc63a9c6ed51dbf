using System.Drawing;
using System.Windows.Forms;

namespace dalnoza.print
{
	public partial class ImageViewListItem
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing && _image != null)
			{
				_image.Dispose();
				_thumbnail.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			panel1 = new Panel { Bounds = new Rectangle(0, 176, 160, 34) };
			checkBox1 = new CheckBox { Bounds = new Rectangle(6, 7, 20, 20) };
			btnCut = new Button { Text = "Cut", Bounds = new Rectangle(30, 3, 60, 28) };
			btnResize = new Button { Text = "Resize", Bounds = new Rectangle(94, 3, 60, 28) };
			panel1.Controls.AddRange(new Control[] { checkBox1, btnCut, btnResize });
			Controls.Add(panel1);
			Size = new Size(160, 210);
			btnCut.Click += btnCut_Click;
			btnResize.Click += btnResize_Click;
			btnCut.MouseEnter += btnCut_MouseEnter;
			btnResize.MouseEnter += btnResize_MouseEnter;
			btnCut.MouseLeave += button_MouseLeave;
			btnResize.MouseLeave += button_MouseLeave;
		}
	}
}
