/*
 * Drives the real print window with xUnit, which builds a new instance for each test: the
 * constructor makes a temp folder with a copy of PrintFormat.xml and three generated pictures and
 * opens frmPrintImage on them, and Dispose removes both. Private fields and handlers are reached
 * by reflection through Field and Call, so renaming a control or handler breaks these tests only
 * when they run. Tests run one at a time because AddFormat's timer answers whatever form is
 * topmost in the shared Application.OpenForms.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using dalnoza.print;
using ImageMagick;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ePhotoPrinter.Tests
{
	/// <summary>
	/// The print window as the program builds it, on a folder of its own holding PrintFormat.xml and
	/// the pictures the test makes.
	/// </summary>
	public class PrintWindow : IDisposable
	{
		/// <summary>
		/// A random name under the temp path, so edits one test makes to PrintFormat.xml cannot
		/// reach another.
		/// </summary>
		protected string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		protected frmPrintImage window;

		/// <summary>
		/// The window is given this same list object, so a test can see which paths the window
		/// removed from it.
		/// </summary>
		protected ArrayList files = new ArrayList();

		public PrintWindow()
		{
			// Magick.NET's native library must be loaded the stand-in's way before the test itself uses it.
			RuntimeHelpers.RunClassConstructor(typeof(element.controls.MemoryDataBase.CThumbByMatic).TypeHandle);
			Directory.CreateDirectory(folder);
			// Read from the working directory, so the file must sit beside the test binaries; the
			// tests expect three formats, with "4 x 6" second and ticked at start and "8 x 10"
			// third.
			File.Copy("PrintFormat.xml", Path.Combine(folder, "PrintFormat.xml"));
			// Both pictures are solid blue, red channel 0, so Covered can tell picture from white
			// paper by red alone.
			files.Add(Picture("wide.jpg", 600, 300, ImageFormat.Jpeg));
			files.Add(Picture("tall.png", 300, 500, ImageFormat.Png));
			string psd = Path.Combine(folder, "layers.psd");
			// A solid orange .psd; its tile's thumbnail centre must come out exactly orange.
			using (MagickImage image = new MagickImage(MagickColors.Orange, 400, 400))
			{
				image.Write(psd, MagickFormat.Psd);
			}
			files.Add(psd);
			window = new frmPrintImage(folder, files);
			// Shown so the window is in Application.OpenForms, which AddFormat's timer compares
			// against.
			window.Show();
		}

		public void Dispose()
		{
			window.Dispose();
			// Recursive, since the folder holds the pictures and the rewritten xml; the window is
			// disposed first so its tiles have disposed their images.
			Directory.Delete(folder, true);
		}

		protected string Picture(string name, int width, int height, ImageFormat format)
		{
			string path = Path.Combine(folder, name);
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.Blue);
				}
				bitmap.Save(path, format);
			}
			return path;
		}

		protected static T Field<T>(object owner, string name)
		{
			// A wrong name makes GetField return null, so the test fails with a
			// NullReferenceException rather than an assertion.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		protected static void Call(object owner, string name, params object[] args)
		{
			// Only non-public instance methods are found; args must match the handler's
			// parameters, such as (sender, e).
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
		}

		protected Control.ControlCollection Tiles
		{
			get { return Field<FlowLayoutPanel>(window, "imagePanel").Controls; }
		}

		protected Control.ControlCollection Formats
		{
			get { return Field<FlowLayoutPanel>(window, "formatPanel").Controls; }
		}

		[Fact]
		public void StartShowsATilePerPictureAndARowPerFormatWithTheDefaultTicked()
		{
			Assert.Equal(3, Tiles.Count);
			Assert.Equal(3, Formats.Count);
			Assert.Equal("4 x 6", Field<CheckBox>(Formats[1], "checkBox1").Text);
			Assert.True(Field<CheckBox>(Formats[1], "checkBox1").Checked);
			Assert.False(Field<CheckBox>(Formats[0], "checkBox1").Checked || Field<CheckBox>(Formats[2], "checkBox1").Checked);
			// Index 2 is the .psd, the third file added.
			Bitmap psd = (Bitmap)Field<Image>(Tiles[2], "_thumbnail");
			Assert.Equal(Color.Orange.ToArgb(), psd.GetPixel(psd.Width / 2, psd.Height / 2).ToArgb());
			Assert.Equal(new PrinterSettings().PrinterName, Field<Label>(window, "lblPrinter").Text);
			Assert.Equal("1", Field<Label>(window, "lblCopies").Text);
			Assert.False(Field<Button>(window, "btnMinus").Enabled);
		}

		[Fact]
		public void TickingAFormatSetsTheSizesAndUnticksTheOthers()
		{
			// Setting Checked raises CheckedChanged as a click would, so the window takes the new
			// size.
			Field<CheckBox>(Formats[2], "checkBox1").Checked = true;
			Assert.Equal("8 x 10", window.CheckedValue);
			Assert.Equal(new[] { 8f, 10f }, new[] { window.printWidth, window.printHeight });
			Assert.Equal(10f, Field<float>(Tiles[0], "_printHeight"));
			Assert.False(Field<CheckBox>(Formats[1], "checkBox1").Checked);
			Field<CheckBox>(Formats[2], "checkBox1").Checked = false;
			// With no format ticked both dimensions read back as 0.
			Assert.Equal(new[] { 0f, 0f }, new[] { window.printWidth, window.printHeight });
		}

		/// <summary>
		/// Presses Add and answers the dialog: fills it in and presses OK, then closes the message it may
		/// show and cancels the dialog if it is still open.
		/// </summary>
		protected void AddFormat(string width, string height)
		{
			// The Add dialog is modal, so PerformClick blocks; a WinForms timer still ticks in the
			// dialog's message loop and does the answering.
			Timer timer = new Timer { Interval = 300 };
			bool filled = false;
			timer.Tick += delegate
			{
				// The last open form is the newest: the Add dialog or a message shown over it.
				Form top = Application.OpenForms[Application.OpenForms.Count - 1];
				// filled stops a second fill when the dialog stays open after OK, as with an empty
				// field; a later tick then closes it.
				if (top is frmAddPrintFormat && !filled)
				{
					filled = true;
					Field<TextBox>(top, "txtWidth").Text = width;
					Field<TextBox>(top, "txtHeight").Text = height;
					// Posted, so the click runs after this tick returns rather than inside it.
					top.BeginInvoke((MethodInvoker)Field<Button>(top, "btnOK").PerformClick);
				}
				else if (top != window)
				{
					top.Close();
				}
			};
			timer.Start();
			Field<Button>(window, "btnAdd").PerformClick();
			// Reached only once the dialog has closed.
			timer.Stop();
		}

		[Fact]
		public void AddingAFormatWritesItToTheFile()
		{
			AddFormat("5", "7");
			Assert.Equal(4, Formats.Count);
			Assert.Contains("<name>5 x 7</name>", File.ReadAllText(Path.Combine(folder, "PrintFormat.xml")));
		}

		[Fact]
		public void AFormatWithAnEmptyFieldIsNotSaved()
		{
			// An empty width must leave three rows and no height ending in 7 in the file.
			AddFormat("", "7");
			Assert.Equal(3, Formats.Count);
			Assert.DoesNotContain("7</height>", File.ReadAllText(Path.Combine(folder, "PrintFormat.xml")));
		}

		[Fact]
		public void DeletingAFormatTakesItOutOfTheFile()
		{
			// The Delete link handler is called with null sender and args, so it must not use
			// them.
			Call(Formats[2], "linkLabel1_LinkClicked", null, null);
			Assert.Equal(2, Formats.Count);
			Assert.DoesNotContain("8 x 10", File.ReadAllText(Path.Combine(folder, "PrintFormat.xml")));
		}

		/// <summary>
		/// The wide picture's tile in the tall 4 x 6 print area, drawn on a blank paper: whether the
		/// print area's top and its centre show the (blue) picture.
		/// </summary>
		protected bool[] Covered(ImageViewListItem tile)
		{
			// DrawPicture returns the print area it drew into on this 850 x 1100 page.
			using (Bitmap paper = new Bitmap(850, 1100))
			{
				RectangleF area;
				using (Graphics g = Graphics.FromImage(paper))
				{
					g.Clear(Color.White);
					area = tile.DrawPicture(g, new RectangleF(0, 0, 850, 1100), false);
				}
				int x = (int)(area.X + area.Width / 2);
				// Samples the area's centre column at 1/20 of its height and at its middle; red
				// under 50 means blue picture, white paper has 255. With Resize the 600 x 300
				// picture fits the 4 x 6 area by width, so it fills 2 of 6 units in the middle and
				// leaves white bands of 2 above and below, putting the top sample at 0.3 inside a
				// band.
				return new[] { paper.GetPixel(x, (int)(area.Y + area.Height / 20)).R < 50, paper.GetPixel(x, (int)(area.Y + area.Height / 2)).R < 50 };
			}
		}

		[Fact]
		public void CutCoversThePrintAreaAndResizeLeavesBands()
		{
			ImageViewListItem tile = (ImageViewListItem)Tiles[0];
			Assert.Equal(new[] { true, true }, Covered(tile));
			tile.btnResize.PerformClick();
			Assert.Equal(new[] { false, true }, Covered(tile));
			tile.btnCut.PerformClick();
			Assert.Equal(new[] { true, true }, Covered(tile));
		}

		[Fact]
		public void TheRadioButtonsSetEveryTile()
		{
			// Checking rbResize unchecks rbCut in the same group box, and rbCut's CheckedChanged
			// handler sets every tile.
			Field<RadioButton>(window, "rbResize").Checked = true;
			foreach (Control tile in Tiles)
			{
				Assert.Equal(new[] { false, true }, new[] { Field<bool>(tile, "_isCut"), Field<bool>(tile, "_isResize") });
			}
		}

		[Fact]
		public void DeleteRemovesTheTickedTilesAndTheirFilesOnly()
		{
			// chkAll ticks every tile; unticking the tall one leaves the wide picture and the psd
			// to delete.
			Field<CheckBox>(window, "chkAll").Checked = true;
			((ImageViewListItem)Tiles[1]).ImageChecked = false;
			window.btnDelete.PerformClick();
			Assert.Single(Tiles);
			Assert.Equal(new[] { Path.Combine(folder, "tall.png") }, files.ToArray());
			// A second Delete with nothing ticked removes nothing.
			window.btnDelete.PerformClick();
			Assert.Single(Tiles);
		}

		[Fact]
		public void MinusIsDisabledAtOneCopy()
		{
			Field<Button>(window, "btnPlus").PerformClick();
			Assert.Equal("2", Field<Label>(window, "lblCopies").Text);
			Assert.True(Field<Button>(window, "btnMinus").Enabled);
			Field<Button>(window, "btnMinus").PerformClick();
			Assert.Equal("1", Field<Label>(window, "lblCopies").Text);
			Assert.False(Field<Button>(window, "btnMinus").Enabled);
		}

		[Fact]
		public void PickingAPrinterFromTheMenuSelectsIt()
		{
			ToolStripItemCollection items = Field<ContextMenuStrip>(window, "printerMenu").Items;
			ToolStripMenuItem picked = (ToolStripMenuItem)items[items.Count - 1];
			// Invokes the handler as a click on the last printer entry would; it must set the
			// document's printer, the label and the check mark.
			Call(window, "printerMenu_ItemClicked", null, new ToolStripItemClickedEventArgs(picked));
			Assert.Equal(picked.Text, Field<PrintDocument>(window, "printDocument").PrinterSettings.PrinterName);
			Assert.Equal(picked.Text, Field<Label>(window, "lblPrinter").Text);
			Assert.True(picked.Checked);
		}

		[Fact]
		public void PrintingMakesAPagePerPictureAndCopyAsTheTilesShow()
		{
			((ImageViewListItem)Tiles[1]).ImageChecked = true;
			// Ticking tile 1 and deleting leaves the wide picture and the psd; with copies raised
			// to 2 that gives 2 x 2 = 4 pages, the test expecting pages 0 and 1 from the wide
			// picture and 2 and 3 from the psd.
			window.btnDelete.PerformClick();
			((ImageViewListItem)Tiles[0]).btnResize.PerformClick();
			Field<Button>(window, "btnPlus").PerformClick();
			// Renders pages to images instead of sending them to a printer.
			PreviewPrintController controller = new PreviewPrintController();
			Field<PrintDocument>(window, "printDocument").PrintController = controller;
			Field<Button>(window, "btnPrint").PerformClick();
			PreviewPageInfo[] pages = controller.GetPreviewPageInfo();
			Assert.Equal(4, pages.Length);
			// near the top of the 4 x 6 print area: a band on the resized wide picture, the picture on the cut one
			float top = 0.5f - 0.45f * 6 / window.PrintablePageHeight;
			// top lies 0.45 x 6 = 2.7 above the page middle, 0.3 below the top of a centred 6-tall
			// area, as in Covered; the resized wide picture shows a white band there, the cut
			// square psd shows orange.
			Bitmap resized = (Bitmap)pages[1].Image;
			Bitmap cut = (Bitmap)pages[2].Image;
			Assert.Equal(Color.White.ToArgb(), resized.GetPixel(resized.Width / 2, (int)(resized.Height * top)).ToArgb());
			Assert.Equal(Color.Orange.ToArgb(), cut.GetPixel(cut.Width / 2, (int)(cut.Height * top)).ToArgb());
		}
	}
}
