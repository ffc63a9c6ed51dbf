using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace dalnoza.print
{
	/// <summary>
	/// Summary description for ucPrintFormatItem.
	/// </summary>
	public partial class ucPrintFormatItem : UserControl
	{
		private CheckBox checkBox1;

		private LinkLabel linkLabel1;

		private string _value;

		private string _deleteValue;

		private string _ifDefault;

		private float _printWidth;

		private float _printHeight;

		private Form ownerForm;

		private IContainer components = null;

		public string Value
		{
			set
			{
				_value = value;
			}
		}

		public string DeleteValue
		{
			set
			{
				_deleteValue = value;
			}
		}

		public string IfDefault
		{
			set
			{
				_ifDefault = value;
			}
		}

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

		/// <summary>
		/// One row of the format list, built from a PrintFormat row. The owner is stored before
		/// BindData, so binding, including the delete link, can refer to the owning form.
		/// </summary>
		public ucPrintFormatItem(DataRow row, Form owner)
		{
			InitializeComponent();
			ownerForm = owner;
			BindData(row);
		}

		/// <summary>
		/// Fills the properties from a PrintFormat row and shows the format in the check box, ticked when it is the default.
		/// </summary>
		private void BindData(DataRow row)
		{
			Value = row["name"].ToString();
			DeleteValue = row["id"].ToString();
			IfDefault = row["ifdefault"].ToString();
			PrintWidth = Convert.ToSingle(row["width"], CultureInfo.InvariantCulture);
			PrintHeight = Convert.ToSingle(row["height"], CultureInfo.InvariantCulture);
			checkBox1.Text = _value;
			checkBox1.Checked = _ifDefault == "1";
		}

		/// <summary>
		/// Ticking a row unticks the others and hands its size to the owner; unticking the ticked row leaves none.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			frmPrintImage owner = (frmPrintImage)ownerForm;
			if (checkBox1.Checked)
			{
				owner.CheckedValue = _value;
				owner.printWidth = _printWidth;
				owner.printHeight = _printHeight;
				foreach (ucPrintFormatItem item in owner.FormatItems)
				{
					item.checkBox1.Checked = item == this;
				}
			}
			else if (owner.CheckedValue == _value)
			{
				owner.CheckedValue = "";
				owner.printWidth = 0;
				owner.printHeight = 0;
			}
			owner.UpdateImages();
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			frmPrintImage owner = (frmPrintImage)ownerForm;
			DataTable table = owner.dsPrintFormat.Tables[0];
			foreach (DataRow row in table.Rows)
			{
				if (row["id"].ToString() == _deleteValue)
				{
					table.Rows.Remove(row);
					break;
				}
			}
			owner.SaveFormats();
		}
	}
}
