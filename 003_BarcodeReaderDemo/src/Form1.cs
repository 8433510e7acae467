/*
 * Loads an image file, copies the user's choices of barcode types, scan directions, threshold
 * method and other options into the reader's settings, reads barcodes and shows the results.
 * OpenImage fills _image and _imageFromFile; the two differ only after a black-white image is
 * converted to gray, and CloseImage disposes both and resets the controls. On Read,
 * InitBarcodeTypes, InitScanDirection and InitCustomParametrs write every control into
 * _barcodeReader.Settings before ReadBarcodes runs. The results go to the two text boxes as short
 * and long reports and are outlined on a copy of the image. The threshold sliders and the invert
 * and remove-peas options also write to the settings as soon as they change, and with the preview
 * on, UpdateImage redraws the image through ProcessImage using the threshold class edited last.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Vintasoft.Barcode;

namespace BarcodeReaderDemo
{
	/// <summary>
	/// Owns one BarcodeReader for its whole lifetime. Most Settings-tab controls reach the reader
	/// only when barcodes are read. The threshold, invert, remove-peas and thread-count controls
	/// update the reader's settings at once.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tpImage;
		internal System.Windows.Forms.Panel Panel5;
		internal System.Windows.Forms.Panel Panel4;
		internal System.Windows.Forms.Label currentBarcodeInfo;
		internal System.Windows.Forms.Panel PanelPictureBox;
		internal System.Windows.Forms.Panel PanelOutputText;
		internal System.Windows.Forms.TextBox outputText;
		private System.Windows.Forms.TabPage tpSettings;
		internal System.Windows.Forms.GroupBox GroupBox6;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.Label minConfidenceLabel;
		/// <summary>
		/// Range 0..100. minConfidence_ValueChanged picks the label wording for the chosen band.
		/// </summary>
		internal System.Windows.Forms.TrackBar minConfidence;
		internal System.Windows.Forms.GroupBox GroupBox4;
		internal System.Windows.Forms.Label labelBarcodesToRead;
		/// <summary>
		/// Range 1..32. InitCustomParametrs sends it to the reader as MaxBarcodes.
		/// </summary>
		internal System.Windows.Forms.TrackBar barcodesToRead;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Label label7;
		internal System.Windows.Forms.CheckBox barcodeDataMatrix;
		/// <summary>
		/// The four straight directions start checked. InitScanDirection ORs them into
		/// ScanDirection.
		/// </summary>
		internal System.Windows.Forms.CheckBox directionTB;
		internal System.Windows.Forms.CheckBox directionRL;
		internal System.Windows.Forms.CheckBox directionBT;
		internal System.Windows.Forms.CheckBox directionLR;
		internal System.Windows.Forms.GroupBox GroupBox3;
		internal System.Windows.Forms.Label labelScanInterval;
		/// <summary>
		/// Range 1..20. InitCustomParametrs sends it to the reader as ScanInterval.
		/// </summary>
		internal System.Windows.Forms.TrackBar scanInterval;
		internal System.Windows.Forms.GroupBox barcodeTypesGroupBox;
		internal System.Windows.Forms.CheckBox useCode39ExtendedDecodeTable;
		internal System.Windows.Forms.CheckBox optionalChecksum;
		private System.Windows.Forms.Button barcodeTypesAllOrClear;
		internal System.Windows.Forms.GroupBox groupAustralianPostCustomInfo;
		internal System.Windows.Forms.RadioButton australianPostCustomInfoCustom;
		internal System.Windows.Forms.RadioButton australianPostCustomInfoTableC;
		internal System.Windows.Forms.RadioButton australianPostCustomInfoTableN;
		internal System.Windows.Forms.RadioButton australianPostCustomInfoNone;
		internal System.Windows.Forms.CheckBox barcodePDF417;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		internal System.Windows.Forms.CheckBox patchCode;
		internal System.Windows.Forms.CheckBox barcodeAustralian;
		internal System.Windows.Forms.CheckBox barcodeRoyalMail;
		internal System.Windows.Forms.CheckBox barcodePostnet;
		internal System.Windows.Forms.CheckBox barcodePlanet;
		internal System.Windows.Forms.CheckBox barcodeEANPlus;
		internal System.Windows.Forms.CheckBox barcodeTelepen;
		internal System.Windows.Forms.CheckBox barcodeI25;
		internal System.Windows.Forms.CheckBox barcodeCode39;
		internal System.Windows.Forms.CheckBox barcodeCode93;
		internal System.Windows.Forms.CheckBox barcodeCode128;
		internal System.Windows.Forms.CheckBox barcodeEAN;
		internal System.Windows.Forms.CheckBox barcodeCodabar;
		internal System.Windows.Forms.CheckBox barcodeCode11;
		internal System.Windows.Forms.CheckBox barcodeS25;
		internal System.Windows.Forms.CheckBox barcodeUPCA;
		internal System.Windows.Forms.CheckBox barcodeUPCE;
		private System.Windows.Forms.TabPage tpResults;
		private System.Windows.Forms.TextBox extendedInfo;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox zoomImage;
		private System.Windows.Forms.GroupBox groupBoxThresholdMethod;
		private System.Windows.Forms.RadioButton thresholdMethodAuto;
		internal System.Windows.Forms.GroupBox groupBoxThresholdIteration;
		/// <summary>
		/// The designer allows 2..20 and Form1_Load raises the maximum to 30. Its value is sent
		/// only in iteration mode; every other mode sends 1.
		/// </summary>
		internal System.Windows.Forms.TrackBar thresholdIterations;
		private System.Windows.Forms.RadioButton thresholdMethodIteration;
		private System.Windows.Forms.RadioButton thresholdMethod1D2D;
		private System.Windows.Forms.RadioButton thresholdMethodManual;
		internal System.Windows.Forms.GroupBox groupThreshold2D;
		/// <summary>
		/// Range 150..750. It is the 2D threshold in 1D/2D mode and the high threshold in iteration
		/// mode, and it is hidden in manual and automatic modes.
		/// </summary>
		internal System.Windows.Forms.TrackBar threshold2;
		private System.Windows.Forms.Button buttonCloseImage;
		internal System.Windows.Forms.GroupBox groupThreshold1D;
		/// <summary>
		/// Range 150..750. It is the single threshold in manual mode, the 1D threshold in 1D/2D
		/// mode and the low threshold in iteration mode. In automatic mode it is disabled and only
		/// shows the threshold the reader chose.
		/// </summary>
		internal System.Windows.Forms.TrackBar threshold1;
		private System.Windows.Forms.CheckBox removePeas;
		private System.Windows.Forms.Button buttonLoadImage;
		private System.Windows.Forms.CheckBox invertColors;
		private System.Windows.Forms.CheckBox showImageProcessing;
		private System.Windows.Forms.Button readBarcodesButton;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		internal System.Windows.Forms.PictureBox pictureBox1;
		internal System.Windows.Forms.GroupBox groupBox7;
		internal System.Windows.Forms.Label maxThreadsLabel;
		/// <summary>
		/// Form1_Load sets both the maximum and the value to 2. Each change goes straight to
		/// MaximalThreadsCount.
		/// </summary>
		internal System.Windows.Forms.TrackBar maxThreadsCount;
		internal System.Windows.Forms.CheckBox directionAngle45;
		/// <summary>
		/// The four diagonal boxes are disabled and only display derived state. InitScanDirection
		/// never reads them.
		/// </summary>
		internal System.Windows.Forms.CheckBox directionRB_LT;
		internal System.Windows.Forms.CheckBox directionLB_RT;
		internal System.Windows.Forms.CheckBox directionRT_LB;
		internal System.Windows.Forms.CheckBox directionLT_RB;
		private Label label1;
		internal CheckBox searchDistortedDataMatrixBarcodes;
		internal CheckBox barcodeQR;
		private Label label8;
		internal CheckBox barcodeIntelligentMail;
		internal CheckBox searchDistortedQRBarcodes;
		/// <summary>
		/// Stays hidden until a 1-bit indexed image is opened.
		/// </summary>
		private Button buttonConvertToGray;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The barcode reader.
		/// </summary>
		private BarcodeReader _barcodeReader = new BarcodeReader();
		/// <summary>
		/// Image must be recognized.
		/// </summary>
		private Image _image = null;
        /// <summary>
        /// Original image from file.
        /// </summary>
        private Image _imageFromFile = null;
        /// <summary>
        /// Image filename.
        /// </summary>
		private string _fileName = null;
		/// <summary>
		/// Information about recognized barcodes.
		/// </summary>
		private Vintasoft.Barcode.IBarcodeInfo[] _infos;
		/// <summary>
		/// Contains information about the last threshold edit.
		/// </summary>
		private Vintasoft.Barcode.BarcodeInfoClass _lastThresholdEdit = Vintasoft.Barcode.BarcodeInfoClass.OneD;

		/// <summary>
		/// Currect page selection dialog
		/// </summary>
		private FormPageSelect _formPageSelect = new FormPageSelect();

		/// <summary>
		/// Source image threshold
		/// </summary>
		private string thresholdText = "Threshold - {0}";		
		/// <summary>
		/// 1D image threshold
		/// </summary>
		private string threshold1DText = "Threshold 1D - {0}";
		/// <summary>
		/// 2D image threshold
		/// </summary>
		private string threshold2DText = "Threshold 2D - {0}";
		/// <summary>
		/// Low threshold in iteration mode
		/// </summary>
		private string thresholdMinText = "Low threshold - {0}";
		/// <summary>
		/// High threshold in iteration mode
		/// </summary>
		private string thresholdMaxText = "High threshold - {0}";
		/// <summary>
		/// Iteration count text
		/// </summary>
		private string iterationCountText = "Iteration count - {0}";
		/// <summary>
		/// Threshold1 text 
		/// </summary>
		private string threshold1Text = "";
		/// <summary>
		/// Threshold2 text 
		/// </summary>
		private string threshold2Text = "";

		/// <summary>
		/// Image text if threshold is used
		/// </summary>
		private string imageTextThreshold = "Image [threshold {0}]";
		/// <summary>
		/// Image text if the source image was opened
		/// </summary>
		private string imageTextSource = "Image [source]";
		/// <summary>
		/// No image text
		/// </summary>
		private string imageTextNone = "Image [no image]";
		/// <summary>
		/// Indicates that thresholdChange1 method must be disable (some Threshold properties has changed)
		/// </summary>
		private bool _disableThreshold1ChangeEvent = false;

		/// <summary>
		/// Contains form "Text" property
		/// </summary>
		string formName = "VintaSoft Barcode Reader Demo v3.2 ";

		/// <summary>
		/// Indicates that all barcodes are set
		/// </summary>
		private bool _setbarcodeTypesAll = true;

		#region Constructor, Main
		/// <summary>
		/// Only builds the controls. The reader's default settings are pulled into them later, in
		/// Form1_Load.
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True when called through Dispose() rather than by the finalizer; only then are
			// managed components released.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form releases its own resources in both paths.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpImage = new System.Windows.Forms.TabPage();
            this.Panel5 = new System.Windows.Forms.Panel();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.currentBarcodeInfo = new System.Windows.Forms.Label();
            this.PanelPictureBox = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PanelOutputText = new System.Windows.Forms.Panel();
            this.outputText = new System.Windows.Forms.TextBox();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.GroupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.maxThreadsLabel = new System.Windows.Forms.Label();
            this.maxThreadsCount = new System.Windows.Forms.TrackBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.minConfidenceLabel = new System.Windows.Forms.Label();
            this.minConfidence = new System.Windows.Forms.TrackBar();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.labelBarcodesToRead = new System.Windows.Forms.Label();
            this.barcodesToRead = new System.Windows.Forms.TrackBar();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.directionTB = new System.Windows.Forms.CheckBox();
            this.directionRL = new System.Windows.Forms.CheckBox();
            this.directionBT = new System.Windows.Forms.CheckBox();
            this.directionLR = new System.Windows.Forms.CheckBox();
            this.directionAngle45 = new System.Windows.Forms.CheckBox();
            this.directionRB_LT = new System.Windows.Forms.CheckBox();
            this.directionLB_RT = new System.Windows.Forms.CheckBox();
            this.directionRT_LB = new System.Windows.Forms.CheckBox();
            this.directionLT_RB = new System.Windows.Forms.CheckBox();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.labelScanInterval = new System.Windows.Forms.Label();
            this.scanInterval = new System.Windows.Forms.TrackBar();
            this.barcodeTypesGroupBox = new System.Windows.Forms.GroupBox();
            this.searchDistortedQRBarcodes = new System.Windows.Forms.CheckBox();
            this.barcodeIntelligentMail = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.barcodeQR = new System.Windows.Forms.CheckBox();
            this.searchDistortedDataMatrixBarcodes = new System.Windows.Forms.CheckBox();
            this.barcodeDataMatrix = new System.Windows.Forms.CheckBox();
            this.useCode39ExtendedDecodeTable = new System.Windows.Forms.CheckBox();
            this.optionalChecksum = new System.Windows.Forms.CheckBox();
            this.barcodeTypesAllOrClear = new System.Windows.Forms.Button();
            this.groupAustralianPostCustomInfo = new System.Windows.Forms.GroupBox();
            this.australianPostCustomInfoCustom = new System.Windows.Forms.RadioButton();
            this.australianPostCustomInfoTableC = new System.Windows.Forms.RadioButton();
            this.australianPostCustomInfoTableN = new System.Windows.Forms.RadioButton();
            this.australianPostCustomInfoNone = new System.Windows.Forms.RadioButton();
            this.barcodePDF417 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.patchCode = new System.Windows.Forms.CheckBox();
            this.barcodeAustralian = new System.Windows.Forms.CheckBox();
            this.barcodeRoyalMail = new System.Windows.Forms.CheckBox();
            this.barcodePostnet = new System.Windows.Forms.CheckBox();
            this.barcodePlanet = new System.Windows.Forms.CheckBox();
            this.barcodeEANPlus = new System.Windows.Forms.CheckBox();
            this.barcodeTelepen = new System.Windows.Forms.CheckBox();
            this.barcodeI25 = new System.Windows.Forms.CheckBox();
            this.barcodeCode39 = new System.Windows.Forms.CheckBox();
            this.barcodeCode93 = new System.Windows.Forms.CheckBox();
            this.barcodeCode128 = new System.Windows.Forms.CheckBox();
            this.barcodeEAN = new System.Windows.Forms.CheckBox();
            this.barcodeCodabar = new System.Windows.Forms.CheckBox();
            this.barcodeCode11 = new System.Windows.Forms.CheckBox();
            this.barcodeS25 = new System.Windows.Forms.CheckBox();
            this.barcodeUPCA = new System.Windows.Forms.CheckBox();
            this.barcodeUPCE = new System.Windows.Forms.CheckBox();
            this.tpResults = new System.Windows.Forms.TabPage();
            this.extendedInfo = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.zoomImage = new System.Windows.Forms.CheckBox();
            this.groupBoxThresholdMethod = new System.Windows.Forms.GroupBox();
            this.thresholdMethodAuto = new System.Windows.Forms.RadioButton();
            this.groupBoxThresholdIteration = new System.Windows.Forms.GroupBox();
            this.thresholdIterations = new System.Windows.Forms.TrackBar();
            this.thresholdMethodIteration = new System.Windows.Forms.RadioButton();
            this.thresholdMethod1D2D = new System.Windows.Forms.RadioButton();
            this.thresholdMethodManual = new System.Windows.Forms.RadioButton();
            this.groupThreshold2D = new System.Windows.Forms.GroupBox();
            this.threshold2 = new System.Windows.Forms.TrackBar();
            this.buttonCloseImage = new System.Windows.Forms.Button();
            this.groupThreshold1D = new System.Windows.Forms.GroupBox();
            this.threshold1 = new System.Windows.Forms.TrackBar();
            this.removePeas = new System.Windows.Forms.CheckBox();
            this.buttonLoadImage = new System.Windows.Forms.Button();
            this.invertColors = new System.Windows.Forms.CheckBox();
            this.showImageProcessing = new System.Windows.Forms.CheckBox();
            this.readBarcodesButton = new System.Windows.Forms.Button();
            this.buttonConvertToGray = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpImage.SuspendLayout();
            this.Panel5.SuspendLayout();
            this.Panel4.SuspendLayout();
            this.PanelPictureBox.SuspendLayout();
            this.PanelOutputText.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.GroupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxThreadsCount)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minConfidence)).BeginInit();
            this.GroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barcodesToRead)).BeginInit();
            this.GroupBox2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scanInterval)).BeginInit();
            this.barcodeTypesGroupBox.SuspendLayout();
            this.groupAustralianPostCustomInfo.SuspendLayout();
            this.tpResults.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxThresholdMethod.SuspendLayout();
            this.groupBoxThresholdIteration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdIterations)).BeginInit();
            this.groupThreshold2D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.threshold2)).BeginInit();
            this.groupThreshold1D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.threshold1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 582);
            this.panel1.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(784, 442);
            this.panel3.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tabControl);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(784, 442);
            this.panel6.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpImage);
            this.tabControl.Controls.Add(this.tpSettings);
            this.tabControl.Controls.Add(this.tpResults);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(784, 442);
            this.tabControl.TabIndex = 0;
            // 
            // tpImage
            // 
            this.tpImage.Controls.Add(this.Panel5);
            this.tpImage.Location = new System.Drawing.Point(4, 22);
            this.tpImage.Name = "tpImage";
            this.tpImage.Size = new System.Drawing.Size(776, 416);
            this.tpImage.TabIndex = 0;
            this.tpImage.Text = "Image";
            // 
            // Panel5
            // 
            this.Panel5.Controls.Add(this.Panel4);
            this.Panel5.Controls.Add(this.PanelOutputText);
            this.Panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel5.Location = new System.Drawing.Point(0, 0);
            this.Panel5.Name = "Panel5";
            this.Panel5.Size = new System.Drawing.Size(776, 416);
            this.Panel5.TabIndex = 4;
            // 
            // Panel4
            // 
            this.Panel4.Controls.Add(this.currentBarcodeInfo);
            this.Panel4.Controls.Add(this.PanelPictureBox);
            this.Panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel4.Location = new System.Drawing.Point(0, 0);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(552, 416);
            this.Panel4.TabIndex = 3;
            // 
            // currentBarcodeInfo
            // 
            this.currentBarcodeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.currentBarcodeInfo.Location = new System.Drawing.Point(0, 400);
            this.currentBarcodeInfo.Name = "currentBarcodeInfo";
            this.currentBarcodeInfo.Size = new System.Drawing.Size(528, 16);
            this.currentBarcodeInfo.TabIndex = 0;
            // 
            // PanelPictureBox
            // 
            this.PanelPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelPictureBox.AutoScroll = true;
            this.PanelPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelPictureBox.Controls.Add(this.pictureBox1);
            this.PanelPictureBox.Location = new System.Drawing.Point(0, 0);
            this.PanelPictureBox.Name = "PanelPictureBox";
            this.PanelPictureBox.Size = new System.Drawing.Size(552, 394);
            this.PanelPictureBox.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(550, 374);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // PanelOutputText
            // 
            this.PanelOutputText.Controls.Add(this.outputText);
            this.PanelOutputText.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelOutputText.Location = new System.Drawing.Point(552, 0);
            this.PanelOutputText.Name = "PanelOutputText";
            this.PanelOutputText.Size = new System.Drawing.Size(224, 416);
            this.PanelOutputText.TabIndex = 2;
            // 
            // outputText
            // 
            this.outputText.Dock = System.Windows.Forms.DockStyle.Right;
            this.outputText.Location = new System.Drawing.Point(2, 0);
            this.outputText.Multiline = true;
            this.outputText.Name = "outputText";
            this.outputText.Size = new System.Drawing.Size(222, 416);
            this.outputText.TabIndex = 0;
            this.outputText.Text = "";
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.GroupBox6);
            this.tpSettings.Controls.Add(this.barcodeTypesGroupBox);
            this.tpSettings.Location = new System.Drawing.Point(4, 22);
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Size = new System.Drawing.Size(776, 416);
            this.tpSettings.TabIndex = 2;
            this.tpSettings.Text = "Settings";
            this.tpSettings.Visible = false;
            // 
            // GroupBox6
            // 
            this.GroupBox6.Controls.Add(this.groupBox7);
            this.GroupBox6.Controls.Add(this.groupBox1);
            this.GroupBox6.Controls.Add(this.GroupBox4);
            this.GroupBox6.Controls.Add(this.GroupBox2);
            this.GroupBox6.Controls.Add(this.GroupBox3);
            this.GroupBox6.Location = new System.Drawing.Point(8, 184);
            this.GroupBox6.Name = "GroupBox6";
            this.GroupBox6.Size = new System.Drawing.Size(757, 224);
            this.GroupBox6.TabIndex = 22;
            this.GroupBox6.TabStop = false;
            this.GroupBox6.Text = "Barcode read parameters";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.maxThreadsLabel);
            this.groupBox7.Controls.Add(this.maxThreadsCount);
            this.groupBox7.Location = new System.Drawing.Point(6, 121);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(232, 96);
            this.groupBox7.TabIndex = 27;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Max threads count";
            // 
            // maxThreadsLabel
            // 
            this.maxThreadsLabel.Location = new System.Drawing.Point(3, 16);
            this.maxThreadsLabel.Name = "maxThreadsLabel";
            this.maxThreadsLabel.Size = new System.Drawing.Size(226, 16);
            this.maxThreadsLabel.TabIndex = 1;
            this.maxThreadsLabel.Text = "1";
            this.maxThreadsLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // maxThreadsCount
            // 
            this.maxThreadsCount.AutoSize = false;
            this.maxThreadsCount.Location = new System.Drawing.Point(3, 40);
            this.maxThreadsCount.Maximum = 2;
            this.maxThreadsCount.Minimum = 1;
            this.maxThreadsCount.Name = "maxThreadsCount";
            this.maxThreadsCount.Size = new System.Drawing.Size(226, 48);
            this.maxThreadsCount.TabIndex = 0;
            this.maxThreadsCount.Value = 1;
            this.maxThreadsCount.ValueChanged += new System.EventHandler(this.maxThreadsCount_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.minConfidenceLabel);
            this.groupBox1.Controls.Add(this.minConfidence);
            this.groupBox1.Location = new System.Drawing.Point(508, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 96);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Min confidence";
            // 
            // minConfidenceLabel
            // 
            this.minConfidenceLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.minConfidenceLabel.Location = new System.Drawing.Point(3, 16);
            this.minConfidenceLabel.Name = "minConfidenceLabel";
            this.minConfidenceLabel.Size = new System.Drawing.Size(234, 16);
            this.minConfidenceLabel.TabIndex = 1;
            this.minConfidenceLabel.Text = "5";
            this.minConfidenceLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // minConfidence
            // 
            this.minConfidence.AutoSize = false;
            this.minConfidence.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.minConfidence.Location = new System.Drawing.Point(3, 45);
            this.minConfidence.Maximum = 100;
            this.minConfidence.Name = "minConfidence";
            this.minConfidence.Size = new System.Drawing.Size(234, 48);
            this.minConfidence.TabIndex = 0;
            this.minConfidence.TickFrequency = 5;
            this.minConfidence.ValueChanged += new System.EventHandler(this.minConfidence_ValueChanged);
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.labelBarcodesToRead);
            this.GroupBox4.Controls.Add(this.barcodesToRead);
            this.GroupBox4.Location = new System.Drawing.Point(253, 19);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(233, 96);
            this.GroupBox4.TabIndex = 25;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Max barcodes per. image";
            // 
            // labelBarcodesToRead
            // 
            this.labelBarcodesToRead.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelBarcodesToRead.Location = new System.Drawing.Point(3, 16);
            this.labelBarcodesToRead.Name = "labelBarcodesToRead";
            this.labelBarcodesToRead.Size = new System.Drawing.Size(227, 16);
            this.labelBarcodesToRead.TabIndex = 1;
            this.labelBarcodesToRead.Text = "5";
            this.labelBarcodesToRead.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // barcodesToRead
            // 
            this.barcodesToRead.AutoSize = false;
            this.barcodesToRead.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barcodesToRead.Location = new System.Drawing.Point(3, 45);
            this.barcodesToRead.Maximum = 32;
            this.barcodesToRead.Minimum = 1;
            this.barcodesToRead.Name = "barcodesToRead";
            this.barcodesToRead.Size = new System.Drawing.Size(227, 48);
            this.barcodesToRead.TabIndex = 0;
            this.barcodesToRead.TickFrequency = 2;
            this.barcodesToRead.Value = 10;
            this.barcodesToRead.ValueChanged += new System.EventHandler(this.barcodesToRead_ValueChanged);
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.label1);
            this.GroupBox2.Controls.Add(this.Label4);
            this.GroupBox2.Controls.Add(this.label5);
            this.GroupBox2.Controls.Add(this.label6);
            this.GroupBox2.Controls.Add(this.label7);
            this.GroupBox2.Controls.Add(this.directionTB);
            this.GroupBox2.Controls.Add(this.directionRL);
            this.GroupBox2.Controls.Add(this.directionBT);
            this.GroupBox2.Controls.Add(this.directionLR);
            this.GroupBox2.Controls.Add(this.directionAngle45);
            this.GroupBox2.Controls.Add(this.directionRB_LT);
            this.GroupBox2.Controls.Add(this.directionLB_RT);
            this.GroupBox2.Controls.Add(this.directionRT_LB);
            this.GroupBox2.Controls.Add(this.directionLT_RB);
            this.GroupBox2.Location = new System.Drawing.Point(254, 121);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(232, 96);
            this.GroupBox2.TabIndex = 24;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Scan Direction";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 15;
            this.label1.Text = "45°/135°";
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(28, 45);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(64, 16);
            this.Label4.TabIndex = 8;
            this.Label4.Text = "Left to right";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(140, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "Right to left";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(80, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "Bottom to top";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(76, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 5;
            this.label7.Text = "Top to bottom";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // directionTB
            // 
            this.directionTB.Checked = true;
            this.directionTB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.directionTB.Location = new System.Drawing.Point(108, 29);
            this.directionTB.Name = "directionTB";
            this.directionTB.Size = new System.Drawing.Size(16, 16);
            this.directionTB.TabIndex = 4;
            // 
            // directionRL
            // 
            this.directionRL.Checked = true;
            this.directionRL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.directionRL.Location = new System.Drawing.Point(124, 45);
            this.directionRL.Name = "directionRL";
            this.directionRL.Size = new System.Drawing.Size(16, 16);
            this.directionRL.TabIndex = 3;
            // 
            // directionBT
            // 
            this.directionBT.Checked = true;
            this.directionBT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.directionBT.Location = new System.Drawing.Point(108, 61);
            this.directionBT.Name = "directionBT";
            this.directionBT.Size = new System.Drawing.Size(16, 16);
            this.directionBT.TabIndex = 2;
            // 
            // directionLR
            // 
            this.directionLR.Checked = true;
            this.directionLR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.directionLR.Location = new System.Drawing.Point(92, 45);
            this.directionLR.Name = "directionLR";
            this.directionLR.Size = new System.Drawing.Size(16, 16);
            this.directionLR.TabIndex = 0;
            // 
            // directionAngle45
            // 
            this.directionAngle45.Location = new System.Drawing.Point(6, 19);
            this.directionAngle45.Name = "directionAngle45";
            this.directionAngle45.Size = new System.Drawing.Size(16, 16);
            this.directionAngle45.TabIndex = 9;
            this.directionAngle45.CheckedChanged += new System.EventHandler(this.direction_CheckedChanged);
            // 
            // directionRB_LT
            // 
            this.directionRB_LT.Enabled = false;
            this.directionRB_LT.Location = new System.Drawing.Point(123, 60);
            this.directionRB_LT.Name = "directionRB_LT";
            this.directionRB_LT.Size = new System.Drawing.Size(16, 16);
            this.directionRB_LT.TabIndex = 14;
            // 
            // directionLB_RT
            // 
            this.directionLB_RT.Enabled = false;
            this.directionLB_RT.Location = new System.Drawing.Point(93, 60);
            this.directionLB_RT.Name = "directionLB_RT";
            this.directionLB_RT.Size = new System.Drawing.Size(16, 16);
            this.directionLB_RT.TabIndex = 13;
            // 
            // directionRT_LB
            // 
            this.directionRT_LB.Enabled = false;
            this.directionRT_LB.Location = new System.Drawing.Point(123, 30);
            this.directionRT_LB.Name = "directionRT_LB";
            this.directionRT_LB.Size = new System.Drawing.Size(16, 16);
            this.directionRT_LB.TabIndex = 12;
            // 
            // directionLT_RB
            // 
            this.directionLT_RB.Enabled = false;
            this.directionLT_RB.Location = new System.Drawing.Point(93, 30);
            this.directionLT_RB.Name = "directionLT_RB";
            this.directionLT_RB.Size = new System.Drawing.Size(16, 16);
            this.directionLT_RB.TabIndex = 11;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.labelScanInterval);
            this.GroupBox3.Controls.Add(this.scanInterval);
            this.GroupBox3.Location = new System.Drawing.Point(6, 19);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(232, 96);
            this.GroupBox3.TabIndex = 23;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Scan Interval";
            // 
            // labelScanInterval
            // 
            this.labelScanInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelScanInterval.Location = new System.Drawing.Point(3, 16);
            this.labelScanInterval.Name = "labelScanInterval";
            this.labelScanInterval.Size = new System.Drawing.Size(226, 16);
            this.labelScanInterval.TabIndex = 1;
            this.labelScanInterval.Text = "5";
            this.labelScanInterval.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // scanInterval
            // 
            this.scanInterval.AutoSize = false;
            this.scanInterval.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.scanInterval.Location = new System.Drawing.Point(3, 45);
            this.scanInterval.Maximum = 20;
            this.scanInterval.Minimum = 1;
            this.scanInterval.Name = "scanInterval";
            this.scanInterval.Size = new System.Drawing.Size(226, 48);
            this.scanInterval.TabIndex = 0;
            this.scanInterval.Value = 5;
            this.scanInterval.ValueChanged += new System.EventHandler(this.scanInterval_ValueChanged);
            // 
            // barcodeTypesGroupBox
            // 
            this.barcodeTypesGroupBox.Controls.Add(this.searchDistortedQRBarcodes);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeIntelligentMail);
            this.barcodeTypesGroupBox.Controls.Add(this.label8);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeQR);
            this.barcodeTypesGroupBox.Controls.Add(this.searchDistortedDataMatrixBarcodes);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeDataMatrix);
            this.barcodeTypesGroupBox.Controls.Add(this.useCode39ExtendedDecodeTable);
            this.barcodeTypesGroupBox.Controls.Add(this.optionalChecksum);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeTypesAllOrClear);
            this.barcodeTypesGroupBox.Controls.Add(this.groupAustralianPostCustomInfo);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodePDF417);
            this.barcodeTypesGroupBox.Controls.Add(this.label3);
            this.barcodeTypesGroupBox.Controls.Add(this.label2);
            this.barcodeTypesGroupBox.Controls.Add(this.patchCode);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeAustralian);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeRoyalMail);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodePostnet);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodePlanet);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeEANPlus);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeTelepen);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeI25);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeCode39);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeCode93);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeCode128);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeEAN);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeCodabar);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeCode11);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeS25);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeUPCA);
            this.barcodeTypesGroupBox.Controls.Add(this.barcodeUPCE);
            this.barcodeTypesGroupBox.Location = new System.Drawing.Point(9, 3);
            this.barcodeTypesGroupBox.Name = "barcodeTypesGroupBox";
            this.barcodeTypesGroupBox.Size = new System.Drawing.Size(756, 173);
            this.barcodeTypesGroupBox.TabIndex = 15;
            this.barcodeTypesGroupBox.TabStop = false;
            this.barcodeTypesGroupBox.Text = "Barcode types";
            // 
            // searchDistortedQRBarcodes
            // 
            this.searchDistortedQRBarcodes.Checked = true;
            this.searchDistortedQRBarcodes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.searchDistortedQRBarcodes.Location = new System.Drawing.Point(522, 146);
            this.searchDistortedQRBarcodes.Name = "searchDistortedQRBarcodes";
            this.searchDistortedQRBarcodes.Size = new System.Drawing.Size(214, 17);
            this.searchDistortedQRBarcodes.TabIndex = 35;
            this.searchDistortedQRBarcodes.Text = "Search distorted QR barcodes";
            // 
            // barcodeIntelligentMail
            // 
            this.barcodeIntelligentMail.Location = new System.Drawing.Point(264, 82);
            this.barcodeIntelligentMail.Name = "barcodeIntelligentMail";
            this.barcodeIntelligentMail.Size = new System.Drawing.Size(100, 17);
            this.barcodeIntelligentMail.TabIndex = 34;
            this.barcodeIntelligentMail.Text = "Intelligent Mail";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(264, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 16);
            this.label8.TabIndex = 33;
            this.label8.Text = "Postal";
            // 
            // barcodeQR
            // 
            this.barcodeQR.Location = new System.Drawing.Point(398, 80);
            this.barcodeQR.Name = "barcodeQR";
            this.barcodeQR.Size = new System.Drawing.Size(72, 24);
            this.barcodeQR.TabIndex = 32;
            this.barcodeQR.Text = "QR";
            this.barcodeQR.CheckedChanged += new System.EventHandler(this.barcodeQR_CheckedChanged);
            // 
            // searchDistortedDataMatrixBarcodes
            // 
            this.searchDistortedDataMatrixBarcodes.Checked = true;
            this.searchDistortedDataMatrixBarcodes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.searchDistortedDataMatrixBarcodes.Location = new System.Drawing.Point(522, 126);
            this.searchDistortedDataMatrixBarcodes.Name = "searchDistortedDataMatrixBarcodes";
            this.searchDistortedDataMatrixBarcodes.Size = new System.Drawing.Size(214, 17);
            this.searchDistortedDataMatrixBarcodes.TabIndex = 31;
            this.searchDistortedDataMatrixBarcodes.Text = "Search distorted DataMatrix barcodes";
            // 
            // barcodeDataMatrix
            // 
            this.barcodeDataMatrix.Location = new System.Drawing.Point(398, 58);
            this.barcodeDataMatrix.Name = "barcodeDataMatrix";
            this.barcodeDataMatrix.Size = new System.Drawing.Size(100, 24);
            this.barcodeDataMatrix.TabIndex = 30;
            this.barcodeDataMatrix.Text = "Data Matrix";
            this.barcodeDataMatrix.CheckedChanged += new System.EventHandler(this.barcodeDataMatrix_CheckedChanged);
            // 
            // useCode39ExtendedDecodeTable
            // 
            this.useCode39ExtendedDecodeTable.Checked = true;
            this.useCode39ExtendedDecodeTable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useCode39ExtendedDecodeTable.Location = new System.Drawing.Point(522, 105);
            this.useCode39ExtendedDecodeTable.Name = "useCode39ExtendedDecodeTable";
            this.useCode39ExtendedDecodeTable.Size = new System.Drawing.Size(206, 17);
            this.useCode39ExtendedDecodeTable.TabIndex = 30;
            this.useCode39ExtendedDecodeTable.Text = "Use Code39 extended decode table";
            // 
            // optionalChecksum
            // 
            this.optionalChecksum.Location = new System.Drawing.Point(522, 84);
            this.optionalChecksum.Name = "optionalChecksum";
            this.optionalChecksum.Size = new System.Drawing.Size(158, 17);
            this.optionalChecksum.TabIndex = 28;
            this.optionalChecksum.Text = "Optional checksum";
            this.optionalChecksum.CheckedChanged += new System.EventHandler(this.optionalChecksum_CheckedChanged);
            // 
            // barcodeTypesAllOrClear
            // 
            this.barcodeTypesAllOrClear.Location = new System.Drawing.Point(417, 138);
            this.barcodeTypesAllOrClear.Name = "barcodeTypesAllOrClear";
            this.barcodeTypesAllOrClear.TabIndex = 19;
            this.barcodeTypesAllOrClear.Text = "All / Clear";
            this.barcodeTypesAllOrClear.Click += new System.EventHandler(this.barcodeTypesAllOrClear_Click);
            // 
            // groupAustralianPostCustomInfo
            // 
            this.groupAustralianPostCustomInfo.Controls.Add(this.australianPostCustomInfoCustom);
            this.groupAustralianPostCustomInfo.Controls.Add(this.australianPostCustomInfoTableC);
            this.groupAustralianPostCustomInfo.Controls.Add(this.australianPostCustomInfoTableN);
            this.groupAustralianPostCustomInfo.Controls.Add(this.australianPostCustomInfoNone);
            this.groupAustralianPostCustomInfo.Enabled = false;
            this.groupAustralianPostCustomInfo.Location = new System.Drawing.Point(522, 16);
            this.groupAustralianPostCustomInfo.Name = "groupAustralianPostCustomInfo";
            this.groupAustralianPostCustomInfo.Size = new System.Drawing.Size(217, 61);
            this.groupAustralianPostCustomInfo.TabIndex = 26;
            this.groupAustralianPostCustomInfo.TabStop = false;
            this.groupAustralianPostCustomInfo.Text = "Australian Post custom info section";
            // 
            // australianPostCustomInfoCustom
            // 
            this.australianPostCustomInfoCustom.Location = new System.Drawing.Point(90, 36);
            this.australianPostCustomInfoCustom.Name = "australianPostCustomInfoCustom";
            this.australianPostCustomInfoCustom.Size = new System.Drawing.Size(60, 17);
            this.australianPostCustomInfoCustom.TabIndex = 3;
            this.australianPostCustomInfoCustom.Text = "Custom";
            // 
            // australianPostCustomInfoTableC
            // 
            this.australianPostCustomInfoTableC.Location = new System.Drawing.Point(14, 36);
            this.australianPostCustomInfoTableC.Name = "australianPostCustomInfoTableC";
            this.australianPostCustomInfoTableC.Size = new System.Drawing.Size(59, 17);
            this.australianPostCustomInfoTableC.TabIndex = 2;
            this.australianPostCustomInfoTableC.Text = "TableC";
            // 
            // australianPostCustomInfoTableN
            // 
            this.australianPostCustomInfoTableN.Location = new System.Drawing.Point(90, 17);
            this.australianPostCustomInfoTableN.Name = "australianPostCustomInfoTableN";
            this.australianPostCustomInfoTableN.Size = new System.Drawing.Size(60, 17);
            this.australianPostCustomInfoTableN.TabIndex = 1;
            this.australianPostCustomInfoTableN.Text = "TableN";
            // 
            // australianPostCustomInfoNone
            // 
            this.australianPostCustomInfoNone.Checked = true;
            this.australianPostCustomInfoNone.Location = new System.Drawing.Point(14, 17);
            this.australianPostCustomInfoNone.Name = "australianPostCustomInfoNone";
            this.australianPostCustomInfoNone.Size = new System.Drawing.Size(51, 17);
            this.australianPostCustomInfoNone.TabIndex = 0;
            this.australianPostCustomInfoNone.TabStop = true;
            this.australianPostCustomInfoNone.Text = "None";
            // 
            // barcodePDF417
            // 
            this.barcodePDF417.Location = new System.Drawing.Point(398, 37);
            this.barcodePDF417.Name = "barcodePDF417";
            this.barcodePDF417.Size = new System.Drawing.Size(72, 24);
            this.barcodePDF417.TabIndex = 18;
            this.barcodePDF417.Text = "PDF417";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(398, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 16);
            this.label3.TabIndex = 17;
            this.label3.Text = "2D";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(8, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "1D";
            // 
            // patchCode
            // 
            this.patchCode.Location = new System.Drawing.Point(138, 19);
            this.patchCode.Name = "patchCode";
            this.patchCode.Size = new System.Drawing.Size(104, 16);
            this.patchCode.TabIndex = 15;
            this.patchCode.Text = "Patch code";
            // 
            // barcodeAustralian
            // 
            this.barcodeAustralian.Location = new System.Drawing.Point(264, 103);
            this.barcodeAustralian.Name = "barcodeAustralian";
            this.barcodeAustralian.Size = new System.Drawing.Size(100, 17);
            this.barcodeAustralian.TabIndex = 14;
            this.barcodeAustralian.Text = "Australian Post";
            this.barcodeAustralian.CheckedChanged += new System.EventHandler(this.barcodeAustralian_CheckedChanged);
            // 
            // barcodeRoyalMail
            // 
            this.barcodeRoyalMail.Location = new System.Drawing.Point(264, 124);
            this.barcodeRoyalMail.Name = "barcodeRoyalMail";
            this.barcodeRoyalMail.Size = new System.Drawing.Size(80, 16);
            this.barcodeRoyalMail.TabIndex = 12;
            this.barcodeRoyalMail.Text = "Royal Mail";
            // 
            // barcodePostnet
            // 
            this.barcodePostnet.Location = new System.Drawing.Point(264, 61);
            this.barcodePostnet.Name = "barcodePostnet";
            this.barcodePostnet.Size = new System.Drawing.Size(64, 16);
            this.barcodePostnet.TabIndex = 11;
            this.barcodePostnet.Text = "Postnet";
            // 
            // barcodePlanet
            // 
            this.barcodePlanet.Location = new System.Drawing.Point(264, 40);
            this.barcodePlanet.Name = "barcodePlanet";
            this.barcodePlanet.Size = new System.Drawing.Size(64, 16);
            this.barcodePlanet.TabIndex = 10;
            this.barcodePlanet.Text = "Planet";
            // 
            // barcodeEANPlus
            // 
            this.barcodeEANPlus.Location = new System.Drawing.Point(138, 124);
            this.barcodeEANPlus.Name = "barcodeEANPlus";
            this.barcodeEANPlus.Size = new System.Drawing.Size(72, 16);
            this.barcodeEANPlus.TabIndex = 9;
            this.barcodeEANPlus.Text = "Plus 2 / 5";
            // 
            // barcodeTelepen
            // 
            this.barcodeTelepen.Location = new System.Drawing.Point(138, 145);
            this.barcodeTelepen.Name = "barcodeTelepen";
            this.barcodeTelepen.Size = new System.Drawing.Size(72, 16);
            this.barcodeTelepen.TabIndex = 8;
            this.barcodeTelepen.Text = "Telepen";
            // 
            // barcodeI25
            // 
            this.barcodeI25.Location = new System.Drawing.Point(138, 103);
            this.barcodeI25.Name = "barcodeI25";
            this.barcodeI25.Size = new System.Drawing.Size(113, 16);
            this.barcodeI25.TabIndex = 6;
            this.barcodeI25.Text = "Interleaved 2 of 5";
            // 
            // barcodeCode39
            // 
            this.barcodeCode39.Checked = true;
            this.barcodeCode39.CheckState = System.Windows.Forms.CheckState.Checked;
            this.barcodeCode39.Location = new System.Drawing.Point(8, 40);
            this.barcodeCode39.Name = "barcodeCode39";
            this.barcodeCode39.Size = new System.Drawing.Size(72, 16);
            this.barcodeCode39.TabIndex = 5;
            this.barcodeCode39.Text = "Code 39";
            this.barcodeCode39.CheckedChanged += new System.EventHandler(this.barcodeCode39_CheckedChanged);
            // 
            // barcodeCode93
            // 
            this.barcodeCode93.Location = new System.Drawing.Point(8, 145);
            this.barcodeCode93.Name = "barcodeCode93";
            this.barcodeCode93.Size = new System.Drawing.Size(72, 16);
            this.barcodeCode93.TabIndex = 4;
            this.barcodeCode93.Text = "Code 93";
            // 
            // barcodeCode128
            // 
            this.barcodeCode128.Checked = true;
            this.barcodeCode128.CheckState = System.Windows.Forms.CheckState.Checked;
            this.barcodeCode128.Location = new System.Drawing.Point(8, 103);
            this.barcodeCode128.Name = "barcodeCode128";
            this.barcodeCode128.Size = new System.Drawing.Size(72, 16);
            this.barcodeCode128.TabIndex = 3;
            this.barcodeCode128.Text = "Code 128";
            // 
            // barcodeEAN
            // 
            this.barcodeEAN.Checked = true;
            this.barcodeEAN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.barcodeEAN.Location = new System.Drawing.Point(8, 61);
            this.barcodeEAN.Name = "barcodeEAN";
            this.barcodeEAN.Size = new System.Drawing.Size(107, 16);
            this.barcodeEAN.TabIndex = 2;
            this.barcodeEAN.Text = "EAN-8 / EAN-13";
            // 
            // barcodeCodabar
            // 
            this.barcodeCodabar.Location = new System.Drawing.Point(138, 40);
            this.barcodeCodabar.Name = "barcodeCodabar";
            this.barcodeCodabar.Size = new System.Drawing.Size(72, 16);
            this.barcodeCodabar.TabIndex = 1;
            this.barcodeCodabar.Text = "Codabar";
            // 
            // barcodeCode11
            // 
            this.barcodeCode11.Location = new System.Drawing.Point(8, 124);
            this.barcodeCode11.Name = "barcodeCode11";
            this.barcodeCode11.Size = new System.Drawing.Size(72, 16);
            this.barcodeCode11.TabIndex = 0;
            this.barcodeCode11.Text = "Code 11";
            // 
            // barcodeS25
            // 
            this.barcodeS25.Location = new System.Drawing.Point(138, 82);
            this.barcodeS25.Name = "barcodeS25";
            this.barcodeS25.Size = new System.Drawing.Size(102, 16);
            this.barcodeS25.TabIndex = 5;
            this.barcodeS25.Text = "Standard 2 of 5";
            // 
            // barcodeUPCA
            // 
            this.barcodeUPCA.Checked = true;
            this.barcodeUPCA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.barcodeUPCA.Location = new System.Drawing.Point(8, 82);
            this.barcodeUPCA.Name = "barcodeUPCA";
            this.barcodeUPCA.Size = new System.Drawing.Size(64, 16);
            this.barcodeUPCA.TabIndex = 7;
            this.barcodeUPCA.Text = "UPC-A";
            // 
            // barcodeUPCE
            // 
            this.barcodeUPCE.Location = new System.Drawing.Point(138, 61);
            this.barcodeUPCE.Name = "barcodeUPCE";
            this.barcodeUPCE.Size = new System.Drawing.Size(107, 16);
            this.barcodeUPCE.TabIndex = 6;
            this.barcodeUPCE.Text = "UPC-E";
            // 
            // tpResults
            // 
            this.tpResults.Controls.Add(this.extendedInfo);
            this.tpResults.Location = new System.Drawing.Point(4, 22);
            this.tpResults.Name = "tpResults";
            this.tpResults.Size = new System.Drawing.Size(776, 416);
            this.tpResults.TabIndex = 1;
            this.tpResults.Text = "Results";
            this.tpResults.Visible = false;
            // 
            // extendedInfo
            // 
            this.extendedInfo.BackColor = System.Drawing.Color.White;
            this.extendedInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.extendedInfo.ForeColor = System.Drawing.Color.Black;
            this.extendedInfo.Location = new System.Drawing.Point(0, 0);
            this.extendedInfo.Multiline = true;
            this.extendedInfo.Name = "extendedInfo";
            this.extendedInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.extendedInfo.Size = new System.Drawing.Size(776, 416);
            this.extendedInfo.TabIndex = 3;
            this.extendedInfo.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.zoomImage);
            this.panel2.Controls.Add(this.groupBoxThresholdMethod);
            this.panel2.Controls.Add(this.groupThreshold2D);
            this.panel2.Controls.Add(this.buttonCloseImage);
            this.panel2.Controls.Add(this.groupThreshold1D);
            this.panel2.Controls.Add(this.removePeas);
            this.panel2.Controls.Add(this.buttonLoadImage);
            this.panel2.Controls.Add(this.invertColors);
            this.panel2.Controls.Add(this.showImageProcessing);
            this.panel2.Controls.Add(this.readBarcodesButton);
            this.panel2.Controls.Add(this.buttonConvertToGray);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 442);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(784, 140);
            this.panel2.TabIndex = 0;
            // 
            // zoomImage
            // 
            this.zoomImage.Location = new System.Drawing.Point(10, 116);
            this.zoomImage.Name = "zoomImage";
            this.zoomImage.Size = new System.Drawing.Size(94, 17);
            this.zoomImage.TabIndex = 21;
            this.zoomImage.Text = "Zoom image";
            this.zoomImage.CheckedChanged += new System.EventHandler(this.zoomImage_CheckedChanged);
            // 
            // groupBoxThresholdMethod
            // 
            this.groupBoxThresholdMethod.Controls.Add(this.thresholdMethodAuto);
            this.groupBoxThresholdMethod.Controls.Add(this.groupBoxThresholdIteration);
            this.groupBoxThresholdMethod.Controls.Add(this.thresholdMethodIteration);
            this.groupBoxThresholdMethod.Controls.Add(this.thresholdMethod1D2D);
            this.groupBoxThresholdMethod.Controls.Add(this.thresholdMethodManual);
            this.groupBoxThresholdMethod.Enabled = false;
            this.groupBoxThresholdMethod.Location = new System.Drawing.Point(185, 8);
            this.groupBoxThresholdMethod.Name = "groupBoxThresholdMethod";
            this.groupBoxThresholdMethod.Size = new System.Drawing.Size(157, 125);
            this.groupBoxThresholdMethod.TabIndex = 20;
            this.groupBoxThresholdMethod.TabStop = false;
            this.groupBoxThresholdMethod.Text = "Threshold method";
            // 
            // thresholdMethodAuto
            // 
            this.thresholdMethodAuto.Location = new System.Drawing.Point(72, 19);
            this.thresholdMethodAuto.Name = "thresholdMethodAuto";
            this.thresholdMethodAuto.Size = new System.Drawing.Size(80, 17);
            this.thresholdMethodAuto.TabIndex = 21;
            this.thresholdMethodAuto.TabStop = true;
            this.thresholdMethodAuto.Text = "Automatic";
            this.thresholdMethodAuto.CheckedChanged += new System.EventHandler(this.AutoThreshold_CheckedChanged);
            // 
            // groupBoxThresholdIteration
            // 
            this.groupBoxThresholdIteration.Controls.Add(this.thresholdIterations);
            this.groupBoxThresholdIteration.Location = new System.Drawing.Point(6, 69);
            this.groupBoxThresholdIteration.Name = "groupBoxThresholdIteration";
            this.groupBoxThresholdIteration.Size = new System.Drawing.Size(145, 51);
            this.groupBoxThresholdIteration.TabIndex = 19;
            this.groupBoxThresholdIteration.TabStop = false;
            this.groupBoxThresholdIteration.Text = "Iteration count - xx";
            // 
            // thresholdIterations
            // 
            this.thresholdIterations.AutoSize = false;
            this.thresholdIterations.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.thresholdIterations.LargeChange = 50;
            this.thresholdIterations.Location = new System.Drawing.Point(3, 18);
            this.thresholdIterations.Maximum = 20;
            this.thresholdIterations.Minimum = 2;
            this.thresholdIterations.Name = "thresholdIterations";
            this.thresholdIterations.Size = new System.Drawing.Size(139, 30);
            this.thresholdIterations.TabIndex = 0;
            this.thresholdIterations.Value = 2;
            this.thresholdIterations.ValueChanged += new System.EventHandler(this.thresholdIteration_ValueChanged);
            // 
            // thresholdMethodIteration
            // 
            this.thresholdMethodIteration.Location = new System.Drawing.Point(6, 40);
            this.thresholdMethodIteration.Name = "thresholdMethodIteration";
            this.thresholdMethodIteration.Size = new System.Drawing.Size(63, 17);
            this.thresholdMethodIteration.TabIndex = 2;
            this.thresholdMethodIteration.TabStop = true;
            this.thresholdMethodIteration.Text = "Iteration";
            this.thresholdMethodIteration.CheckedChanged += new System.EventHandler(this.thresholdMethodIteration_CheckedChanged);
            // 
            // thresholdMethod1D2D
            // 
            this.thresholdMethod1D2D.Location = new System.Drawing.Point(72, 40);
            this.thresholdMethod1D2D.Name = "thresholdMethod1D2D";
            this.thresholdMethod1D2D.Size = new System.Drawing.Size(58, 17);
            this.thresholdMethod1D2D.TabIndex = 1;
            this.thresholdMethod1D2D.TabStop = true;
            this.thresholdMethod1D2D.Text = "1D/2D";
            this.thresholdMethod1D2D.CheckedChanged += new System.EventHandler(this.thresholdMethod1D2D_CheckedChanged);
            // 
            // thresholdMethodManual
            // 
            this.thresholdMethodManual.Location = new System.Drawing.Point(6, 19);
            this.thresholdMethodManual.Name = "thresholdMethodManual";
            this.thresholdMethodManual.Size = new System.Drawing.Size(60, 17);
            this.thresholdMethodManual.TabIndex = 0;
            this.thresholdMethodManual.TabStop = true;
            this.thresholdMethodManual.Text = "Manual";
            this.thresholdMethodManual.CheckedChanged += new System.EventHandler(this.thresholdMethodStandard_CheckedChanged);
            // 
            // groupThreshold2D
            // 
            this.groupThreshold2D.Controls.Add(this.threshold2);
            this.groupThreshold2D.Location = new System.Drawing.Point(345, 63);
            this.groupThreshold2D.Name = "groupThreshold2D";
            this.groupThreshold2D.Size = new System.Drawing.Size(427, 47);
            this.groupThreshold2D.TabIndex = 19;
            this.groupThreshold2D.TabStop = false;
            this.groupThreshold2D.Text = "Threshold 2D - xxx";
            // 
            // threshold2
            // 
            this.threshold2.AutoSize = false;
            this.threshold2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.threshold2.LargeChange = 50;
            this.threshold2.Location = new System.Drawing.Point(3, 14);
            this.threshold2.Maximum = 750;
            this.threshold2.Minimum = 150;
            this.threshold2.Name = "threshold2";
            this.threshold2.Size = new System.Drawing.Size(421, 30);
            this.threshold2.TabIndex = 0;
            this.threshold2.TickFrequency = 25;
            this.threshold2.Value = 150;
            this.threshold2.ValueChanged += new System.EventHandler(this.threshold2D_ValueChanged);
            // 
            // buttonCloseImage
            // 
            this.buttonCloseImage.Location = new System.Drawing.Point(10, 76);
            this.buttonCloseImage.Name = "buttonCloseImage";
            this.buttonCloseImage.Size = new System.Drawing.Size(169, 31);
            this.buttonCloseImage.TabIndex = 19;
            this.buttonCloseImage.Text = "Close image";
            this.buttonCloseImage.Click += new System.EventHandler(this.buttonCloseImage_Click);
            // 
            // groupThreshold1D
            // 
            this.groupThreshold1D.Controls.Add(this.threshold1);
            this.groupThreshold1D.Location = new System.Drawing.Point(345, 8);
            this.groupThreshold1D.Name = "groupThreshold1D";
            this.groupThreshold1D.Size = new System.Drawing.Size(427, 47);
            this.groupThreshold1D.TabIndex = 18;
            this.groupThreshold1D.TabStop = false;
            this.groupThreshold1D.Text = "Threshold 1D - xxx";
            // 
            // threshold1
            // 
            this.threshold1.AutoSize = false;
            this.threshold1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.threshold1.LargeChange = 50;
            this.threshold1.Location = new System.Drawing.Point(3, 14);
            this.threshold1.Maximum = 750;
            this.threshold1.Minimum = 150;
            this.threshold1.Name = "threshold1";
            this.threshold1.Size = new System.Drawing.Size(421, 30);
            this.threshold1.TabIndex = 0;
            this.threshold1.TickFrequency = 25;
            this.threshold1.Value = 150;
            this.threshold1.ValueChanged += new System.EventHandler(this.threshold1D_ValueChanged);
            // 
            // removePeas
            // 
            this.removePeas.Checked = true;
            this.removePeas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.removePeas.Location = new System.Drawing.Point(520, 116);
            this.removePeas.Name = "removePeas";
            this.removePeas.Size = new System.Drawing.Size(102, 17);
            this.removePeas.TabIndex = 16;
            this.removePeas.Text = "Remove \"peas\"";
            this.removePeas.CheckedChanged += new System.EventHandler(this.removePeas_CheckedChanged);
            // 
            // buttonLoadImage
            // 
            this.buttonLoadImage.Location = new System.Drawing.Point(10, 8);
            this.buttonLoadImage.Name = "buttonLoadImage";
            this.buttonLoadImage.Size = new System.Drawing.Size(169, 31);
            this.buttonLoadImage.TabIndex = 15;
            this.buttonLoadImage.Text = "Load image";
            this.buttonLoadImage.Click += new System.EventHandler(this.buttonLoadImage_Click);
            // 
            // invertColors
            // 
            this.invertColors.Location = new System.Drawing.Point(654, 116);
            this.invertColors.Name = "invertColors";
            this.invertColors.Size = new System.Drawing.Size(122, 17);
            this.invertColors.TabIndex = 14;
            this.invertColors.Text = "Invert image colors";
            this.invertColors.CheckedChanged += new System.EventHandler(this.invertColor_CheckedChanged);
            // 
            // showImageProcessing
            // 
            this.showImageProcessing.Checked = true;
            this.showImageProcessing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showImageProcessing.Location = new System.Drawing.Point(345, 116);
            this.showImageProcessing.Name = "showImageProcessing";
            this.showImageProcessing.Size = new System.Drawing.Size(167, 17);
            this.showImageProcessing.TabIndex = 12;
            this.showImageProcessing.Text = "Show image preprocessing";
            this.showImageProcessing.CheckedChanged += new System.EventHandler(this.showImageProcessing_CheckedChanged);
            // 
            // readBarcodesButton
            // 
            this.readBarcodesButton.Enabled = false;
            this.readBarcodesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.readBarcodesButton.Location = new System.Drawing.Point(10, 42);
            this.readBarcodesButton.Name = "readBarcodesButton";
            this.readBarcodesButton.Size = new System.Drawing.Size(169, 31);
            this.readBarcodesButton.TabIndex = 1;
            this.readBarcodesButton.Text = "Read barcodes";
            this.readBarcodesButton.Click += new System.EventHandler(this.buttonReadBarcodes_Click);
            // 
            // buttonConvertToGray
            // 
            this.buttonConvertToGray.Location = new System.Drawing.Point(345, 64);
            this.buttonConvertToGray.Name = "buttonConvertToGray";
            this.buttonConvertToGray.Size = new System.Drawing.Size(128, 32);
            this.buttonConvertToGray.TabIndex = 28;
            this.buttonConvertToGray.Text = "Convert To Gray";
            this.buttonConvertToGray.Visible = false;
            this.buttonConvertToGray.Click += new System.EventHandler(this.buttonConvertToGray_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Graphics files|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.tif;*.tiff;*.png;*.gif;*.tga";
            this.openFileDialog1.InitialDirectory = @"..\..\Images\";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(784, 582);
            this.Controls.Add(this.panel1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VintaSoft Barcode Reader Demo v3.2";
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpImage.ResumeLayout(false);
            this.Panel5.ResumeLayout(false);
            this.Panel4.ResumeLayout(false);
            this.PanelPictureBox.ResumeLayout(false);
            this.PanelOutputText.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.GroupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.maxThreadsCount)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.minConfidence)).EndInit();
            this.GroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barcodesToRead)).EndInit();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scanInterval)).EndInit();
            this.barcodeTypesGroupBox.ResumeLayout(false);
            this.groupAustralianPostCustomInfo.ResumeLayout(false);
            this.tpResults.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBoxThresholdMethod.ResumeLayout(false);
            this.groupBoxThresholdIteration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.thresholdIterations)).EndInit();
            this.groupThreshold2D.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.threshold2)).EndInit();
            this.groupThreshold1D.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.threshold1)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion 

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop until the form closes. The STAThread attribute on Main is
			// needed because common dialogs such as the open file dialog require a single-threaded
			// apartment.
			Application.Run(new Form1());
		}
		#endregion

		#region Button click events

		/// <summary>
		/// Loads the image.
		/// </summary>
		private void buttonLoadImage_Click(object sender, System.EventArgs e)
		{
			// Ctrl+O in Form1_KeyDown uses the same path.
			RunOpenDialog();
		}

		/// <summary>
		/// Reads the barcodes from the image.
		/// </summary>
		private void buttonReadBarcodes_Click(object sender, System.EventArgs e)
		{
			// The button is disabled while no image is open; this guard also covers any direct
			// call.
			if (_image == null)
				return;

			//set image tab to the active tab
			if (tabControl.SelectedTab != tpImage)
				tabControl.SelectedTab = tpImage;

			// ReadBarcodes runs on the UI thread and blocks it. Refresh repaints now, so the
			// placeholder text is visible during the read.
			outputText.Text = "Recognize...";
			Refresh();

			//initialize the barcode types to be recogonized
			InitBarcodeTypes();
			//initialize scan direction
			InitScanDirection();
			//initialize custom settings
			InitCustomParametrs();


			//recognize the barcode
			_infos = _barcodeReader.ReadBarcodes(_image);


			//show threshold values in textEdit boxes
			_disableThreshold1ChangeEvent = true;
			// In automatic mode the threshold the reader chose is copied to the slider for
			// display. The TrackBar raises ValueChanged only when the value differs, and the flag
			// set just before stops threshold1ChangeValue from reprocessing the preview here.
			// Assigning a value outside 150..750 makes the TrackBar throw.
			if (thresholdMethodAuto.Checked)
				threshold1.Value = _barcodeReader.Settings.Threshold;
			// Cleared so that later slider moves refresh the preview again.
			_disableThreshold1ChangeEvent = false;

			// Counts barcodes with confidence above 95, the same cut that later draws a green
			// outline.
			int cnt = 0;
			System.Text.StringBuilder allResults = new System.Text.StringBuilder();
			for (int i = 0; i < _infos.Length; i++)
			{
				// Builds the long report for the Results tab in reader order, numbered by index.
				allResults.Append(GetLongInfo(i, _infos[i]));
				if (_infos[i].Confidence > 95)
					cnt++;
			}

			//check recognize time
			double ms = _barcodeReader.RecognizeTime.TotalMilliseconds;

			string shortResult = null;
			// Example: three barcodes, two above 95, and a time of 0 ms give "3 barcode(s) found,
			// 2 with confidence >95%, recognize time <1 ms.".
			if (_infos.Length > 0)
			{
				shortResult = 
					_infos.Length.ToString()+" barcode(s) found, "+
					cnt.ToString()+" with confidence >95%, recognize time "+
					(ms <= double.Epsilon ? "<1" : ms.ToString())+" ms.";
			}
			else 
			{
				// With no barcodes found, the summary suggests settings to change instead of
				// listing results.
				shortResult = 
					"No barcodes found."+Environment.NewLine+Environment.NewLine+
					"You should try to change barcode recognition settings, for example decrease scan interval, use advanced threshold mode, add new scan direction, etc if you are sure that image contains a barcode."+
					Environment.NewLine+Environment.NewLine+
					"Please send image with barcode to support@barcodes.example if you cannot recognize barcode - we will do the best to help you.";
			}

			// The Results tab gets the file name, the summary and a blank line, then every long
			// entry.
			extendedInfo.Text = 
				_fileName+Environment.NewLine+
				shortResult+Environment.NewLine+Environment.NewLine;
			extendedInfo.Text += allResults.ToString();

			// A fresh builder holds the Image tab text: the summary, then one short block per
			// barcode.
			allResults = new System.Text.StringBuilder();
			//to show result in text edit control
			allResults.Append(shortResult);
			allResults.Append(Environment.NewLine);
			allResults.Append(Environment.NewLine);
			//append the brief information about all recognized barcodes
			for (int i = 0; i < _infos.Length; i++)
				allResults.Append(GetShortInfo(i, _infos[i]));
			outputText.Text = allResults.ToString();


			//now draw rectangles around barcodes
			Bitmap image;
			//get the image
			if (showImageProcessing.Checked == false)
				//the source image
				image = new Bitmap(_image);
			else //get the thresholded image image
				image = (Bitmap)_barcodeReader.ProcessImage(_image, _lastThresholdEdit);

			// Labels the tab with the 1D or 2D threshold, chosen by _lastThresholdEdit, when the
			// preview is on.
			UpdateImageText();

			//get graphics, draw the rectangles, the strings for barcodes
			System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(image);
			// With the preview off, the outlines go on a copy made by new Bitmap, so _image itself
			// stays unmarked.
			Brush brush = Brushes.Blue;
			System.Drawing.Font font = new System.Drawing.Font("Courier New", 8);
			for (int i = 0; i < _infos.Length; i++)
			{
				Vintasoft.Barcode.IBarcodeInfo inf = _infos[i];
				// Pen per confidence: above 95 is green and 3 px wide, 50 or less is red, anything
				// between is blue and 1 px. Example: 96 gives green, 70 gives blue, 50 gives red.
				Pen pen = new Pen(Color.Blue);
				if (inf.Confidence > 95)
				{
					pen.Color = Color.Green;
					pen.Width = 3;
				}
				if (inf.Confidence <= 50)
				{
					pen.Color = Color.Red;
				}

				// The four corners are joined line by line, so a skewed or rotated region is drawn
				// as its true quadrilateral rather than an axis-aligned box.
				gr.DrawLine(pen, inf.Region.LeftTop, inf.Region.RightTop);
				gr.DrawLine(pen, inf.Region.RightTop, inf.Region.RightBottom);
				gr.DrawLine(pen, inf.Region.RightBottom, inf.Region.LeftBottom);
				gr.DrawLine(pen, inf.Region.LeftBottom, inf.Region.LeftTop);
				// A 1×1 red square marks the LeftTop corner, the point the text label is placed
				// from.
				gr.DrawRectangle(Pens.Red, inf.Region.LeftTop.X, inf.Region.LeftTop.Y, 1, 1);
				pen.Dispose();

				// Draws "[index]: value" 20 px above LeftTop. A region near the top edge gives a
				// negative y, and the text is cut off there.
				gr.DrawString(string.Format("[{0}]: {1}", i, inf.Value), font, brush, inf.Region.LeftTop.X, inf.Region.LeftTop.Y - 20);
			}
			// The font and Graphics are released here. The stock Blue brush and Red pen belong to
			// the framework and are not disposed.
			font.Dispose();
			gr.Dispose();

			// ShowImage also disposes the bitmap shown before, unless it is one of the held
			// images.
			ShowImage(image);
		}

		/// <summary>
		/// Closes the image.
		/// </summary>
		private void buttonCloseImage_Click(object sender, System.EventArgs e)
		{
			CloseImage();
		}

		#endregion

		#region Image routines
		/// <summary>
		/// Clears the text info.
		/// </summary>
		private void ClearTextInfo()
		{
			extendedInfo.Clear();
			outputText.Clear();
			// Resets the position readout to the format that pictureBox1_MouseMove writes.
			currentBarcodeInfo.Text = "(0,0)";
		}

		/// <summary>
		/// Closes the image.
		/// </summary>
		private void CloseImage()
		{
            // Puts back the base title, without a file name.
            this.Text = formName;

			// Detached before disposal, so the picture box never paints a disposed image.
			pictureBox1.Image = null;
			if (_image != null)
            {
                // The two fields differ only after a gray conversion. In that case the file's
                // image is disposed here and the converted one below. When they are the same
                // object, disposing _image once is enough.
                if (_imageFromFile != _image)
                {
                    _imageFromFile.Dispose();
                    _imageFromFile = null;
                }
				_image.Dispose();
				_image = null;
			}

			// Both buttons stay disabled, and Convert To Gray hidden, until an image is opened.
			buttonCloseImage.Enabled = readBarcodesButton.Enabled = false;
			buttonConvertToGray.Visible = false;

			// The Image tab caption shows that nothing is open.
			tpImage.Text = imageTextNone;
			// OpenImage enables these again according to the new image's pixel format.
			groupBoxThresholdMethod.Enabled = groupThreshold1D.Enabled = groupThreshold2D.Enabled = false;

			ClearTextInfo();
		}

		/// <summary>
		/// Opens the image.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		private void OpenImage(string fileName)
		{
			// The open image, and its gray conversion, are closed and disposed first.
			CloseImage();
			ClearTextInfo();

			// Enabled before the load; the catch below turns them off again on failure.
			buttonCloseImage.Enabled = readBarcodesButton.Enabled = true;

			// Kept for the title, the Results report and the title set by the Image overload.
			_fileName = fileName;

			try
			{
				// Image.FromFile throws OutOfMemoryException for an unsupported format and
				// FileNotFoundException for a missing file; both end in the same message. The file
				// stays open until the image is disposed.
				_image = Image.FromFile(_fileName);
                // Both fields hold the same object until buttonConvertToGray_Click replaces
                // _image.
                _imageFromFile = _image;
			}
			catch (Exception)
			{
				// No image is open now, so the buttons are disabled again.
				buttonCloseImage.Enabled = readBarcodesButton.Enabled = false;
				// Only the file name is shown, not the full path.
				MessageBox.Show(string.Format("Image '{0}' has unsupported format.", Path.GetFileName(_fileName)), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// _image was never assigned, so it stays null and the null checks in other
				// handlers treat the form as empty.
				return;
			}

			//select page
			_formPageSelect.SelectFrame(_image);

			tpImage.Text = imageTextSource;
			pictureBox1.Image = _image;
			// A 1-bit indexed image is already black-white, so there is nothing to threshold.
			bool isBlackWhite = _image.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed;
			groupBoxThresholdMethod.Enabled = groupThreshold2D.Enabled = !isBlackWhite;
			// The 1D slider needs both a non-automatic method and an enabled method group.
			// Example: a color image with Manual gives enabled; the same image with Automatic, or
			// any 1-bit image, gives disabled.
			groupThreshold1D.Enabled = !thresholdMethodAuto.Checked && groupBoxThresholdMethod.Enabled;
			// Hidden by default and shown below only for 1-bit images.
			buttonConvertToGray.Visible = false;
			if (isBlackWhite)
			{
                outputText.Text = "Threshold option is disabled because image is black-white.";
                // Converting to gray makes the threshold options usable for this image.
                buttonConvertToGray.Visible = true;
                buttonConvertToGray.Enabled = true;
            }
			else
			{
				// Clears any message left from earlier work.
				outputText.Text = "";
                buttonConvertToGray.Enabled = false;
            }
			
			tabControl.SelectedTab = tpImage;
			// Example title: the base name followed by "[scan.png]".
			this.Text = formName + "[" + Path.GetFileName(_fileName) + "]";
		}


        /// <summary>
        /// Opens the image.
        /// </summary>
        /// <param name="image">The image.</param>
        private void OpenImage(Image image)
        {
            // No CloseImage here. _imageFromFile keeps the file's image, so CloseImage later
            // disposes both, and a repeat conversion again starts from the file's image.
            _image = image;

            //select page
            _formPageSelect.SelectFrame(_image);

            tpImage.Text = imageTextSource;
            pictureBox1.Image = _image;
            // Same checks as the file overload. For a result that is not 1-bit the button stays
            // visible but disabled, because Visible is not reset here.
            bool isBlackWhite = _image.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed;
            groupBoxThresholdMethod.Enabled = groupThreshold2D.Enabled = !isBlackWhite;
            groupThreshold1D.Enabled = !thresholdMethodAuto.Checked && groupBoxThresholdMethod.Enabled;
            if (isBlackWhite)
            {
                outputText.Text = "Threshold option is disabled because image is black-white.";
                buttonConvertToGray.Visible = true;
                buttonConvertToGray.Enabled = true;
            }
            else
            {
                outputText.Text = "";
                buttonConvertToGray.Enabled = false;
            }
            
            tabControl.SelectedTab = tpImage;
            // The title still uses the name of the file originally opened.
            this.Text = formName + "[" + Path.GetFileName(_fileName) + "]";
        }

		/// <summary>
		/// Updates the image text threshold depending on the selected radio buttons
		/// </summary>
		private void UpdateImageText()
		{
			string imageText;

			// Example: preview on, 2D edited last, Threshold2D 600 gives "Image [threshold 600]".
			// With the preview off the caption is the source text.
			if (showImageProcessing.Checked)
				imageText = string.Format(imageTextThreshold, 
					_lastThresholdEdit == BarcodeInfoClass.OneD ?
					_barcodeReader.Settings.Threshold1D :
					_barcodeReader.Settings.Threshold2D);
			else
				imageText = imageTextSource;

			//update the text image only if new text is assigned
			if (tpImage.Text != imageText)
				tpImage.Text = imageText;
		}

		/// <summary>
		/// Shows a bitmap made from the open image; the bitmap shown before is disposed, unless it
		/// is the open image itself.
		/// </summary>
		private void ShowImage(Image image)
		{
			// The old image is read before the swap so that it can be disposed after the new one
			// is in place.
			Image shown = pictureBox1.Image;
			pictureBox1.Image = image;
			// _image and _imageFromFile are still owned by the form and released only by
			// CloseImage, so they are skipped here.
			if (shown != null && shown != _image && shown != _imageFromFile)
				shown.Dispose();
		}

        /// <summary>
        /// Updates the image.
        /// </summary>
		private void UpdateImage()
		{
			// With nothing open there is nothing to preview.
			if (_image == null)
				return;

			//get the image
			Bitmap image = new Bitmap(_image);
			// With the preview on, the copy goes to ProcessImage and the using block disposes it
			// once the processed bitmap is back. With the preview off, the plain copy is shown, so
			// ShowImage can later dispose it without touching _image.
			if (showImageProcessing.Checked)
			{
				//threshold the source image
				using (Bitmap copy = image)
					image = (Bitmap)_barcodeReader.ProcessImage(copy, _lastThresholdEdit);
				// In automatic mode the slider shows the threshold the reader just used. If the
				// value differs, ValueChanged runs threshold1ChangeValue, which can call
				// UpdateImage again.
				if (thresholdMethodAuto.Checked)
					threshold1.Value = _barcodeReader.Settings.Threshold;
			}

			//show image
			ShowImage(image);

			//update text threshold
			UpdateImageText();
		}

        /// <summary>
        /// Method Form1_Load of class Form1 is called when the form is loaded.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
		{
			//get default min confidence
			minConfidence.Value = _barcodeReader.Settings.MinConfidence;

			//get default iteration count
			thresholdIterations.Maximum = 30;
			// The maximum is raised before the value is set, because a TrackBar value outside
			// Minimum..Maximum throws.
			thresholdIterations.Value = 5;

			//get the default thresholds
			threshold2.Value = _barcodeReader.Settings.Threshold2D;
			// Each assignment runs the change method only if it differs from the designer's 150.
			threshold1.Value = _barcodeReader.Settings.Threshold1D;
			// Runs updateAutoThreshold, which sets the caption format and hides the 2D and
			// iteration groups. UpdateImage returns at once because no image is open yet.
			thresholdMethodAuto.Checked = true;



			//close all images
			CloseImage();

			// These two sliders start from the reader's defaults.
			barcodesToRead.Value = _barcodeReader.Settings.MaxBarcodes;
			scanInterval.Value = _barcodeReader.Settings.ScanInterval;

			// Called directly because ValueChanged does not fire when the default equals the
			// designer value, and the label must still match.
			scanInterval_ValueChanged(null, null);

			// The designer value is 1, so setting 2 fires maxThreadsCount_ValueChanged, which
			// pushes 2 to the reader and the label.
			int maximalThreadsCount = 2;
			maxThreadsCount.Maximum = maximalThreadsCount;
			maxThreadsCount.Value = maximalThreadsCount;

			// 45° starts unchecked, so this hides the diagonal marks.
			UpdateDirectionAngle45();
        }

        /// <summary>
        /// Barcode types are initializing.
        /// </summary>
		private void InitBarcodeTypes()
		{
			// Starts from None, and each checked box ORs in its flags. Example: the designer
			// defaults Code 39, EAN, UPC-A and Code 128 give Code39|EAN8|EAN13|UPCA|Code128; no
			// boxes checked gives None.
			BarcodeType barcodeTypes = BarcodeType.None;
			if (barcodeCode11.Checked)
				barcodeTypes |= BarcodeType.Code11;
			if (barcodeCode39.Checked)
				barcodeTypes |= BarcodeType.Code39;
			if (barcodeCode93.Checked)
				barcodeTypes |= BarcodeType.Code93;
			if (barcodeCode128.Checked)
				barcodeTypes |= BarcodeType.Code128;
			if (barcodeCodabar.Checked)
				barcodeTypes |= BarcodeType.Codabar;
			// One box can add two types: EAN adds EAN8 and EAN13, Plus adds PlusTwo and PlusFive,
			// PDF417 adds PDF417 and MicroPDF417.
			if (barcodeEAN.Checked)
				barcodeTypes |= BarcodeType.EAN8 | BarcodeType.EAN13;
			if (barcodeEANPlus.Checked)
				barcodeTypes |= BarcodeType.PlusTwo | BarcodeType.PlusFive;
			if (barcodeI25.Checked)
				barcodeTypes |= BarcodeType.I25;
			if (barcodeS25.Checked)
				barcodeTypes |= BarcodeType.S25;
			if (barcodeUPCA.Checked)
				barcodeTypes |= BarcodeType.UPCA;
			if (barcodeUPCE.Checked)
				barcodeTypes |= BarcodeType.UPCE;
			if (barcodeTelepen.Checked)
				barcodeTypes |= BarcodeType.Telepen;
			if (barcodePlanet.Checked)
				barcodeTypes |= BarcodeType.Planet;
			if (barcodePostnet.Checked)
				barcodeTypes |= BarcodeType.Postnet;
			if (barcodeIntelligentMail.Checked)
				barcodeTypes |= BarcodeType.IntelligentMail;
			if (barcodeRoyalMail.Checked)
				barcodeTypes |= BarcodeType.RoyalMail;
			if (patchCode.Checked)
				barcodeTypes |= BarcodeType.PatchCode;
			//2D
			if (barcodePDF417.Checked)
				barcodeTypes |= BarcodeType.PDF417 | BarcodeType.MicroPDF417;
			if (barcodeDataMatrix.Checked)
				barcodeTypes |= BarcodeType.DataMatrix;
			if (barcodeQR.Checked)
				barcodeTypes |= BarcodeType.QR;

			// The customer-info format is written only when Australian Post is checked; otherwise
			// the reader keeps its earlier value. If no radio is checked, that value is also left
			// unchanged.
			if (barcodeAustralian.Checked)
			{
				barcodeTypes |= BarcodeType.AustralianPost;
				if (australianPostCustomInfoNone.Checked)
					_barcodeReader.Settings.AustralianPostCustomerInfoFormat = AustralianPostCustomerInfoFormat.None;
				else if (australianPostCustomInfoTableN.Checked)
					_barcodeReader.Settings.AustralianPostCustomerInfoFormat = AustralianPostCustomerInfoFormat.TableN;
				else if (australianPostCustomInfoTableC.Checked)
					_barcodeReader.Settings.AustralianPostCustomerInfoFormat = AustralianPostCustomerInfoFormat.TableC;
				else if (australianPostCustomInfoCustom.Checked)
					_barcodeReader.Settings.AustralianPostCustomerInfoFormat = AustralianPostCustomerInfoFormat.Custom;
			}

			// Assigned once, after all flags are collected.
			_barcodeReader.Settings.ScanBarcodeTypes = barcodeTypes;
		}

		/// <summary>
		/// Scan direction are initializing.
		/// </summary>
		private void InitScanDirection()
		{
			// Reset first, so a direction unchecked since an earlier read does not linger.
			_barcodeReader.Settings.ScanDirection = ScanDirection.None;

			if (directionLR.Checked) 
				_barcodeReader.Settings.ScanDirection |= ScanDirection.LeftRight;
			if (directionRL.Checked)
				_barcodeReader.Settings.ScanDirection |= ScanDirection.RightLeft;
			if (directionTB.Checked)
				_barcodeReader.Settings.ScanDirection |= ScanDirection.TopBottom;
			if (directionBT.Checked)
				_barcodeReader.Settings.ScanDirection |= ScanDirection.BottomTop;
			// A single Angle45 flag stands for all diagonals; the four diagonal boxes are not
			// read.
			if (directionAngle45.Checked)
				_barcodeReader.Settings.ScanDirection |= ScanDirection.Angle45;
		}

		/// <summary>
		/// Custom settings are initializing.
		/// </summary>
		private void InitCustomParametrs()
		{
			//misc flags
			_barcodeReader.Settings.UseCode39ExtendedDecodeTable = useCode39ExtendedDecodeTable.Checked;
			// The distorted-search options are copied even when their barcode type is unchecked
			// and the box is disabled.
			_barcodeReader.Settings.OptionalCheckSum = optionalChecksum.Checked;
			_barcodeReader.Settings.SearchDistortedDataMatrixBarcodes = searchDistortedDataMatrixBarcodes.Checked;
			_barcodeReader.Settings.SearchDistortedQRBarcodes = searchDistortedQRBarcodes.Checked;
			//max barcodes
			_barcodeReader.Settings.MaxBarcodes = barcodesToRead.Value;
			// Copied again here, though maxThreadsCount_ValueChanged already keeps it current.
			_barcodeReader.Settings.MaximalThreadsCount = maxThreadsCount.Value;

			// Manual writes the single Threshold. Every other mode, automatic included, writes the
			// 1D/2D pair.
			if (thresholdMethodManual.Checked)
				_barcodeReader.Settings.Threshold = threshold1.Value;
			else
			{
				_barcodeReader.Settings.Threshold1D = threshold1.Value;
				_barcodeReader.Settings.Threshold2D = threshold2.Value;
			}

            //scan interval
            _barcodeReader.Settings.ScanInterval = scanInterval.Value;
            //set the "remove peas" tag
            _barcodeReader.Settings.RemovePeas = removePeas.Checked;
            //invert image colors
            _barcodeReader.Settings.InvertImageColors = invertColors.Checked;
            //set minimal confidence
            _barcodeReader.Settings.MinConfidence = minConfidence.Value;
            //set the iteration count
            if (thresholdMethodIteration.Checked)
                _barcodeReader.Settings.ThresholdIterations = thresholdIterations.Value;
            else
                _barcodeReader.Settings.ThresholdIterations = 1;

            // Manual, 1D/2D and Iteration all map to Advanced; they differ only in which threshold
            // properties were written above and in the iteration count, which is the slider value
            // in iteration mode and 1 otherwise.
            if (thresholdMethodAuto.Checked)
                _barcodeReader.Settings.ThresholdMode = ThresholdMode.Auto;
            else
                _barcodeReader.Settings.ThresholdMode = ThresholdMode.Advanced;
		}

		/// <summary>
		/// Gets the short information about the specified barcode.
		/// </summary>
		/// <param name="n">The barcode number.</param>
		/// <param name="inf">The barcode.</param>
		/// <returns>Short information about the specified barcode</returns>
		private string GetShortInfo(int n, Vintasoft.Barcode.IBarcodeInfo inf)
		{
			// Example block: "[0:Code39]", then Value, rounded Confidence with "%", Threshold and
			// Region lines, then a blank line.
			string info = "";
			info += string.Format("[{0}:{1}]", n, inf.BarcodeType)+Environment.NewLine;
			info += string.Format("Value: {0}", inf.Value)+Environment.NewLine;
			info += string.Format("Confidence: {0}%", Math.Round(inf.Confidence))+Environment.NewLine;
			info += string.Format("Threshold: {0}", inf.Threshold)+Environment.NewLine;
			info += string.Format("Region: {0}", inf.Region)+Environment.NewLine;
			info += Environment.NewLine;
			return info;
		}

        /// <summary>
        /// Gets the long information about the specified barcode.
        /// </summary>
        /// <param name="n">The barcode number.</param>
        /// <param name="info">The barcode.</param>
        /// <returns>Long information about the specified barcode</returns>
		private string GetLongInfo(int n, Vintasoft.Barcode.IBarcodeInfo info)
		{
			string ostr = "";
			// All 1D barcodes share one indented four-line format.
			if (info.BarcodeInfoClass == BarcodeInfoClass.OneD)
			{
				// Confidence shows "N/A" when it equals the library's ConfidenceN_A marker, and
				// otherwise the number followed by "%".
				ostr += string.Format("{0}. [{1}]{2}   Value:      {3}{2}   Region:     {4}{2}   Confidence: {5}{2}",
					n, info.BarcodeType, Environment.NewLine,
					info.Value, info.Region,
					info.Confidence == BarcodeInfo.BarcodeInfoBase.ConfidenceN_A ? "N/A" : info.Confidence.ToString() + "%");
			}
			else
			{
				// Only PDF417/MicroPDF417, DataMatrix and QR get details. Any other 2D type adds
				// only the trailing blank line.
				switch (info.BarcodeType)
				{
					case BarcodeType.PDF417:
					case BarcodeType.MicroPDF417:
						// Both PDF417 variants are cast to the same PDF417Info type.
						BarcodeInfo.PDF417Info pdf417Info = (BarcodeInfo.PDF417Info)info;
						System.Text.StringBuilder sbs = new System.Text.StringBuilder(
							n + ". [PDF417]" + Environment.NewLine +
							"  " + pdf417Info.Region + Environment.NewLine);
						// A null value is skipped. Otherwise the format puts a blank line, "
						// VALUE: ", a new line, then the value indented, with every char 0
						// replaced by '_' so it shows in the text box.
						if (pdf417Info.Value != null)
							sbs.Append(
								string.Format("{0}  VALUE: {0}    {1}{0}", Environment.NewLine, pdf417Info.Value.Replace((char)0, '_')));
						sbs.Append("  Value items: " + Environment.NewLine);
						for (int i = 0; i < pdf417Info.ValueItems.Length; i++)
						{
							BarcodeInfo.IPDF417ValueItem valueItem = pdf417Info.ValueItems[i];
							// Binary and Text items print their text. Bytes items also get a hex
							// dump. Any other mode prints only the line break.
							switch (valueItem.DecodingMode)
							{
								case BarcodeInfo.PDF417DecodingMode.Binary:
								case BarcodeInfo.PDF417DecodingMode.Text:
									sbs.Append(
										string.Format("    [{0}:{1}] {2}", i, valueItem.DecodingMode, valueItem));
									break;
								case BarcodeInfo.PDF417DecodingMode.Bytes:
									string dump = "";
									BarcodeInfo.PDF417ByteValueItem byteValueItem = (BarcodeInfo.PDF417ByteValueItem)valueItem;
									// Each byte becomes "    0x" plus two uppercase hex digits;
									// byte 10 gives "    0x0A ".
									for (int j = 0; j < byteValueItem.Value.Length; j++)
										dump += string.Format("    0x{0} ", byteValueItem.Value[j].ToString("X2"));

									sbs.Append(
										string.Format("    [{0}:{1}] {2} [{3}]", i, valueItem.DecodingMode, valueItem, dump));
									break;
							}
							sbs.Append(Environment.NewLine);
						}

						sbs.Append(Environment.NewLine);

						// Counts, confidence, error-correction figures and direction follow the
						// item list.
						sbs.Append("  Row codewords count: " + pdf417Info.RowCodewordsCount + Environment.NewLine);
						sbs.Append("  Lines count: " + pdf417Info.RowsCount + Environment.NewLine);
						sbs.Append("  Confidence: " + pdf417Info.Confidence + Environment.NewLine);
						sbs.Append("  Error correction level: " + pdf417Info.ErrorCorrectionLevel + Environment.NewLine);
						sbs.Append("  Error corrected: " + pdf417Info.CorrectedErrors + Environment.NewLine);
						sbs.Append("  Error not corrected: " + pdf417Info.NotCorrectedErrors + Environment.NewLine);
						sbs.Append("  Direction: " + pdf417Info.Direction + Environment.NewLine);
						ostr += sbs.ToString();
						break;
					case BarcodeType.DataMatrix:
						// The header names the DataMatrix symbol.
						BarcodeInfo.DataMatrixInfo dataMatrixInfo = (BarcodeInfo.DataMatrixInfo)info;
						System.Text.StringBuilder sb = new System.Text.StringBuilder(
							n + ". [DataMatrix " + dataMatrixInfo.Symbol.ToString() + "]" + Environment.NewLine +
							"  " + dataMatrixInfo.Region + Environment.NewLine);
						if (dataMatrixInfo.Value != null)
							sb.Append(
								string.Format("{0}  VALUE: {0}    {1}{0}", Environment.NewLine, dataMatrixInfo.Value.Replace((char)0, '_')));
						sb.Append("  Value items: " + Environment.NewLine);
						// Items are listed only when the array is not null.
						if (dataMatrixInfo.ValueItems != null)
							for (int i = 0; i < dataMatrixInfo.ValueItems.Length; i++)
							{
								sb.Append(
									string.Format("    [{0}] {1}" + Environment.NewLine, dataMatrixInfo.ValueItems[i].DecodingMode, dataMatrixInfo.ValueItems[i]));
							}

						sb.Append(Environment.NewLine);
						sb.Append("  Confidence: " + dataMatrixInfo.Confidence + Environment.NewLine);
						sb.Append("  Error corrected: " + dataMatrixInfo.CorrectedErrors + Environment.NewLine);
						sb.Append("  Error not corrected: " + dataMatrixInfo.NotCorrectedErrors + Environment.NewLine);
						ostr += sb.ToString();
						break;
					case BarcodeType.QR:
						BarcodeInfo.QRInfo qrInfo = (BarcodeInfo.QRInfo)info;

						// Reuses the sb declared in the DataMatrix case; all switch sections share
						// one scope.
						sb = new System.Text.StringBuilder(
							n + ".[QR " + qrInfo.Symbol.ToString() + "]" + Environment.NewLine +
							"  " + qrInfo.Region + Environment.NewLine);
						if (qrInfo.Value != null)
							sb.Append(
								string.Format("{0}  VALUE: {0}    {1}{0}", Environment.NewLine, qrInfo.Value.Replace((char)0, '_')));
						sb.Append("  Value items: " + Environment.NewLine);
						if (qrInfo.ValueItems != null)
							for (int i = 0; i < qrInfo.ValueItems.Length; i++)
							{
								sb.Append(
									string.Format("    [{0}] {1}" + Environment.NewLine,
										qrInfo.ValueItems[i].DecodingMode, qrInfo.ValueItems[i]));
							}

						sb.Append(Environment.NewLine);
						sb.Append("  Confidence: " + qrInfo.Confidence + Environment.NewLine);
						// Unlike DataMatrix, QR also reports its error correction level.
						sb.Append("  Error correction level: " + qrInfo.ErrorCorrectionLevel + Environment.NewLine);
						sb.Append("  Error corrected: " + qrInfo.CorrectedErrors + Environment.NewLine);
						sb.Append("  Error not corrected: " + qrInfo.NotCorrectedErrors + Environment.NewLine);
						ostr += sb.ToString();
						break;
				}
			}
			// A blank line separates entries.
			ostr += Environment.NewLine;
			return ostr;
		}

        /// <summary>
        /// Method invertColor_CheckedChanged is called when "invertColor" checkbox is clicked.
        /// </summary>
        private void invertColor_CheckedChanged(object sender, System.EventArgs e)
        {
			// Written at once so the preview reflects it; InitCustomParametrs writes it again
			// before a read.
			_barcodeReader.Settings.InvertImageColors = invertColors.Checked;
			if (showImageProcessing.Checked)
				UpdateImage();
		}

		/// <summary>
		/// Shows the open file dialog and opens the selected image.
		/// </summary>
		private void RunOpenDialog()
		{
			// Cancel keeps whatever image is open.
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
				OpenImage(openFileDialog1.FileName);
		}

		/// <summary>
		/// Method scanInterval_ValueChanged changes "scan interval" label.
		/// </summary>
        private void scanInterval_ValueChanged(object sender, System.EventArgs e)
        {
			labelScanInterval.Text = scanInterval.Value.ToString();
        }

		/// <summary>
		/// Method barcodesToRead_ValueChanged changes "barcodes to read" label.
		/// </summary>
        private void barcodesToRead_ValueChanged(object sender, System.EventArgs e)
        {
			// Only the label follows the slider; the value reaches the reader on Read.
			labelBarcodesToRead.Text = barcodesToRead.Value.ToString();
        }

		/// <summary>
		/// Method removePeas_CheckedChanged changes "removePeas" settings.
		/// </summary>
		private void removePeas_CheckedChanged(object sender, System.EventArgs e)
		{
			// Applied at once, like invert, so the preview can show its effect.
			_barcodeReader.Settings.RemovePeas = removePeas.Checked;
			if (showImageProcessing.Checked)
				UpdateImage();
		}

		/// <summary>
		/// When barcode "Australian" is checked the group for Australian Post customer informations should be enabled.
		/// </summary>
		private void barcodeAustralian_CheckedChanged(object sender, System.EventArgs e)
		{
			// The format choice is also read only when this type is checked.
			groupAustralianPostCustomInfo.Enabled = barcodeAustralian.Checked;
		}


		/// <summary>
		/// Method optionalChecksum_CheckedChanged change color of barcodes with optional checksum.
		/// </summary>
		private void optionalChecksum_CheckedChanged(object sender, System.EventArgs e)
		{
			// Red marks the types the optional-checksum option affects: Code 11, Interleaved and
			// Standard 2 of 5, and Code 39, plus the option itself.
			Color color = Color.Black;
			if (optionalChecksum.Checked)
				color = Color.Red;
			optionalChecksum.ForeColor = color;
			barcodeCode11.ForeColor = color;
			barcodeI25.ForeColor = color;
			barcodeS25.ForeColor = color;
			barcodeCode39.ForeColor = color;
		}

		/// <summary>
		/// Method barcodeTypesAllOrClear_Click check or clear all checkboxes with barcodes
		/// </summary>
		private void barcodeTypesAllOrClear_Click(object sender, System.EventArgs e)
		{
			// Controls lists only direct children, so the radios in the nested Australian Post
			// group are untouched, and labels and buttons fail the CheckBox test. The four option
			// boxes are excluded. Setting Checked fires the Code39, DataMatrix, QR and Australian
			// handlers, which enable or disable their dependent options.
			foreach (Object obj in barcodeTypesGroupBox.Controls)
				if (	obj is CheckBox && 
						obj != optionalChecksum && 
						obj != useCode39ExtendedDecodeTable && 
						obj != searchDistortedDataMatrixBarcodes && 
						obj != searchDistortedQRBarcodes)
						(obj as CheckBox).Checked = _setbarcodeTypesAll;
			// The flag alternates: the first click checks all, the next clears all, and so on,
			// whatever the boxes show.
			_setbarcodeTypesAll = !_setbarcodeTypesAll;
		}

		/// <summary>
		/// Shows the mouse position and the barcode under the mouse cursor.
		/// </summary>
		private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With no image, or with zoom on, the readout is not updated.
			if (_image == null || zoomImage.Checked)
				return;

			// Example readout: "(120,45)   [0:Code128] value", using picture-box client
			// coordinates tested directly against the regions.
			string info = string.Format("({0},{1})   ", e.X, e.Y);
			// _infos is null before the first read. The first region containing the point wins.
			if (_infos != null)
				for (int i = 0; i < _infos.Length; i++)
					if (_infos[i].Region.IsPointInRegion(new System.Drawing.Point(e.X, e.Y)))
					{
						info += string.Format("[{0}:{1}] {2}", i, _infos[i].BarcodeType, _infos[i].Value);
						break;
					}
			// Assigned only on change, so the label is not repainted on every mouse move.
			if (currentBarcodeInfo.Text != info)
				currentBarcodeInfo.Text = info;
		}

		/// <summary>
		/// Called when a key has been pressed.
		/// </summary>
		private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//if [Ctrl]+[O] is pressed
			if (e.Control == true && e.KeyCode == Keys.O)
				RunOpenDialog();
		}

		#endregion

		#region Threshold Change events

		/// <summary>
		/// Changes the threshold value.
		/// </summary>
		private void threshold1ChangeValue()
		{
			// Marks 1D as the last edit, so the preview processes as 1D.
			_lastThresholdEdit = BarcodeInfoClass.OneD;

			// The caption format comes from the chosen method; in iteration mode a value of 300
			// gives "Low threshold - 300".
			groupThreshold1D.Text = string.Format(threshold1Text, threshold1.Value);
			// Manual sets the single Threshold; the other modes set Threshold1D.
			if (thresholdMethodManual.Checked)
				_barcodeReader.Settings.Threshold = threshold1.Value;
			else
				_barcodeReader.Settings.Threshold1D = threshold1.Value;
			// Skipped while the read handler copies the automatic threshold to the slider.
			if (showImageProcessing.Checked && _disableThreshold1ChangeEvent == false)
				UpdateImage();
		}

		/// <summary>
		/// Changes the threshold2 value.
		/// </summary>
		private void threshold2ChangeValue()
		{
			// Marks 2D as the last edit, so the preview processes as 2D.
			_lastThresholdEdit = BarcodeInfoClass.TwoD;
			groupThreshold2D.Text = string.Format(threshold2Text, threshold2.Value);
			// The 2D value is written in every mode.
			_barcodeReader.Settings.Threshold2D = threshold2.Value;
			if (showImageProcessing.Checked)
				UpdateImage();
		}

		/// <summary>
		/// Threshold1s_ValueChanged.
		/// </summary>
        private void threshold1D_ValueChanged(object sender, System.EventArgs e)
		{
			threshold1ChangeValue();

		}

		/// <summary>
		/// Threshold2s_ValueChanged.
		/// </summary>
        private void threshold2D_ValueChanged(object sender, System.EventArgs e)
		{
			threshold2ChangeValue();
		}

		/// <summary>
		/// Handles the CheckedChanged event of the showImageProcessing control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void showImageProcessing_CheckedChanged(object sender, EventArgs e)
		{
			// UpdateImage handles both states and shows either processed or plain copies.
			UpdateImage();
		}

		/// <summary>
		/// Handles the CheckedChanged event of the thresholdMethodStandard control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void thresholdMethodStandard_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires on uncheck; only the newly checked case acts.
			if (thresholdMethodManual.Checked)
			{
				groupThreshold2D.Visible = false;
				groupBoxThresholdIteration.Visible = false;
				threshold1Text = thresholdText;

                // Called so the caption format and Settings.Threshold update at once and the
                // preview switches to 1D.
                threshold1ChangeValue();
			}
		}

		/// <summary>
		/// Handles the CheckedChanged event of the thresholdMethod1D2D control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void thresholdMethod1D2D_CheckedChanged(object sender, EventArgs e)
		{
			if (thresholdMethod1D2D.Checked)
			{
				// 1D/2D shows the second slider but not the iteration count.
				groupThreshold2D.Visible = true;
				groupBoxThresholdIteration.Visible = false;
				threshold1Text = threshold1DText;
				threshold2Text = threshold2DText;
				// Selecting 1D/2D always resets the sliders to 500 and 600. Both change methods are
				// called directly so the captions pick up the 1D/2D formats even when the values
				// did not change. threshold2 goes last, so it is the last edit and the preview
				// shows 2D processing.
				threshold1.Value = 500;
				threshold2.Value = 600;
				threshold1ChangeValue();
				threshold2ChangeValue();
			}
		}

		/// <summary>
		/// Handles the CheckedChanged event of the thresholdMethodIteration control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void thresholdMethodIteration_CheckedChanged(object sender, EventArgs e)
		{
			if (thresholdMethodIteration.Checked)
			{
				groupThreshold2D.Visible = true;
				groupBoxThresholdIteration.Visible = true;
				threshold1Text = thresholdMinText;
				threshold2Text = thresholdMaxText;
				// The low value must not exceed the high. Example: 700 and 300 are reset to 500
				// and 600; equal values are kept.
				if (threshold1.Value > threshold2.Value)
				{
					threshold1.Value = 500;
					threshold2.Value = 600;

				}
				// 2D runs first and 1D last, so 1D ends as the last edit and the preview shows 1D
				// processing.
				threshold2ChangeValue();
				threshold1ChangeValue();
			}
		}

		/// <summary>
		/// Handles the ValueChanged event of the thresholdIteration control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void thresholdIteration_ValueChanged(object sender, EventArgs e)
		{
			// Example caption: "Iteration count - 5". The value reaches the reader only on Read.
			groupBoxThresholdIteration.Text = string.Format(iterationCountText, thresholdIterations.Value);

		}


		#endregion

		/// <summary>
		/// Handles the CheckedChanged event of the zoomImage control. Called when "zoomImage" checkbox is clicked.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void zoomImage_CheckedChanged(object sender, EventArgs e)
		{
			if (zoomImage.Checked)
			{
				// Detaching, switching to AutoSize and reattaching makes the box take the image's
				// own size; the panel's AutoScroll then offers scrollbars.
				Image image = pictureBox1.Image;
				pictureBox1.Image = null;
				pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
				setPictureBoxSize();
				pictureBox1.Image = image;
				// Cleared because the mouse readout stops updating while zoom is on.
				currentBarcodeInfo.Text = "";
			}
			else
			{
				// Switches back to stretching; the box size is not reset here.
				pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			}
		}

		/// <summary>
		/// Sets the size of the picture box.
		/// </summary>
		private void setPictureBoxSize()
		{
			// Uses the panel's client area, which excludes its border.
			pictureBox1.Size = new Size(PanelPictureBox.ClientSize.Width,PanelPictureBox.ClientSize.Height);
		}
		/// <summary>
		/// Handles the Resize event of the Form1 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void Form1_Resize(object sender, EventArgs e)
		{

			// In stretch mode the box keeps its size.
			if (zoomImage.Checked)
				setPictureBoxSize();
		}

		/// <summary>
		/// Handles the ValueChanged event of the minConfidence control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void minConfidence_ValueChanged(object sender, EventArgs e)
		{
			string text = "{0}%";
			// Checks run in order, so 100 is caught before the ≥95 case. Examples: 97 gives "97% -
			// show recognized barcodes", 70 gives "70% - show barcodes with errors", 30 keeps the
			// plain "30%".
			if (minConfidence.Value == 0)
			{
				text = "0% - show all barcodes";

			}
			else if (minConfidence.Value == 100)
			{
				text = "{0}% show recognized(no read errors) barcodes";
			}
			else if (minConfidence.Value >= 95)
			{
				text = "{0}% - show recognized barcodes";
			}
			else if (minConfidence.Value > 50)
			{
				text = "{0}% - show barcodes with errors";
			}

			minConfidenceLabel.Text = string.Format(text, minConfidence.Value);
		}

        /// <summary>
        /// Updates AutoThreshold flag.
        /// </summary>
		private void updateAutoThreshold()
		{
			// Automatic disables the 1D slider, hides the 2D and iteration groups and sets the
			// caption format.
			if (thresholdMethodAuto.Checked)
			{
				groupThreshold1D.Enabled = false;
				groupThreshold2D.Visible = false;
				groupBoxThresholdIteration.Visible = false;
				threshold1Text = thresholdText;
				_barcodeReader.Settings.ThresholdMode = ThresholdMode.Auto;
			}
			else
			{
				// Any other method uses Advanced mode and makes the 1D slider usable again.
				_barcodeReader.Settings.ThresholdMode = ThresholdMode.Advanced;
				groupThreshold1D.Enabled = true;
			}

			// Refreshes the preview; it returns at once when no image is open.
			UpdateImage();
		}

		/// <summary>
		/// Handles the CheckedChanged event of the AutoThreshold control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void AutoThreshold_CheckedChanged(object sender, EventArgs e)
		{
			// Fires when Automatic becomes checked and when it becomes unchecked.
			updateAutoThreshold();
		}

		/// <summary>
		/// Handles the CheckedChanged event of the barcodeCode39 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void barcodeCode39_CheckedChanged(object sender, EventArgs e)
		{
			// The extended decode table option is enabled only while Code 39 is selected.
			useCode39ExtendedDecodeTable.Enabled = barcodeCode39.Checked;

		}

		/// <summary>
		/// Handles the CheckedChanged event of the barcodeDataMatrix control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void barcodeDataMatrix_CheckedChanged(object sender, EventArgs e)
		{
			// The distorted-search option is enabled only while Data Matrix is selected.
			searchDistortedDataMatrixBarcodes.Enabled = barcodeDataMatrix.Checked;
		}

		/// <summary>
		/// Handles the ValueChanged event of the maxThreadsCount control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void maxThreadsCount_ValueChanged(object sender, EventArgs e)
		{
			// Applied at once and shown on the label.
			_barcodeReader.Settings.MaximalThreadsCount = maxThreadsCount.Value;
			maxThreadsLabel.Text = maxThreadsCount.Value.ToString();
		}

		/// <summary>
		/// Updates "directionAngle45" settings.
		/// </summary>
		private void UpdateDirectionAngle45()
		{
			// The diagonal marks are visible only while 45° is checked.
			directionLB_RT.Visible =
				directionLT_RB.Visible =
				directionRB_LT.Visible =
				directionRT_LB.Visible = directionAngle45.Checked;

			if (directionAngle45.Checked)
			{
				// Each diagonal is checked when either straight direction next to it is. Example:
				// only left-to-right checked gives LT_RB and LB_RT checked and the other two
				// cleared.
				directionLT_RB.Checked = directionLR.Checked || directionTB.Checked;
				directionRT_LB.Checked = directionTB.Checked || directionRL.Checked;
				directionLB_RT.Checked = directionLR.Checked || directionBT.Checked;
				directionRB_LT.Checked = directionBT.Checked || directionRL.Checked;
			}
		}

		/// <summary>
		/// Handles the CheckedChanged event of the Angle45 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void direction_CheckedChanged(object sender, EventArgs e)
		{
			// Only the 45° box is wired here, so the marks are recomputed only when it changes.
			UpdateDirectionAngle45();
		}

        /// <summary>
        /// Handles the Click event of the buttonConvertToGray control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void buttonConvertToGray_Click(object sender, EventArgs e)
		{
            // The time measured includes OpenImage as well as the conversion.
            DateTime start = DateTime.Now;
			// Always converts from the file's image, not from the current _image.
			OpenImage(_barcodeReader.ConvertBlackWhiteImageToGrayImage(_imageFromFile));
            // Appended after OpenImage has written its own text to the box.
            outputText.AppendText("Convert to gray: " + (DateTime.Now - start).TotalMilliseconds + "ms" + Environment.NewLine);
		}

		/// <summary>
		/// Handles the CheckedChanged event of the barcodeQR control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void barcodeQR_CheckedChanged(object sender, EventArgs e)
		{
			// The distorted-search option is enabled only while QR is selected.
			searchDistortedQRBarcodes.Enabled = barcodeQR.Checked;
		}
	}
}
