using System;
using System.ComponentModel;
using System.Windows.Forms;
using dalnoza.form;

namespace dalnoza.print
{
	/// <summary>
	/// Summary description for frmAddPrintFormat.
	/// </summary>
	public partial class frmAddPrintFormat : Form
	{
		private Button button1;

		private Button button2;

		private GroupBox groupBox1;

		private TextBox textBox1;

		private Label label1;

		private Label label2;

		private TextBox textBox2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private IContainer components = null;

		/// <summary>
		/// Dialog for entering a new print format. This constructor only builds the controls.
		/// </summary>
		public frmAddPrintFormat()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Cancel closes the dialog without saving anything.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
