/*
 * A print window for a list of picture files, with one ImageViewListItem tile per file, the
 * formats from PrintFormat.xml as ucPrintFormatItem rows, a printer choice, a copy count and a cut
 * or resize mode. The constructor reads and binds the formats, selects the default printer, and
 * then builds the tiles. The format rows write CheckedValue, printWidth and printHeight directly
 * and call UpdateImages, which pushes those sizes and the printer's paper size to every tile.
 * printDocument_PrintPage prints the remaining tiles one page per tile and copy.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dalnoza.form;

namespace dalnoza.print
{
	/// <summary>
	/// Summary description for frmPrintImage.
	/// </summary>
	public partial class frmPrintImage : StyleForm
	{
		[DllImport("winspool.drv", EntryPoint="DocumentProperties", SetLastError=true)]
		public static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter,
			string pDeviceName, ref IntPtr pDevModeOutput,
			ref IntPtr pDevModeInput, int fMode);

		[DllImport("winspool.drv", EntryPoint="PrinterProperties")]
		public static extern int PrinterProperties(IntPtr hwnd, IntPtr hPrinter);

		[DllImport("winspool.drv", EntryPoint="OpenPrinter", SetLastError=true)]
		public static extern int OpenPrinter(string szPrinter, ref IntPtr hPrinter, ref IntPtr pd);

		[DllImport("winspool.drv", EntryPoint="OpenPrinter", SetLastError=true)]
		public static extern int OpenPrinter(string src, ref IntPtr hPrinter, int i);

		[DllImport("winspool.drv", EntryPoint="ClosePrinter", SetLastError=true)]
		public static extern int ClosePrinter(IntPtr hPrinter);

		/// <summary>
		/// btnPrinterSetting_Click binds to this overload, because it passes the output buffer by
		/// value and the input by ref.
		/// </summary>
		[DllImport("winspool.Drv", EntryPoint="DocumentPropertiesW", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter, [MarshalAs(UnmanagedType.LPWStr)] string pDeviceName, IntPtr pDevModeOutput, ref IntPtr pDevModeInput, int fMode);

		/// <summary>
		/// These are the Win32 DocumentProperties modes: show the driver dialog, and write the
		/// result into the output buffer.
		/// </summary>
		private const int DM_IN_PROMPT = 4;
		private const int DM_OUT_BUFFER = 2;

		[DllImport("kernel32.dll", EntryPoint="GlobalLock")]
		private static extern IntPtr GlobalLock(IntPtr hMem);

		[DllImport("kernel32.dll", EntryPoint="GlobalUnlock")]
		private static extern bool GlobalUnlock(IntPtr hMem);

		[DllImport("kernel32.dll", EntryPoint="GlobalFree")]
		private static extern bool GlobalFree(IntPtr hMem);

		[DllImport("gdi32.dll", EntryPoint="GetDeviceCaps")]
		private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		private const int PHYSICALWIDTH = 110;

		private const int PHYSICALHEIGHT = 111;

		private ResourceManager resourceManager;

		protected string _AppPath;
		/// <summary>
		/// Replaced by the caller's list in the constructor, so removals here also change the
		/// caller's list.
		/// </summary>
		private ArrayList imageFiles = new ArrayList();

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private GroupBox groupBox3;

		private Button btnAdd;

		private Button btnDefaultPrinter;

		private Button btnPrinterSetting;

		private Button btnMinus;

		private Button btnPlus;

		private Button btnPrint;

		private Label label1;

		private Label lblPrinter;

		private Label label3;

		private Label label4;

		private PictureBox pictureBox1;

		private Label lblCopies;

		private Label label5;

		private Button btnCancel;

		private Label label6;

		private ContextMenuStrip printerMenu;

		public Button btnDelete;

		private FlowLayoutPanel formatPanel;

		private FlowLayoutPanel imagePanel;

		private RadioButton rbCut;

		private RadioButton rbResize;

		private CheckBox chkAll;

		public DataSet dsPrintFormat = new DataSet("format");

		/// <summary>
		/// The inches of the ticked format, or 0 when none is ticked. They are written by
		/// ucPrintFormatItem and reset by BindFormatList.
		/// </summary>
		public float printWidth;

		public float printHeight;

		public string CheckedValue = "";

		private bool flag1 = false;

		private bool flag2 = false;

		private bool flag3 = false;

		/// <summary>
		/// Never below 1 through the buttons, because minus is disabled at 1. There is no upper
		/// limit.
		/// </summary>
		private int copies = 1;

		private PrintDocument printDocument = new PrintDocument();

		public int pDPI;

		private string printerName;

		/// <summary>
		/// In inches, taken from the selected printer's paper size.
		/// </summary>
		public float PrintablePageWidth;

		public float PrintablePageHeight;

		public int HardH;

		public int HardW;

		private IContainer components = null;

		/// <summary>
		/// Counts pages across the PrintPage calls of one print job; reset before each job.
		/// </summary>
		private int pageIndex;

		/// <summary>
		/// For each window button, by the name SetButtonImage is given: the button, its normal picture and its hover picture.
		/// </summary>
		private Hashtable buttonImages;


		/// <summary>
		/// SelectPrinter runs before LoadImages, so each tile is built with a known paper size.
		/// GetImageRectangle in the tile's constructor divides by that size.
		/// </summary>
		public frmPrintImage(string appPath, ArrayList files)
		{
			_AppPath = appPath;
			imageFiles = files;
			resourceManager = new ResourceManager("dalnoza.print.printrsc", Assembly.GetExecutingAssembly());
			InitializeComponent();
			InitializeUI();
			dsPrintFormat.ReadXml(_AppPath + "\\PrintFormat.xml");
			BindFormatList(dsPrintFormat);
			lblCopies.Text = copies.ToString();
			btnMinus.Enabled = false;
			foreach (string printer in PrinterSettings.InstalledPrinters)
			{
				printerMenu.Items.Add(printer);
			}
			SelectPrinter("");
			LoadImages(imageFiles);
		}

		private void btnMin_MouseEnter(object sender, EventArgs e)
		{
			SetButtonImage("min_in");
		}

		private void btnMin_MouseLeave(object sender, EventArgs e)
		{
			SetButtonImage("min_out");
		}

		private void btnClose_MouseEnter(object sender, EventArgs e)
		{
			SetButtonImage("close_in");
		}

		private void btnClose_MouseLeave(object sender, EventArgs e)
		{
			SetButtonImage("close_out");
		}

		private void btnDefaultPrinter_MouseEnter(object sender, EventArgs e)
		{
			SetButtonImage("defaultprinter_in");
		}

		private void btnDefaultPrinter_MouseLeave(object sender, EventArgs e)
		{
			SetButtonImage("defaultprinter_out");
		}

		private void btnPrinterSetting_MouseEnter(object sender, EventArgs e)
		{
			SetButtonImage("printersetting_in");
		}

		private void btnPrinterSetting_MouseLeave(object sender, EventArgs e)
		{
			SetButtonImage("printersetting_out");
		}

		private void btnMinus_MouseEnter(object sender, EventArgs e)
		{
			SetButtonImage("minus_in");
		}

		private void btnMinus_MouseLeave(object sender, EventArgs e)
		{
			SetButtonImage("minus_out");
		}

		private void btnPlus_MouseEnter(object sender, EventArgs e)
		{
			SetButtonImage("plus_in");
		}

		private void btnPlus_MouseLeave(object sender, EventArgs e)
		{
			SetButtonImage("plus_out");
		}

		private void btnDelete_MouseEnter(object sender, EventArgs e)
		{
			SetButtonImage("delete_in");
		}

		private void btnDelete_MouseLeave(object sender, EventArgs e)
		{
			SetButtonImage("delete_out");
		}

		private void btnAdd_MouseLeave(object sender, EventArgs e)
		{
			SetButtonImage("add_out");
		}

		private void btnAdd_MouseEnter(object sender, EventArgs e)
		{
			SetButtonImage("add_in");
		}

		private void btnPrint_MouseEnter(object sender, EventArgs e)
		{
			SetButtonImage("print_in");
		}

		private void btnPrint_MouseLeave(object sender, EventArgs e)
		{
			SetButtonImage("print_out");
		}

		private void btnCancel_MouseEnter(object sender, EventArgs e)
		{
			SetButtonImage("cancel_in");
		}

		private void btnCancel_MouseLeave(object sender, EventArgs e)
		{
			SetButtonImage("cancel_out");
		}

		private void btnMin_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnPlus_Click(object sender, EventArgs e)
		{
			SetCopies(copies + 1);
		}

		private void btnMinus_Click(object sender, EventArgs e)
		{
			SetCopies(copies - 1);
		}

		private void SetCopies(int count)
		{
			copies = count;
			lblCopies.Text = copies.ToString();
			btnMinus.Enabled = copies > 1;
		}

		private void btnDefaultPrinter_Click(object sender, EventArgs e)
		{
			SelectPrinter("");
		}

		private void lblPrinter_Click(object sender, EventArgs e)
		{
			printerMenu.Show(lblPrinter, 0, lblPrinter.Height);
		}

		private void printerMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			SelectPrinter(e.ClickedItem.Text);
		}

		/// <summary>
		/// Opens the driver's settings dialog of the selected printer and takes its result back (Windows only).
		/// </summary>
		private void btnPrinterSetting_Click(object sender, EventArgs e)
		{
			PrinterSettings settings = printDocument.PrinterSettings;
			IntPtr hPrinter = IntPtr.Zero;
			IntPtr hDevMode = settings.GetHdevmode(settings.DefaultPageSettings);
			// GlobalLock gives the pointer to the DEVMODE copy that GetHdevmode returned. The same
			// buffer is both the input to the dialog and its output.
			IntPtr pDevMode = GlobalLock(hDevMode);
			OpenPrinter(settings.PrinterName, ref hPrinter, 0);
			// A result of 1 means the dialog was confirmed. Only then is the edited DEVMODE copied
			// into the printer and page settings.
			if (DocumentProperties(Handle, hPrinter, settings.PrinterName, pDevMode, ref pDevMode, DM_IN_PROMPT | DM_OUT_BUFFER) == 1)
			{
				settings.SetHdevmode(hDevMode);
				printDocument.DefaultPageSettings.SetHdevmode(hDevMode);
			}
			ClosePrinter(hPrinter);
			GlobalUnlock(hDevMode);
			// The settings are read from the buffer before it is unlocked and freed.
			GlobalFree(hDevMode);
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			pageIndex = 0;
			// Nothing prints when the list is empty.
			if (imagePanel.Controls.Count > 0)
			{
				printDocument.Print();
			}
		}

		/// <summary>
		/// One page a picture and copy: each picture still in the list, copies times, as its tile shows it.
		/// </summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Pages map to tiles by integer division. With 3 tiles and copies 2, pages 0 to 5 use
			// tiles 0,0,1,1,2,2, so the copies of one picture print together.
			ImageViewListItem item = (ImageViewListItem)imagePanel.Controls[pageIndex / copies];
			// PageBounds is in hundredths of an inch, so on Letter (850 wide, paper 8.5)
			// DrawPicture gets 100 units per inch and a 4x6 format becomes 400x600.
			item.DrawPicture(e.Graphics, e.PageBounds, true);
			e.HasMorePages = ++pageIndex < imagePanel.Controls.Count * copies;
		}

		private void InitializeUI()
		{
			// Each key maps to the button, its normal picture and its hover picture. min and close
			// share the same pair.
			buttonImages = new Hashtable
			{
				{ "min", new object[] { btnMin, "button_noneBG", "button_BG" } },
				{ "close", new object[] { btnClose, "button_noneBG", "button_BG" } },
				{ "defaultprinter", new object[] { btnDefaultPrinter, "moren_up", "moren_over" } },
				{ "printersetting", new object[] { btnPrinterSetting, "shezhi_up", "shezhi_over" } },
				{ "minus", new object[] { btnMinus, "picminus_up", "picminus_over" } },
				{ "plus", new object[] { btnPlus, "picadd_up", "picadd_over" } },
				{ "delete", new object[] { btnDelete, "button1_bg", "button1_bg_over" } },
				{ "add", new object[] { btnAdd, "button1_bg", "button1_bg_over" } },
				{ "print", new object[] { btnPrint, "button1_bg", "button1_bg_over" } },
				{ "cancel", new object[] { btnCancel, "button1_bg", "button1_bg_over" } }
			};
			foreach (string name in buttonImages.Keys)
			{
				// Every button starts out in its normal picture.
				SetButtonImage(name + "_out");
			}
			pictureBox1.Image = (Image)resourceManager.GetObject("copy_pic");
			btnPrint.Image = (Image)resourceManager.GetObject("print_ico");
		}

		/// <summary>
		/// name is "<button>_in" on mouse enter and "<button>_out" on leave; a disabled minus button shows picminus_none.
		/// </summary>
		private void SetButtonImage(string name)
		{
			// The key is the text before the last '_', so "defaultprinter_in" gives
			// "defaultprinter". The name must be a key plus a suffix, and no key contains '_'.
			object[] entry = (object[])buttonImages[name.Substring(0, name.LastIndexOf('_'))];
			Button button = (Button)entry[0];
			// "_in" takes the hover picture at index 2; any other suffix takes the normal picture
			// at index 1.
			string picture = (string)entry[name.EndsWith("_in") ? 2 : 1];
			// Any disabled button, not only minus, gets picminus_none.
			button.BackgroundImage = (Image)resourceManager.GetObject(button.Enabled ? picture : "picminus_none");
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (new frmAddPrintFormat().ShowDialog(this) == DialogResult.OK)
			{
				// On OK the dialog has already added the row; Cancel leaves the table unchanged.
				SaveFormats();
			}
		}

		/// <summary>
		/// Writes dsPrintFormat back to PrintFormat.xml and rebuilds the format list.
		/// </summary>
		public void SaveFormats()
		{
			dsPrintFormat.WriteXml(_AppPath + "\\PrintFormat.xml");
			// Rebinding clears the ticked format and rebuilds every row, with the default rows
			// ticked by their own BindData.
			BindFormatList(dsPrintFormat);
		}

		/// <summary>
		/// Lets a format row reach its siblings to untick them.
		/// </summary>
		public Control.ControlCollection FormatItems
		{
			get
			{
				return formatPanel.Controls;
			}
		}

		private void BindFormatList(DataSet ds)
		{
			// The chosen format is cleared before the rows are rebuilt.
			CheckedValue = "";
			printWidth = 0;
			printHeight = 0;
			formatPanel.Controls.Clear();
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				formatPanel.Controls.Add(new ucPrintFormatItem(row, this));
			}
			UpdateImages();
		}

		/// <summary>
		/// Selects the printer of that name ("" = the system default), shows it and hands its paper size, in inches, to the tiles.
		/// </summary>
		private void SelectPrinter(string name)
		{
			// A new PrinterSettings carries the system default printer's name.
			printDocument.PrinterSettings.PrinterName = name == "" ? new PrinterSettings().PrinterName : name;
			printerName = printDocument.PrinterSettings.PrinterName;
			lblPrinter.Text = printerName;
			foreach (ToolStripMenuItem item in printerMenu.Items)
			{
				item.Checked = item.Text == printerName;
			}
			// Takes the printer's default page settings, which replaces whatever an earlier
			// settings dialog had set.
			printDocument.DefaultPageSettings = printDocument.PrinterSettings.DefaultPageSettings;
			PaperSize paper = printDocument.DefaultPageSettings.PaperSize;
			// PaperSize is in hundredths of an inch; Letter's 850x1100 becomes 8.5x11.
			PrintablePageWidth = paper.Width / 100f;
			PrintablePageHeight = paper.Height / 100f;
			UpdateImages();
		}

		private void LoadImages(ArrayList files)
		{
			foreach (string file in files)
			{
				// The current format and paper sizes go in at construction, and the index is the
				// tile's position.
				imagePanel.Controls.Add(new ImageViewListItem(file, printWidth, printHeight, imagePanel.Controls.Count, PrintablePageWidth, PrintablePageHeight));
			}
			// Applies the current radio choice to the new tiles.
			radioButton_CheckedChanged(null, null);
		}

		/// <summary>
		/// Cut or Resize, for every tile at once.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			foreach (ImageViewListItem item in imagePanel.Controls)
			{
				item.IsCut = rbCut.Checked;
				item.IsResize = rbResize.Checked;
			}
		}

		private void chkAll_CheckedChanged(object sender, EventArgs e)
		{
			foreach (ImageViewListItem item in imagePanel.Controls)
			{
				item.ImageChecked = chkAll.Checked;
			}
		}

		/// <summary>
		/// Takes the ticked tiles out of the list, and their files out of imageFiles, so they are not printed.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			// Works on a copy of the collection, so that removing tiles does not disturb the loop.
			foreach (ImageViewListItem item in new ArrayList(imagePanel.Controls))
			{
				if (item.ImageChecked)
				{
					imagePanel.Controls.Remove(item);
					// The file is also removed from the caller's list, which is shared with this
					// form.
					imageFiles.Remove(item._imagepath);
					item.Dispose();
				}
			}
		}

		/// <summary>
		/// Hands the print and paper sizes to every tile and redraws it.
		/// </summary>
		public void UpdateImages()
		{
			// The tile setters do not repaint, so every tile is invalidated after its sizes
			// change.
			foreach (ImageViewListItem item in imagePanel.Controls)
			{
				item.PrintWidth = printWidth;
				item.PrintHeight = printHeight;
				item.PaperWidth = PrintablePageWidth;
				item.PaperHeight = PrintablePageHeight;
				item.Invalidate();
			}
		}
	}
}
