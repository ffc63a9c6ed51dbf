using System.Drawing;
using System.Windows.Forms;

namespace dalnoza.form
{
	/// <summary>
	/// The program's skinned form: no system border, its own title strip showing Text, with the
	/// minimize and close buttons at its right end.
	/// </summary>
	public class StyleForm : Form
	{
		protected Button btnMin = new Button();

		protected Button btnClose = new Button();

		public StyleForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			btnMin.Text = "-";
			btnClose.Text = "X";
			btnMin.Bounds = new Rectangle(ClientSize.Width - 56, 4, 24, 22);
			btnClose.Bounds = new Rectangle(ClientSize.Width - 28, 4, 24, 22);
			btnMin.Anchor = btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Controls.Add(btnMin);
			Controls.Add(btnClose);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, ClientSize.Width, 30);
			e.Graphics.DrawString(Text, Font, SystemBrushes.ActiveCaptionText, 8, 8);
		}
	}
}
