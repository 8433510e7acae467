/*
 * Drives the Windows Forms barcode demo through its private fields and handlers by reflection, the
 * way a user would. xUnit builds a new FormTests for each test, so every test gets a freshly shown
 * Form1 with the 2D types checked, and Dispose closes it afterwards. Open, Read and Check stand in
 * for the Load button, the Read button and the settings checkboxes, and Answer closes or fills in
 * modal dialogs that these raise. The assertions read back captions, output text, preview pixels
 * and the screen.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BarcodeReaderDemo;
using Vintasoft.Barcode;
using Xunit;
using ZXingFormat = ZXing.BarcodeFormat;

namespace BarcodeReader.Tests
{
	/// <summary>
	/// The Windows Forms demo as Main creates it, shown under a display so that its Load runs.
	/// </summary>
	public sealed class FormTests : IDisposable
	{
		/// <summary>
		/// Created when the test class is built, so each test starts with default settings and no
		/// image.
		/// </summary>
		readonly Form1 _form = new Form1();

		public FormTests()
		{
			_form.Show();
			// Besides the 1D types checked by default, the Settings tab's 2D types.
			Check("barcodeQR", true);
			Check("barcodeDataMatrix", true);
			Check("barcodePDF417", true);
		}

		public void Dispose()
		{
			_form.Dispose();
		}

		/// <summary>
		/// Looks up a private instance field of Form1 by name. A wrong name makes GetField return
		/// null and the call fail, and a wrong T fails the cast.
		/// </summary>
		T Get<T>(string name)
		{
			return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
		}

		string Text(string control)
		{
			return Get<Control>(control).Text;
		}

		/// <summary>
		/// Opens a file the way the Load image button does once its dialog has returned.
		/// </summary>
		void Open(string path)
		{
			// Passing the parameter types selects the OpenImage overload that takes one string.
			// Exceptions thrown inside come out wrapped in TargetInvocationException.
			typeof(Form1).GetMethod("OpenImage", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null).Invoke(_form, new object[] { path });
		}

		void Read()
		{
			Get<Button>("readBarcodesButton").PerformClick();
		}

		void Check(string checkBox, bool value)
		{
			// Setting Checked raises the checkbox's CheckedChanged handlers, as a click would when
			// the value changes.
			Get<CheckBox>(checkBox).Checked = value;
		}

		/// <summary>
		/// Answers the next dialog that opens over the form.
		/// </summary>
		static void Answer(Action<Form> answer)
		{
			// A Windows Forms timer ticks on the UI thread while a message loop runs, including a
			// modal dialog's own loop. So Answer must be called before the action that opens the
			// dialog, which blocks until it closes. The check repeats every 100 ms, and stopping
			// the timer first makes the answer run only once.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms)
					if (!(form is Form1) && form.Visible)
					{
						timer.Stop();
						answer(form);
						return;
					}
			};
			timer.Start();
		}

		[Fact]
		public void WindowOpensWithTheReaderDefaults()
		{
			// A fresh reader's settings are the reference, so the test follows the library's
			// defaults rather than fixed numbers.
			ReaderSettings defaults = new Vintasoft.Barcode.BarcodeReader().Settings;
			Assert.Equal(defaults.MinConfidence, Get<TrackBar>("minConfidence").Value);
			Assert.Equal(defaults.MaxBarcodes, Get<TrackBar>("barcodesToRead").Value);
			Assert.Equal(defaults.ScanInterval.ToString(), Text("labelScanInterval"));
			Assert.Equal("Image [no image]", Text("tpImage"));
			Assert.False(Get<Button>("readBarcodesButton").Enabled);
		}

		[Fact]
		public void LoadImageShowsItOrRefusesAFileThatIsNotAnImage()
		{
			Open(Images.Save(Images.Make(ZXingFormat.QR_CODE, "load"), "load.png"));
			Assert.EndsWith("[load.png]", _form.Text);
			Assert.Equal("Image [source]", Text("tpImage"));
			Assert.NotNull(Get<PictureBox>("pictureBox1").Image);

			string caption = null;
			Answer(dialog => { caption = dialog.Text; dialog.Close(); });
			// Open returns only after the error dialog has been answered, so caption is already
			// set when it is asserted.
			Open(Images.Write("text.png", System.Text.Encoding.ASCII.GetBytes("not an image")));
			Assert.Equal("Error", caption);
		}

		/// <summary>
		/// A real key press on the display, while a button has the focus.
		/// </summary>
		[Fact]
		public void CtrlOOpensTheOpenDialogFromAnyControl()
		{
			Get<Button>("buttonLoadImage").Focus();
			_form.Activate();
			string caption = null;
			Answer(dialog => { caption = dialog.Text; dialog.Close(); });
			int exitCode;
			// The key press goes to the window found by its title. The tool's output becomes the
			// failure message.
			string xdotool = Repo.Run(Repo.Root, "xdotool", "search --name \"VintaSoft Barcode Reader Demo\" windowfocus key ctrl+o", out exitCode);
			// Pumps messages for up to 50 × 100 ms = 5 s, so the key press can be handled and the
			// dialog shown.
			for (int i = 0; i < 50 && caption == null; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
			Assert.True(caption != null, xdotool);
		}

		[Fact]
		public void ReadBarcodesShowsResultsAndOutlines()
		{
			string path = Images.Save(Images.Make(ZXingFormat.QR_CODE, "HELLO QR"), "qr.png");
			Open(path);
			Read();
			Assert.StartsWith("1 barcode(s) found, 1 with confidence >95%", Text("outputText"));
			Assert.Contains("[0:QR]" + Environment.NewLine + "Value: HELLO QR", Text("outputText"));
			Assert.StartsWith(path + Environment.NewLine + "1 barcode(s) found", Text("extendedInfo"));
			// After a read, the tab caption shows the value of the threshold slider.
			Assert.Equal("Image [threshold " + Get<TrackBar>("threshold1").Value + "]", Text("tpImage"));

			// A green outline above 95% confidence, through the middle of the region's top edge.
			IBarcodeInfo info = Get<IBarcodeInfo[]>("_infos")[0];
			Bitmap shown = (Bitmap)Get<PictureBox>("pictureBox1").Image;
			// The midpoint of the top edge, e.g. LeftTop.X 40 and RightTop.X 120 gives x 80 by
			// integer division at LeftTop.Y.
			Assert.Equal(Color.Green.ToArgb(), shown.GetPixel((info.Region.LeftTop.X + info.Region.RightTop.X) / 2, info.Region.LeftTop.Y).ToArgb());

			// A blank image replaces the earlier results.
			Open(Images.Save(Images.Blank(), "blank.png"));
			Read();
			Assert.StartsWith("No barcodes found.", Text("outputText"));
		}

		[Theory]
		[InlineData(ZXingFormat.CODE_128, "CODE-128", "0. [Code128]")]
		[InlineData(ZXingFormat.PDF_417, "PDF 417 12345", "0. [PDF417]")]
		[InlineData(ZXingFormat.DATA_MATRIX, "DATA MATRIX", "0. [DataMatrix 8x32]")]
		[InlineData(ZXingFormat.QR_CODE, "QR 2D", "0.[QR Version 1 (21x21)]")]
		public void EachFamilyIsReadWithItsDetails(ZXingFormat format, string value, string header)
		{
			// The linear and PDF417 images are 300×100 and the square ones 300×300. Each is saved
			// under the enum's name, e.g. QR_CODE.png.
			Open(Images.Save(Images.Make(format, value, 300, format == ZXingFormat.CODE_128 || format == ZXingFormat.PDF_417 ? 100 : 300), format + ".png"));
			Read();
			string details = Text("extendedInfo");
			// Passing details as the message shows the whole text when the header is missing.
			Assert.True(details.Contains(header), details);
			Assert.Contains(value, details);
		}

		[Fact]
		public void SettingsTabChoicesReachTheReader()
		{
			// The test relies on the turned barcode being read only when top-to-bottom scanning is
			// enabled. Turning off its type then hides it again.
			Open(Images.Save(Images.Turn(Images.Make(ZXingFormat.CODE_128, "TURNED", 300, 100)), "turned.png"));
			Check("directionTB", false);
			Check("directionBT", false);
			Read();
			Assert.StartsWith("No barcodes found.", Text("outputText"));
			Check("directionTB", true);
			Read();
			Assert.Contains("Value: TURNED", Text("outputText"));
			Check("barcodeCode128", false);
			Read();
			Assert.StartsWith("No barcodes found.", Text("outputText"));
		}

		[Fact]
		public void ThresholdPreviewFollowsTheMethodAndItsSliders()
		{
			Open(Images.Save(Images.Make(ZXingFormat.QR_CODE, "PREVIEW"), "preview.png"));
			Check("showImageProcessing", false);
			Assert.Equal("Image [source]", Text("tpImage"));
			Check("showImageProcessing", true);
			TrackBar threshold1 = Get<TrackBar>("threshold1");
			Assert.Equal(Get<Vintasoft.Barcode.BarcodeReader>("_barcodeReader").Settings.Threshold, threshold1.Value);
			Assert.Equal("Image [threshold " + threshold1.Value + "]", Text("tpImage"));

			Get<RadioButton>("thresholdMethodManual").Checked = true;
			// With the manual method, the slider value goes straight into the preview and into the
			// group caption.
			threshold1.Value = 300;
			Assert.Equal("Image [threshold 300]", Text("tpImage"));
			Assert.Equal("Threshold - 300", Text("groupThreshold1D"));
			Bitmap shown = (Bitmap)Get<PictureBox>("pictureBox1").Image;
			Assert.Equal(Color.White.ToArgb(), shown.GetPixel(1, 1).ToArgb());
			// Inverting flips the same preview pixel from white to black.
			Check("invertColors", true);
			shown = (Bitmap)Get<PictureBox>("pictureBox1").Image;
			Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(1, 1).ToArgb());
			Check("invertColors", false);

			Get<RadioButton>("thresholdMethod1D2D").Checked = true;
			// The 1D/2D method shows the second threshold, 600, in the preview.
			Assert.Equal("Image [threshold 600]", Text("tpImage"));
			Assert.Equal("Threshold 2D - 600", Text("groupThreshold2D"));

			Get<RadioButton>("thresholdMethodIteration").Checked = true;
			Assert.Equal("Low threshold - 500", Text("groupThreshold1D"));
			Assert.Equal("High threshold - 600", Text("groupThreshold2D"));
			// The iteration method between 500 and 600 still reads the code.
			Read();
			Assert.Contains("Value: PREVIEW", Text("outputText"));
		}

		[Fact]
		public void BlackWhiteImageOffersConvertToGray()
		{
			string path = Images.SaveOneBit(Images.Make(ZXingFormat.QR_CODE, "ONE BIT"), "onebit.bmp");
			Open(path);
			Button convert = Get<Button>("buttonConvertToGray");
			// Closed, the image takes its button with it.
			Get<Button>("buttonCloseImage").PerformClick();
			// After closing, clicking convert leaves the picture empty.
			convert.PerformClick();
			Assert.Null(Get<PictureBox>("pictureBox1").Image);

			Open(path);
			// A one-bit image disables the threshold method and shows the convert button.
			// Converting turns the group back on.
			Assert.Equal("Threshold option is disabled because image is black-white.", Text("outputText"));
			Assert.False(Get<GroupBox>("groupBoxThresholdMethod").Enabled);
			Assert.True(convert.Visible);
			convert.PerformClick();
			Assert.StartsWith("Convert to gray: ", Text("outputText"));
			Assert.True(Get<GroupBox>("groupBoxThresholdMethod").Enabled);
			Read();
			Assert.Contains("Value: ONE BIT", Text("outputText"));
		}

		[Fact]
		public void CloseZoomMouseAndAllOrClear()
		{
			Open(Images.Save(Images.Make(ZXingFormat.QR_CODE, "UNDER MOUSE"), "mouse.png"));
			Read();
			IBarcodeInfo info = Get<IBarcodeInfo[]>("_infos")[0];
			// The region's centre, e.g. corners (40,40) and (120,120) give (80,80). The handler is
			// invoked directly with a null sender.
			Point centre = new Point((info.Region.LeftTop.X + info.Region.RightBottom.X) / 2, (info.Region.LeftTop.Y + info.Region.RightBottom.Y) / 2);
			typeof(Form1).GetMethod("pictureBox1_MouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(_form, new object[] { null, new MouseEventArgs(MouseButtons.None, 0, centre.X, centre.Y, 0) });
			Assert.Equal(string.Format("({0},{1})   [0:QR] UNDER MOUSE", centre.X, centre.Y), Text("currentBarcodeInfo"));

			Check("zoomImage", true);
			PictureBox pictureBox = Get<PictureBox>("pictureBox1");
			Assert.Equal(PictureBoxSizeMode.AutoSize, pictureBox.SizeMode);
			// Lets layout and painting finish before the screen is copied.
			Application.DoEvents();
			// What is on the screen: the thresholded picture at its natural size, dark modules where the barcode is.
			Rectangle area = new Rectangle(pictureBox.PointToScreen(info.Region.LeftTop), new Size(info.Region.RightBottom.X - info.Region.LeftTop.X, info.Region.RightBottom.Y - info.Region.LeftTop.Y));
			using (Bitmap screen = new Bitmap(area.Width, area.Height))
			{
				using (Graphics graphics = Graphics.FromImage(screen))
					graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
				int dark = 0;
				for (int y = 0; y < area.Height; y++)
					for (int x = 0; x < area.Width; x++)
						if (screen.GetPixel(x, y).GetBrightness() < 0.25f)
							dark++;
				// Dark means brightness below 0.25, and more than a tenth of the area must be
				// dark. An 80×80 area (6400 pixels) needs more than 640.
				Assert.True(dark > area.Width * area.Height / 10);
			}
			Check("zoomImage", false);

			Get<TabControl>("tabControl").SelectedTab = Get<TabPage>("tpSettings");
			Button allOrClear = Get<Button>("barcodeTypesAllOrClear");
			// The first click checks every type and the second clears them all, so the read finds
			// nothing.
			allOrClear.PerformClick();
			Assert.True(Get<CheckBox>("barcodeTelepen").Checked);
			allOrClear.PerformClick();
			Assert.False(Get<CheckBox>("barcodeQR").Checked);
			Read();
			Assert.StartsWith("No barcodes found.", Text("outputText"));

			// Closing resets the caption and the picture and disables reading.
			Get<Button>("buttonCloseImage").PerformClick();
			Assert.Equal("Image [no image]", Text("tpImage"));
			Assert.Null(Get<PictureBox>("pictureBox1").Image);
			Assert.False(Get<Button>("readBarcodesButton").Enabled);
		}

		[Fact]
		public void MultiPageImageAsksForItsPage()
		{
			string path = Images.SaveTiffPages("pages.tif", Images.Blank(320, 320), Images.Make(ZXingFormat.QR_CODE, "PAGE TWO"));
			// Only direct children of the dialog are searched for the page number. The accept
			// button then confirms page 2, the QR page after the blank 320×320 one.
			Answer(dialog =>
			{
				foreach (Control control in dialog.Controls)
					if (control is NumericUpDown)
						((NumericUpDown)control).Value = 2;
				((Button)dialog.AcceptButton).PerformClick();
			});
			Open(path);
			Read();
			Assert.Contains("Value: PAGE TWO", Text("outputText"));
		}
	}
}
