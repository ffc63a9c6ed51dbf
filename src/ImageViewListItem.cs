/*
 * Shows one picture file as a tile: a to-scale sheet of paper with the picture on it, a tick box,
 * and Cut and Resize buttons. The constructor loads the picture, keeping the full bitmap for
 * printing and a thumbnail sized to the tile's paper for the screen. GetImageRectangle places the
 * paper on the tile, and DrawPicture lays the picture into the print area; OnPaint and the owning
 * form's page printing both go through DrawPicture. The owner pushes paper and print sizes in
 * through the setters, and setting a mode refreshes the button pictures and repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using element.controls;

namespace dalnoza.print
{
	/// <summary>
	/// Summary description for ImageViewListItem.
	/// </summary>
	public partial class ImageViewListItem : UserControl
	{
		public bool ImageChecked
		{
			get
			{
				return checkBox1.Checked;
			}
			set
			{
				checkBox1.Checked = value;
			}
		}

		/// <summary>
		/// Write-only. DrawPicture reads _isCut to choose between covering the area and fitting
		/// inside it, so setting this repaints the tile.
		/// </summary>
		public bool IsCut
		{
			set
			{
				_isCut = value;
				SetupControls();
				Invalidate();
			}
		}

		/// <summary>
		/// Only the button picture depends on this flag. DrawPicture fits the picture whenever
		/// _isCut is false, whatever this value is.
		/// </summary>
		public bool IsResize
		{
			set
			{
				_isResize = value;
				SetupControls();
				Invalidate();
			}
		}

		/// <summary>
		/// In inches; 0 means no format is ticked and the whole paper is the print area. These
		/// setters do not repaint, so the owner calls Invalidate after setting them.
		/// </summary>
		public float PrintWidth
		{
			set
			{
				_printWidth = value;
			}
		}

		public float PrintHeight
		{
			set
			{
				_printHeight = value;
			}
		}

		public float PaperWidth
		{
			set
			{
				_paperWidth = value;
			}
		}

		public float PaperHeight
		{
			set
			{
				_paperHeight = value;
			}
		}

		public string ID
		{
			set
			{
				_id = value;
			}
		}

		/// <summary>
		/// GetThumbnailImage requires a callback delegate, and this one is passed to it.
		/// </summary>
		public bool ThumbnailCallback()
		{
			return false;
		}

		private bool _isCut = false;

		private bool _isResize = false;

		private ResourceManager resourceManager;

		private string _id;

		/// <summary>
		/// Public so the form can take this tile's file out of its list when the tile is deleted.
		/// </summary>
		public string _imagepath;

		private float _paperWidth;

		private float _paperHeight;

		private float _printWidth;

		private float _printHeight;

		private Panel panel1;

		private CheckBox checkBox1;

		private IContainer components = null;

		public Button btnResize;

		public Button btnCut;

		private Image _image;

		private Image _thumbnail;

		public ImageViewListItem(string imagePath, float printWidth, float printHeight, int index, float paperWidth, float paperHeight)
		{
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			BackColor = Color.FromArgb(209, 215, 226);
			DoubleBuffered = true;
			UpdateStyles();
			resourceManager = new ResourceManager("dalnoza.print.printrsc", Assembly.GetExecutingAssembly());
			InitializeComponent();
			_imagepath = imagePath;
			Bitmap bitmap;
			// A .psd file goes through the thumbnail call at 200x200 with its ratio kept; any
			// other file is loaded as a Bitmap.
			if (imagePath.EndsWith(".psd", StringComparison.OrdinalIgnoreCase))
			{
				bitmap = new Bitmap(MemoryDataBase.CThumbByMatic.GFLThumbImage(CReViewFile.ImageClass.Nativer, imagePath, 200, 200, keepRatio: true));
			}
			else
			{
				bitmap = new Bitmap(imagePath);
			}
			SetupControls();
			_paperWidth = paperWidth;
			_paperHeight = paperHeight;
			_printHeight = printHeight;
			_printWidth = printWidth;
			int width = bitmap.Width;
			int height = bitmap.Height;
			// The four sizes must be set first, because the rectangle is scaled by the paper size.
			// For example, a tile 200 wide with panel1.Top at 150 gives a 184x134 space; Letter
			// paper (8.5x11) gives a scale of min(21.6, 12.2), so the paper is about 104x134.
			Rectangle rectangle = GetImageRectangle();
			// The thumbnail is only ever shrunk. For example, a 1000x500 bitmap placed into
			// 104x134 gets scale min(0.104, 0.268), which makes it 104x52.
			if (width > rectangle.Width || height > rectangle.Height)
			{
				float scale = Math.Min((float)rectangle.Width / width, (float)rectangle.Height / height);
				width = (int)(scale * width);
				height = (int)(scale * height);
			}
			_image = bitmap;
			// The thumbnail's size is fixed here, and later paper changes only rescale it when it
			// is drawn.
			_thumbnail = bitmap.GetThumbnailImage(width, height, ThumbnailCallback, IntPtr.Zero);
		}

		public ImageViewListItem()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows on the Cut and Resize buttons which of the two is on.
		/// </summary>
		private void SetupControls()
		{
			btnCut.BackgroundImage = (Image)resourceManager.GetObject(_isCut ? "cut_press" : "cut_up");
			btnResize.BackgroundImage = (Image)resourceManager.GetObject(_isResize ? "suoxiao_press" : "suoxiao_up");
		}

		private void btnCut_Click(object sender, EventArgs e)
		{
			IsCut = true;
			IsResize = false;
		}

		private void btnResize_Click(object sender, EventArgs e)
		{
			IsCut = false;
			IsResize = true;
		}

		private void btnCut_MouseEnter(object sender, EventArgs e)
		{
			if (!_isCut)
			{
				btnCut.BackgroundImage = (Image)resourceManager.GetObject("cut_over");
			}
		}

		private void btnResize_MouseEnter(object sender, EventArgs e)
		{
			if (!_isResize)
			{
				btnResize.BackgroundImage = (Image)resourceManager.GetObject("suoxiao_over");
			}
		}

		private void button_MouseLeave(object sender, EventArgs e)
		{
			SetupControls();
		}

		/// <summary>
		/// The paper's place on the tile: the paper fitted into the space above panel1, centred.
		/// </summary>
		private Rectangle GetImageRectangle()
		{
			// The margin is 8 pixels on every side, and the space stops above panel1.
			Rectangle space = new Rectangle(8, 8, Width - 16, panel1.Top - 16);
			float scale = Math.Min(space.Width / _paperWidth, space.Height / _paperHeight);
			return Rectangle.Round(Centre(space, _paperWidth * scale, _paperHeight * scale));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle paper = GetImageRectangle();
			e.Graphics.FillRectangle(Brushes.White, paper);
			RectangleF area = DrawPicture(e.Graphics, paper, false);
			e.Graphics.DrawRectangle(Pens.Red, area.X, area.Y, area.Width, area.Height);
		}

		/// <summary>
		/// Draws the picture on paper, in the tile or on the printed page: the print area (the whole
		/// paper when no format is ticked) is centred on the paper; cut scales the picture to cover
		/// the area and crops the overflow evenly, resize scales it to fit inside, centred.
		/// The printed page (print) takes the full picture, the tile its thumbnail. Returns the print area.
		/// </summary>
		public RectangleF DrawPicture(Graphics g, RectangleF paper, bool print)
		{
			Image image = print ? _image : _thumbnail;
			RectangleF area = paper;
			if (_printWidth > 0 && _printHeight > 0)
			{
				// The number of target units per paper inch. On a 104-pixel-wide Letter tile this
				// is about 12.2, so a 4x6 format becomes about 49x73, centred.
				float inch = paper.Width / _paperWidth;
				area = Centre(paper, _printWidth * inch, _printHeight * inch);
			}
			float widthScale = area.Width / image.Width;
			float heightScale = area.Height / image.Height;
			// For an area of 100x150 and an image of 200x100, the two scales are 0.5 and 1.5. Cut
			// takes 1.5, giving 300x150 with the sides cropped; otherwise it takes 0.5, giving
			// 100x50.
			float scale = _isCut ? Math.Max(widthScale, heightScale) : Math.Min(widthScale, heightScale);
			// The clip cuts off the overflow of a cut picture. ResetClip restores the graphics
			// state for the frame drawn after this.
			g.SetClip(area);
			g.DrawImage(image, Centre(area, image.Width * scale, image.Height * scale));
			g.ResetClip();
			return area;
		}

		private static RectangleF Centre(RectangleF space, float width, float height)
		{
			// When the size is larger than the space the offsets go negative, so a cut picture
			// loses the same amount on both sides.
			return new RectangleF(space.X + (space.Width - width) / 2, space.Y + (space.Height - height) / 2, width, height);
		}
	}
}
