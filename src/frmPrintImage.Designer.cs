using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalnoza.print
{
	public partial class frmPrintImage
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
			components = new Container();
			printerMenu = new ContextMenuStrip(components);
			groupBox3 = new GroupBox { Text = "Pictures", Bounds = new Rectangle(10, 40, 520, 500) };
			imagePanel = new FlowLayoutPanel { Bounds = new Rectangle(10, 20, 500, 430), AutoScroll = true };
			label4 = new Label { Text = "Print mode:", Bounds = new Rectangle(10, 464, 70, 20) };
			rbCut = new RadioButton { Text = "Cut", Bounds = new Rectangle(80, 460, 60, 24), Checked = true };
			rbResize = new RadioButton { Text = "Resize", Bounds = new Rectangle(140, 460, 70, 24) };
			chkAll = new CheckBox { Text = "All", Bounds = new Rectangle(230, 460, 60, 24) };
			btnDelete = new Button { Text = "Delete", Bounds = new Rectangle(420, 458, 90, 28) };
			groupBox3.Controls.AddRange(new Control[] { imagePanel, label4, rbCut, rbResize, chkAll, btnDelete });
			groupBox1 = new GroupBox { Text = "Print format", Bounds = new Rectangle(540, 40, 270, 250) };
			label5 = new Label { Text = "Width x height, in inches", Bounds = new Rectangle(10, 20, 250, 18) };
			formatPanel = new FlowLayoutPanel { Bounds = new Rectangle(10, 40, 250, 160), AutoScroll = true };
			btnAdd = new Button { Text = "Add", Bounds = new Rectangle(170, 210, 90, 28) };
			groupBox1.Controls.AddRange(new Control[] { label5, formatPanel, btnAdd });
			groupBox2 = new GroupBox { Text = "Printer", Bounds = new Rectangle(540, 300, 270, 240) };
			label1 = new Label { Text = "Printer:", Bounds = new Rectangle(10, 25, 60, 20) };
			lblPrinter = new Label { Bounds = new Rectangle(70, 25, 190, 20), Cursor = Cursors.Hand, ForeColor = Color.Blue };
			label6 = new Label { Text = "Click the name to choose another printer", Bounds = new Rectangle(10, 47, 250, 18) };
			btnDefaultPrinter = new Button { Text = "Default printer", Bounds = new Rectangle(10, 75, 120, 28) };
			btnPrinterSetting = new Button { Text = "Settings", Bounds = new Rectangle(140, 75, 120, 28) };
			label3 = new Label { Text = "Copies:", Bounds = new Rectangle(10, 125, 60, 20) };
			btnMinus = new Button { Text = "-", Bounds = new Rectangle(70, 120, 28, 28) };
			lblCopies = new Label { Bounds = new Rectangle(100, 125, 40, 20), TextAlign = ContentAlignment.TopCenter };
			btnPlus = new Button { Text = "+", Bounds = new Rectangle(142, 120, 28, 28) };
			pictureBox1 = new PictureBox { Bounds = new Rectangle(180, 120, 28, 28), SizeMode = PictureBoxSizeMode.Zoom };
			groupBox2.Controls.AddRange(new Control[] { label1, lblPrinter, label6, btnDefaultPrinter, btnPrinterSetting, label3, btnMinus, lblCopies, btnPlus, pictureBox1 });
			btnPrint = new Button { Text = "Print", Bounds = new Rectangle(620, 556, 90, 30), ImageAlign = ContentAlignment.MiddleLeft };
			btnCancel = new Button { Text = "Cancel", Bounds = new Rectangle(720, 556, 90, 30) };
			Controls.AddRange(new Control[] { groupBox3, groupBox1, groupBox2, btnPrint, btnCancel });
			ClientSize = new Size(820, 600);
			Text = "Print";
			StartPosition = FormStartPosition.CenterScreen;
			btnAdd.Click += btnAdd_Click;
			btnDefaultPrinter.Click += btnDefaultPrinter_Click;
			btnPrinterSetting.Click += btnPrinterSetting_Click;
			lblPrinter.Click += lblPrinter_Click;
			printerMenu.ItemClicked += printerMenu_ItemClicked;
			btnMinus.Click += btnMinus_Click;
			btnPlus.Click += btnPlus_Click;
			btnPrint.Click += btnPrint_Click;
			btnCancel.Click += btnCancel_Click;
			printDocument.PrintPage += printDocument_PrintPage;
			rbCut.CheckedChanged += radioButton_CheckedChanged;
			chkAll.CheckedChanged += chkAll_CheckedChanged;
			btnDelete.Click += btnDelete_Click;
			btnMin.Click += btnMin_Click;
			btnMin.MouseEnter += btnMin_MouseEnter;
			btnMin.MouseLeave += btnMin_MouseLeave;
			btnClose.Click += btnClose_Click;
			btnClose.MouseEnter += btnClose_MouseEnter;
			btnClose.MouseLeave += btnClose_MouseLeave;
			btnDefaultPrinter.MouseEnter += btnDefaultPrinter_MouseEnter;
			btnDefaultPrinter.MouseLeave += btnDefaultPrinter_MouseLeave;
			btnPrinterSetting.MouseEnter += btnPrinterSetting_MouseEnter;
			btnPrinterSetting.MouseLeave += btnPrinterSetting_MouseLeave;
			btnMinus.MouseEnter += btnMinus_MouseEnter;
			btnMinus.MouseLeave += btnMinus_MouseLeave;
			btnMinus.EnabledChanged += btnMinus_MouseLeave;
			btnPlus.MouseEnter += btnPlus_MouseEnter;
			btnPlus.MouseLeave += btnPlus_MouseLeave;
			btnDelete.MouseEnter += btnDelete_MouseEnter;
			btnDelete.MouseLeave += btnDelete_MouseLeave;
			btnAdd.MouseEnter += btnAdd_MouseEnter;
			btnAdd.MouseLeave += btnAdd_MouseLeave;
			btnPrint.MouseEnter += btnPrint_MouseEnter;
			btnPrint.MouseLeave += btnPrint_MouseLeave;
			btnCancel.MouseEnter += btnCancel_MouseEnter;
			btnCancel.MouseLeave += btnCancel_MouseLeave;
		}
	}
}
