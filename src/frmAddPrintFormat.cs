/*
 * A dialog that asks for a print format's width and height in inches and appends the format as a
 * row to the owner's format table. It does not save anything; the owner writes the file after an
 * OK result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using dalnoza.form;

namespace dalnoza.print
{
	/// <summary>
	/// Summary description for frmAddPrintFormat.
	/// </summary>
	public partial class frmAddPrintFormat : Form
	{
		private Button btnOK;

		private Button btnCancel;

		private GroupBox groupBox1;

		private TextBox txtWidth;

		private Label label1;

		private Label label2;

		private TextBox txtHeight;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private IContainer components = null;

		public frmAddPrintFormat()
		{
			InitializeComponent();
		}

		/// <summary>
		/// OK adds the format to the owner's dsPrintFormat, with the next id and a name made of its size.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			float width;
			float height;
			// Rejects text that is not a number and any size of 0 or less. TryParse reads the text
			// in the current culture.
			if (!float.TryParse(txtWidth.Text, out width) || !float.TryParse(txtHeight.Text, out height) || width <= 0 || height <= 0)
			{
				MessageBox.Show(this, "Enter the width and the height in inches, as numbers above 0.", Text);
				return;
			}
			// The Owner must be a frmPrintImage, which shows this dialog with itself as owner.
			DataTable table = ((frmPrintImage)Owner).dsPrintFormat.Tables[0];
			int id = 0;
			// The new id is the largest id plus one, so an empty table gives 1.
			foreach (DataRow row in table.Rows)
			{
				id = Math.Max(id, int.Parse(row["id"].ToString()));
			}
			DataRow format = table.NewRow();
			format["id"] = (id + 1).ToString();
			format["name"] = width + " x " + height;
			// The sizes are stored in invariant culture, so that ucPrintFormatItem's invariant
			// conversion reads them back. The name uses the current culture.
			format["width"] = width.ToString(CultureInfo.InvariantCulture);
			format["height"] = height.ToString(CultureInfo.InvariantCulture);
			format["ifdefault"] = "0";
			table.Rows.Add(format);
			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
