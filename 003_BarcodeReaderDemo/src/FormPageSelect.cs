using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace BarcodeReaderDemo
{
	/// <summary>
	/// Page selection dialog. For an image with more than one page it asks which page to use, and
	/// that page becomes the image's active frame.
	/// </summary>
	public class FormPageSelect : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelPage;
		private System.Windows.Forms.NumericUpDown pageNumber;
		private System.Windows.Forms.Button buttonOk;

		public FormPageSelect()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelPage = new System.Windows.Forms.Label();
			this.pageNumber = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pageNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// labelPage
			// 
			this.labelPage.Location = new System.Drawing.Point(12, 15);
			this.labelPage.Name = "labelPage";
			this.labelPage.Size = new System.Drawing.Size(120, 20);
			// 
			// pageNumber
			// 
			this.pageNumber.Location = new System.Drawing.Point(138, 12);
			this.pageNumber.Name = "pageNumber";
			this.pageNumber.Size = new System.Drawing.Size(70, 20);
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(214, 10);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(60, 24);
			this.buttonOk.Text = "OK";
			// 
			// FormPageSelect
			// 
			this.AcceptButton = this.buttonOk;
			this.ClientSize = new System.Drawing.Size(286, 46);
			this.Controls.Add(this.labelPage);
			this.Controls.Add(this.pageNumber);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.Name = "FormPageSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select page";
			((System.ComponentModel.ISupportInitialize)(this.pageNumber)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Asks for the page of a multi-page image and makes it the active frame. A one-page image
		/// opens with no dialog.
		/// </summary>
		public void SelectFrame(Image image)
		{
			if (Array.IndexOf(image.FrameDimensionsList, FrameDimension.Page.Guid) < 0)
				return;
			int count = image.GetFrameCount(FrameDimension.Page);
			if (count <= 1)
				return;
			labelPage.Text = string.Format("Page (1 - {0}):", count);
			pageNumber.Minimum = 1;
			pageNumber.Maximum = count;
			pageNumber.Value = 1;
			ShowDialog();
			image.SelectActiveFrame(FrameDimension.Page, (int)pageNumber.Value - 1);
		}
	}
}
