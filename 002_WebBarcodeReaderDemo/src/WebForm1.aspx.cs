/*
 * Handles an image upload: when a request carries a non-empty file, the page decodes it into a
 * GDI+ bitmap and scans it for PDF417, MicroPDF417, DataMatrix and EAN8 barcodes in four
 * directions. It then writes a plain-text report into TextBox1. The constructor wires Page_Init,
 * which runs the designer InitializeComponent, and Page_Load, which does all the work. The report
 * starts with the read time and the barcode count. Each barcode then gets a block: OneD barcodes
 * show a single value, and the others list value items by type before confidence, threshold and
 * region. If the image can't be read, the report is replaced by a one-line message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebBarcodeReaderDemo
{
	/// <summary>
	/// Summary description for WebForm1.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
        /// <summary>
        /// Both Page_Load paths write their output through this property.
        /// </summary>
        protected virtual System.Web.UI.WebControls.TextBox TextBox1 {
            get {
                return _TextBox1;
            }
            // Synchronized on an instance setter takes a lock on the page object for the length of
            // the assignment.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _TextBox1 = value;
            }
        }
        [System.Runtime.CompilerServices.AccessedThroughPropertyAttribute("TextBox1")]
        private System.Web.UI.WebControls.TextBox _TextBox1;

		private object designerPlaceholderDeclaration;

		/// <summary>
		/// Init is raised before Load, so InitializeComponent has run before Page_Load reads the
		/// upload.
		/// </summary>
		public WebForm1()
		{
			this.Load += new System.EventHandler(this.Page_Load);
			this.Init += new System.EventHandler(this.Page_Init);
		}
	
		#region Web Form Designer generated code
		private void Page_Init(object sender, System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{    
		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// With no file posted, such as on the first GET, the page renders with the text box as
			// it is. Only Request.Files[0] is ever used, so a second uploaded file is ignored.
			if (Request.Files.Count == 0)
				return;
			// if file is zero length
			if (Request.Files[0].ContentLength <= 0)
				return; 

			// initialize the barcode reader
			Vintasoft.Barcode.BarcodeReader reader = new Vintasoft.Barcode.BarcodeReader();

			// specify barcode types, which will be scanned
			reader.Settings.ScanBarcodeTypes = Vintasoft.Barcode.BarcodeType.PDF417 |
											   Vintasoft.Barcode.BarcodeType.MicroPDF417 |
											   Vintasoft.Barcode.BarcodeType.DataMatrix |
											   Vintasoft.Barcode.BarcodeType.EAN8;

			// specify the barcode localization direction
			reader.Settings.ScanDirection = Vintasoft.Barcode.ScanDirection.LeftRight | Vintasoft.Barcode.ScanDirection.RightLeft |
											Vintasoft.Barcode.ScanDirection.TopBottom | Vintasoft.Barcode.ScanDirection.BottomTop;


			// GDI+ throws ArgumentException when the uploaded stream is not an image format it can
			// read: in the Bitmap constructor, or under Mono at the first use of the bitmap. The
			// text box then says so.
			Vintasoft.Barcode.IBarcodeInfo[] barcodes;
			// The try covers both the bitmap constructor and ReadBarcodes, so either one failing
			// on a bad stream is caught.
			try
			{
				// read barcodes; the bitmap is disposed once read
				using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(Request.Files[0].InputStream))
					barcodes = reader.ReadBarcodes(bitmap);
			}
			catch (ArgumentException)
			{
				// GetFileName keeps only the part after the last directory separator, so a
				// client-sent name like "C:\scans\a.png" is shown as "a.png".
				TextBox1.Text = string.Format("Image '{0}' has unsupported format.", System.IO.Path.GetFileName(Request.Files[0].FileName));
				return;
			}

			// show information about barcodes
            // The read time is shown to three decimals, so 0.04217 seconds prints as "0.042".
            var sb = new System.Text.StringBuilder("Barcodes read time: " + reader.RecognizeTime.TotalSeconds.ToString("0.000") + " seconds." + Environment.NewLine);
            // An image with no barcodes still reports the read time, followed by this single line.
            if (barcodes.Length == 0)
            {
                sb.Append("Barcodes are not detected." + Environment.NewLine);
            }
            else
            {
                sb.Append("Codes detected[" + barcodes.Length + "]:" + Environment.NewLine + Environment.NewLine);
                // The index i printed in each "[i:Type]" header is the barcode's position in the
                // array the reader returned.
                for (int i = 0; i < barcodes.Length; i++)
                {
                    // Barcodes whose info class is OneD print a single Value. All others go
                    // through the per-type value item listing below.
                    if (barcodes[i].BarcodeInfoClass == Vintasoft.Barcode.BarcodeInfoClass.OneD)
                    {
                        sb.Append(string.Format("[{0}:{1}]", i, barcodes[i].BarcodeType) + Environment.NewLine);
                        sb.Append(string.Format("Value: {0}", barcodes[i].Value) + Environment.NewLine);
                        sb.Append(string.Format("Confidence: {0}%", Math.Round(barcodes[i].Confidence)) + Environment.NewLine);
                        sb.Append(string.Format("Threshold: {0}", barcodes[i].Threshold) + Environment.NewLine);
                        sb.Append(string.Format("Region: {0}", barcodes[i].Region) + Environment.NewLine);
                        sb.Append(Environment.NewLine);
                    }
                    else
                    {
                        sb.Append(string.Format("[{0}:{1}]", i, barcodes[i].BarcodeType) + Environment.NewLine);
                        sb.Append("Value items:" + Environment.NewLine);
                        // Only PDF417, MicroPDF417 and DataMatrix have cases, so any other
                        // non-OneD type gets its header and "Value items:" with nothing listed,
                        // and then the shared lines after the switch.
                        switch (barcodes[i].BarcodeType)
                        {
                            case Vintasoft.Barcode.BarcodeType.PDF417:
                            case Vintasoft.Barcode.BarcodeType.MicroPDF417:
                                Vintasoft.Barcode.BarcodeInfo.PDF417Info pdf417Info = (Vintasoft.Barcode.BarcodeInfo.PDF417Info)barcodes[i];

                                for (int j = 0; j < pdf417Info.ValueItems.Length; j++)
                                {
                                    Vintasoft.Barcode.BarcodeInfo.IPDF417ValueItem pdf417ValueItem = pdf417Info.ValueItems[j];
                                    // Value items whose mode is not Text, Numeric or Byte fall
                                    // through the switch and print no line, though j still
                                    // advances, so the numbering can have gaps.
                                    switch (pdf417ValueItem.DecodingMode)
                                    {
                                        case Vintasoft.Barcode.BarcodeInfo.PDF417DecodingMode.Text:
                                        case Vintasoft.Barcode.BarcodeInfo.PDF417DecodingMode.Numeric:
                                            // The item itself is formatted through its ToString,
                                            // as in "[0:Text] ...".
                                            sb.Append(string.Format("[{0}:{1}] {2}", j, pdf417ValueItem.DecodingMode, pdf417ValueItem) + Environment.NewLine);
                                            break;
                                        case Vintasoft.Barcode.BarcodeInfo.PDF417DecodingMode.Byte:
                                            string bytesStr = "";
                                            // The cast is based on DecodingMode being Byte.
                                            Vintasoft.Barcode.BarcodeInfo.PDF417ByteValueItem pdf417ByteValueItem = (Vintasoft.Barcode.BarcodeInfo.PDF417ByteValueItem)pdf417ValueItem;
                                            for (int k = 0; k < pdf417ByteValueItem.Value.Length; k++)
                                            {
                                                // Each byte becomes two uppercase hex digits and a
                                                // trailing space, so 10 gives "0x0A ", and the bytes
                                                // 65 and 10 give "0x41 0x0A ".
                                                bytesStr += string.Format("0x{0} ", pdf417ByteValueItem.Value[k].ToString("X2"));
                                            }

                                            // The trailing space from the loop stays inside the
                                            // brackets, giving a line such as "[2:Byte] ... [0x41
                                            // 0x0A ]".
                                            sb.Append(string.Format("[{0}:{1}] {2} [{3}]", j, pdf417ValueItem.DecodingMode, pdf417ValueItem, bytesStr) + Environment.NewLine);
                                            break;
                                    }
                                }
                                break;
                            case Vintasoft.Barcode.BarcodeType.DataMatrix:
                                Vintasoft.Barcode.BarcodeInfo.DataMatrixInfo dataMatrixInfo = (Vintasoft.Barcode.BarcodeInfo.DataMatrixInfo)barcodes[i];

                                // The region is printed here on its own line and again by the
                                // shared Region line after the switch.
                                sb.Append("[DataMatrix " + dataMatrixInfo.Symbol + "]" + Environment.NewLine + dataMatrixInfo.Region +
                                                   Environment.NewLine);
                                // An empty or null Value skips the VALUE block entirely.
                                if (!string.IsNullOrEmpty(dataMatrixInfo.Value))
                                {
                                    // Each NUL character shows as "_". {0} is a newline, so the
                                    // value is framed by blank lines.
                                    sb.Append(string.Format("VALUE: {0}{0}{1}{0}{0}", Environment.NewLine, dataMatrixInfo.Value.Replace("\0", "_")));
                                }
                                // ValueItems is checked for null before its Length is read.
                                if (dataMatrixInfo.ValueItems != null)
                                {
                                    for (int j = 0; j < dataMatrixInfo.ValueItems.Length; j++)
                                    {
                                        sb.Append(string.Format("[{0}] {1}" + Environment.NewLine,
                                            dataMatrixInfo.ValueItems[j].DecodingMode, dataMatrixInfo.ValueItems[j]));
                                    }
                                }
                                break;
                        }
                        // Math.Round with no mode rounds halves to the even neighbour, so 87.5
                        // shows as 88% and 92.5 as 92%.
                        sb.Append(string.Format("Confidence: {0}%", Math.Round(barcodes[i].Confidence)) + Environment.NewLine);
                        sb.Append(string.Format("Threshold: {0}", barcodes[i].Threshold) + Environment.NewLine);
                        sb.Append(string.Format("Region: {0}", barcodes[i].Region) + Environment.NewLine);
                        sb.Append(Environment.NewLine);
                    }
                }
            }
			// The whole report replaces the text box content in one assignment, so nothing from an
			// earlier upload remains.
			TextBox1.Text = sb.ToString();
		}
	}
}
