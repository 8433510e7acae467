// STAND-IN: the barcode library that 002 and 003 call (namespace Vintasoft.Barcode) is not
// available. This small replacement keeps only the members they call; decoding is handed to
// ZXing.Net, the image work (thresholds, inversion, specks, turns) is its own.
using System;

namespace Vintasoft.Barcode
{
	/// <summary>
	/// Barcode types, one bit each.
	/// </summary>
	[Flags]
	public enum BarcodeType
	{
		None = 0,
		Code11 = 1 << 0,
		Code39 = 1 << 1,
		Code93 = 1 << 2,
		Code128 = 1 << 3,
		Codabar = 1 << 4,
		EAN8 = 1 << 5,
		EAN13 = 1 << 6,
		PlusTwo = 1 << 7,
		PlusFive = 1 << 8,
		I25 = 1 << 9,
		S25 = 1 << 10,
		UPCA = 1 << 11,
		UPCE = 1 << 12,
		Telepen = 1 << 13,
		Planet = 1 << 14,
		Postnet = 1 << 15,
		IntelligentMail = 1 << 16,
		RoyalMail = 1 << 17,
		PatchCode = 1 << 18,
		PDF417 = 1 << 19,
		MicroPDF417 = 1 << 20,
		DataMatrix = 1 << 21,
		QR = 1 << 22,
		AustralianPost = 1 << 23,
	}

	/// <summary>
	/// Directions in which the image is read.
	/// </summary>
	[Flags]
	public enum ScanDirection
	{
		None = 0,
		LeftRight = 1,
		RightLeft = 2,
		TopBottom = 4,
		BottomTop = 8,
		Angle45 = 16,
	}

	public enum BarcodeInfoClass
	{
		OneD = 1,
		TwoD = 2,
	}

	public enum ThresholdMode
	{
		Auto,
		Advanced,
	}

	public enum AustralianPostCustomerInfoFormat
	{
		None,
		TableN,
		TableC,
		Custom,
	}

	/// <summary>
	/// Settings of a barcode reader. Thresholds are on the scale of a pixel's three channels summed
	/// (0 to 765), used from 150 to 750.
	/// </summary>
	public class ReaderSettings
	{
		public BarcodeType ScanBarcodeTypes = BarcodeType.Code39 | BarcodeType.Code128 | BarcodeType.EAN13 | BarcodeType.DataMatrix | BarcodeType.QR | BarcodeType.PDF417;
		public ScanDirection ScanDirection = ScanDirection.LeftRight | ScanDirection.RightLeft | ScanDirection.TopBottom | ScanDirection.BottomTop;
		public ThresholdMode ThresholdMode = ThresholdMode.Auto;
		public int Threshold1D = 400;
		public int Threshold2D = 400;
		public int ThresholdIterations = 1;
		public int MinConfidence = 95;
		public int MaxBarcodes = 10;
		public int ScanInterval = 5;
		public int MaximalThreadsCount = Environment.ProcessorCount;
		public bool InvertImageColors;
		public bool RemovePeas;
		public bool UseCode39ExtendedDecodeTable;
		public bool OptionalCheckSum;
		public bool SearchDistortedDataMatrixBarcodes;
		public bool SearchDistortedQRBarcodes;
		public AustralianPostCustomerInfoFormat AustralianPostCustomerInfoFormat = AustralianPostCustomerInfoFormat.None;

		int _threshold = 400;

		/// <summary>
		/// The one threshold for 1D and 2D types; in Auto mode, the threshold the last read or
		/// preview found.
		/// </summary>
		public int Threshold
		{
			get { return _threshold; }
			set { _threshold = Threshold1D = Threshold2D = value; }
		}

		internal void SetFoundThreshold(int value)
		{
			_threshold = value;
		}
	}
}
