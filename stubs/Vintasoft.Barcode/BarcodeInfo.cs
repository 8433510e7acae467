// STAND-IN: results of the barcode library's stand-in (see Settings.cs), filled from what ZXing.Net
// reports.
using System;
using System.Drawing;
using System.Text;

namespace Vintasoft.Barcode
{
	/// <summary>
	/// A barcode found in an image.
	/// </summary>
	public interface IBarcodeInfo
	{
		BarcodeType BarcodeType { get; }
		BarcodeInfoClass BarcodeInfoClass { get; }
		string Value { get; }
		double Confidence { get; }
		int Threshold { get; }
		RegionInfo Region { get; }
	}

	/// <summary>
	/// The four corners of a barcode, in the coordinates of the source image.
	/// </summary>
	public class RegionInfo
	{
		public Point LeftTop, RightTop, RightBottom, LeftBottom;

		public bool IsPointInRegion(Point point)
		{
			Point[] corners = { LeftTop, RightTop, RightBottom, LeftBottom };
			bool inside = false;
			for (int i = 0, j = 3; i < 4; j = i++)
				if ((corners[i].Y > point.Y) != (corners[j].Y > point.Y) &&
					point.X < (double)(corners[j].X - corners[i].X) * (point.Y - corners[i].Y) / (corners[j].Y - corners[i].Y) + corners[i].X)
					inside = !inside;
			return inside;
		}

		public override string ToString()
		{
			return string.Format("LT{0} RT{1} RB{2} LB{3}", Show(LeftTop), Show(RightTop), Show(RightBottom), Show(LeftBottom));
		}

		static string Show(Point p)
		{
			return "(" + p.X + "," + p.Y + ")";
		}
	}
}

namespace Vintasoft.Barcode
{
	/// <summary>
	/// The kinds of results and their parts. A class, not a namespace, because Form1 names them as
	/// BarcodeInfo.… under "using Vintasoft.Barcode;".
	/// </summary>
	public static class BarcodeInfo
	{
		public class BarcodeInfoBase : IBarcodeInfo
		{
			/// <summary>
			/// The confidence of a barcode for which none is known.
			/// </summary>
			public const double ConfidenceN_A = -1;

			public BarcodeType BarcodeType { get; internal set; }
			public BarcodeInfoClass BarcodeInfoClass { get; internal set; }
			public string Value { get; internal set; }
			public double Confidence { get; internal set; }
			public int Threshold { get; internal set; }
			public RegionInfo Region { get; internal set; }
		}

		/// <summary>
		/// What PDF417, DataMatrix and QR share: the value split into items, and the error counts.
		/// </summary>
		public class BarcodeInfo2D : BarcodeInfoBase
		{
			public IPDF417ValueItem[] ValueItems { get; internal set; }
			public int CorrectedErrors { get; internal set; }
			public int NotCorrectedErrors { get; internal set; }
		}

		public class PDF417Info : BarcodeInfo2D
		{
			public int RowsCount { get; internal set; }
			public int RowCodewordsCount { get; internal set; }
			public string ErrorCorrectionLevel { get; internal set; }
			public ScanDirection Direction { get; internal set; }
		}

		public class DataMatrixInfo : BarcodeInfo2D
		{
			public string Symbol { get; internal set; }
		}

		public class QRInfo : BarcodeInfo2D
		{
			public string Symbol { get; internal set; }
			public string ErrorCorrectionLevel { get; internal set; }
		}

		/// <summary>
		/// The kind of data in a value item. The two callers name the modes differently; the names of
		/// one mode share its value.
		/// </summary>
		public enum PDF417DecodingMode
		{
			Text,
			Numeric,
			Binary = Numeric,
			Byte,
			Bytes = Byte,
		}

		public interface IPDF417ValueItem
		{
			PDF417DecodingMode DecodingMode { get; }
		}

		public class PDF417ValueItem : IPDF417ValueItem
		{
			internal string Text;

			public PDF417DecodingMode DecodingMode { get; internal set; }

			public override string ToString()
			{
				return Text;
			}

			/// <summary>
			/// Splits a value into runs by the kind of data in each: digits, printable text, other bytes.
			/// </summary>
			internal static IPDF417ValueItem[] Split(string value)
			{
				System.Collections.Generic.List<IPDF417ValueItem> items = new System.Collections.Generic.List<IPDF417ValueItem>();
				int start = 0;
				for (int i = 1; i <= value.Length; i++)
				{
					if (i < value.Length && ModeOf(value[i]) == ModeOf(value[start]))
						continue;
					string run = value.Substring(start, i - start);
					PDF417DecodingMode mode = ModeOf(value[start]);
					items.Add(mode == PDF417DecodingMode.Byte ?
						new PDF417ByteValueItem { Text = run, DecodingMode = mode, Value = Encoding.UTF8.GetBytes(run) } :
						new PDF417ValueItem { Text = run, DecodingMode = mode });
					start = i;
				}
				return items.ToArray();
			}

			static PDF417DecodingMode ModeOf(char c)
			{
				if (c >= '0' && c <= '9')
					return PDF417DecodingMode.Numeric;
				return c >= ' ' && c <= '~' ? PDF417DecodingMode.Text : PDF417DecodingMode.Byte;
			}
		}

		public class PDF417ByteValueItem : PDF417ValueItem
		{
			public byte[] Value { get; internal set; }
		}
	}
}
