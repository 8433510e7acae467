// STAND-IN: the reader of the barcode library's stand-in (see Settings.cs). It thresholds the
// image itself, turns it for each scan direction and hands each black-and-white picture to ZXing.Net.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using static Vintasoft.Barcode.BarcodeInfo;
using ZXing;
using ZXingFormat = ZXing.BarcodeFormat;

namespace Vintasoft.Barcode
{
	public class BarcodeReader
	{
		// The types ZXing.Net reads, and its format for each; the others are accepted and not found.
		static readonly Dictionary<BarcodeType, ZXingFormat> Formats = new Dictionary<BarcodeType, ZXingFormat>
		{
			{ BarcodeType.Code39, ZXingFormat.CODE_39 }, { BarcodeType.Code93, ZXingFormat.CODE_93 },
			{ BarcodeType.Code128, ZXingFormat.CODE_128 }, { BarcodeType.Codabar, ZXingFormat.CODABAR },
			{ BarcodeType.EAN8, ZXingFormat.EAN_8 }, { BarcodeType.EAN13, ZXingFormat.EAN_13 },
			{ BarcodeType.I25, ZXingFormat.ITF }, { BarcodeType.UPCA, ZXingFormat.UPC_A },
			{ BarcodeType.UPCE, ZXingFormat.UPC_E }, { BarcodeType.IntelligentMail, ZXingFormat.IMB },
			{ BarcodeType.PDF417, ZXingFormat.PDF_417 }, { BarcodeType.DataMatrix, ZXingFormat.DATA_MATRIX },
			{ BarcodeType.QR, ZXingFormat.QR_CODE },
		};

		const BarcodeType TwoDTypes = BarcodeType.PDF417 | BarcodeType.MicroPDF417 | BarcodeType.DataMatrix | BarcodeType.QR;

		public ReaderSettings Settings { get; } = new ReaderSettings();

		/// <summary>
		/// How long the last ReadBarcodes took.
		/// </summary>
		public TimeSpan RecognizeTime { get; private set; }

		/// <summary>
		/// One read of a black-and-white picture: the class of types, the threshold, the turn.
		/// </summary>
		class Pass
		{
			public BarcodeInfoClass InfoClass;
			public int Threshold;
			public int Angle;
			public ScanDirection Direction;
		}

		public IBarcodeInfo[] ReadBarcodes(Image image)
		{
			Stopwatch watch = Stopwatch.StartNew();
			int width, height;
			int[] sums = Sums(image, out width, out height);
			List<Pass> passes = new List<Pass>();
			foreach (BarcodeInfoClass infoClass in new[] { BarcodeInfoClass.OneD, BarcodeInfoClass.TwoD })
			{
				if (TypesOf(infoClass) == BarcodeType.None)
					continue;
				foreach (int threshold in Thresholds(sums, infoClass))
				{
					if ((Settings.ScanDirection & (ScanDirection.LeftRight | ScanDirection.RightLeft)) != 0)
						passes.Add(new Pass { InfoClass = infoClass, Threshold = threshold, Angle = 0, Direction = ScanDirection.LeftRight });
					if ((Settings.ScanDirection & (ScanDirection.TopBottom | ScanDirection.BottomTop)) != 0)
						passes.Add(new Pass { InfoClass = infoClass, Threshold = threshold, Angle = 90, Direction = ScanDirection.TopBottom });
					if ((Settings.ScanDirection & ScanDirection.Angle45) != 0)
					{
						passes.Add(new Pass { InfoClass = infoClass, Threshold = threshold, Angle = 45, Direction = ScanDirection.Angle45 });
						passes.Add(new Pass { InfoClass = infoClass, Threshold = threshold, Angle = -45, Direction = ScanDirection.Angle45 });
					}
				}
			}

			List<BarcodeInfoBase>[] found = new List<BarcodeInfoBase>[passes.Count];
			ParallelOptions options = new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, Settings.MaximalThreadsCount) };
			// Passes at one threshold share its black-and-white image.
			ConcurrentDictionary<int, byte[]> blackWhite = new ConcurrentDictionary<int, byte[]>();
			Parallel.For(0, passes.Count, options, i =>
				found[i] = Read(blackWhite.GetOrAdd(passes[i].Threshold, t => BlackWhite(sums, width, height, t)), width, height, passes[i]));

			List<IBarcodeInfo> infos = new List<IBarcodeInfo>();
			foreach (List<BarcodeInfoBase> list in found)
				foreach (BarcodeInfoBase info in list)
					if (info.Confidence >= Settings.MinConfidence && infos.Count < Settings.MaxBarcodes && !infos.Exists(other => Same(other, info)))
						infos.Add(info);
			RecognizeTime = watch.Elapsed;
			return infos.ToArray();
		}

		/// <summary>
		/// The black-and-white image read for a class of types: at the first threshold of that class.
		/// </summary>
		public Image ProcessImage(Image image, BarcodeInfoClass infoClass)
		{
			int width, height;
			int[] sums = Sums(image, out width, out height);
			byte[] bw = BlackWhite(sums, width, height, Thresholds(sums, infoClass)[0]);
			return GrayImage(width, height, i => bw[i]);
		}

		/// <summary>
		/// The same picture as a gray image.
		/// </summary>
		public Image ConvertBlackWhiteImageToGrayImage(Image image)
		{
			int width, height;
			int[] sums = Sums(image, out width, out height);
			return GrayImage(width, height, i => (byte)(sums[i] / 3));
		}

		BarcodeType TypesOf(BarcodeInfoClass infoClass)
		{
			return Settings.ScanBarcodeTypes & (infoClass == BarcodeInfoClass.TwoD ? TwoDTypes : ~TwoDTypes);
		}

		/// <summary>
		/// The thresholds a class of types is read at. Auto: found from the image (Otsu's method),
		/// and kept in Settings.Threshold. Advanced: Threshold1D for 1D types, Threshold2D for 2D
		/// types; with more than one iteration those two are the bounds of the thresholds tried.
		/// </summary>
		int[] Thresholds(int[] sums, BarcodeInfoClass infoClass)
		{
			if (Settings.ThresholdMode == ThresholdMode.Auto)
			{
				int found = Math.Min(750, Math.Max(150, Otsu(sums)));
				Settings.SetFoundThreshold(found);
				return new[] { found };
			}
			int count = Settings.ThresholdIterations;
			if (count <= 1)
				return new[] { infoClass == BarcodeInfoClass.OneD ? Settings.Threshold1D : Settings.Threshold2D };
			int[] thresholds = new int[count];
			for (int i = 0; i < count; i++)
				thresholds[i] = Settings.Threshold1D + (Settings.Threshold2D - Settings.Threshold1D) * i / (count - 1);
			return thresholds;
		}

		static int Otsu(int[] sums)
		{
			long[] histogram = new long[766];
			long total = 0;
			foreach (int s in sums)
			{
				histogram[s]++;
				total += s;
			}
			long countBelow = 0, sumBelow = 0;
			double best = -1;
			int first = 383, last = 383;
			for (int t = 0; t < 766; t++)
			{
				countBelow += histogram[t];
				sumBelow += histogram[t] * t;
				long countAbove = sums.Length - countBelow;
				if (countBelow == 0 || countAbove == 0)
					continue;
				double diff = (double)sumBelow / countBelow - (double)(total - sumBelow) / countAbove;
				double between = (double)countBelow * countAbove * diff * diff;
				if (between > best)
				{
					best = between;
					first = last = t + 1;
				}
				else if (between == best)
					last = t + 1;
			}
			// Where several thresholds split the image alike, the middle one.
			return (first + last) / 2;
		}

		/// <summary>
		/// The sum of the three channels of each pixel of the image's active frame.
		/// </summary>
		static int[] Sums(Image image, out int width, out int height)
		{
			using (Bitmap bitmap = new Bitmap(image))
			{
				width = bitmap.Width;
				height = bitmap.Height;
				BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				byte[] bytes = new byte[data.Stride * height];
				Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
				bitmap.UnlockBits(data);
				int[] sums = new int[width * height];
				for (int y = 0; y < height; y++)
					for (int x = 0; x < width; x++)
					{
						int p = y * data.Stride + x * 3;
						sums[y * width + x] = bytes[p] + bytes[p + 1] + bytes[p + 2];
					}
				return sums;
			}
		}

		/// <summary>
		/// A 32-bit image of the given grays, one a pixel row by row: Mono's PictureBox paints 24-bit
		/// images only when it stretches them.
		/// </summary>
		static Bitmap GrayImage(int width, int height, Func<int, byte> gray)
		{
			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			byte[] bytes = new byte[data.Stride * height];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					int p = y * data.Stride + x * 4;
					bytes[p] = bytes[p + 1] = bytes[p + 2] = gray(y * width + x);
					bytes[p + 3] = 255;
				}
			Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
			bitmap.UnlockBits(data);
			return bitmap;
		}

		/// <summary>
		/// Black (0) where the pixel is darker than the threshold, else white (255): colours
		/// inverted first when InvertImageColors, then isolated specks removed when RemovePeas.
		/// </summary>
		byte[] BlackWhite(int[] sums, int width, int height, int threshold)
		{
			byte[] bw = new byte[sums.Length];
			for (int i = 0; i < sums.Length; i++)
				bw[i] = (Settings.InvertImageColors ? 765 - sums[i] : sums[i]) < threshold ? (byte)0 : (byte)255;
			if (Settings.RemovePeas)
			{
				byte[] source = (byte[])bw.Clone();
				for (int y = 1; y < height - 1; y++)
					for (int x = 1; x < width - 1; x++)
					{
						int i = y * width + x;
						byte other = source[i - 1];
						if (other != source[i] && source[i + 1] == other && source[i - width] == other && source[i + width] == other)
							bw[i] = other;
					}
			}
			return bw;
		}

		/// <summary>
		/// Reads one pass: the black-and-white image turned by the pass's angle, handed to ZXing.Net
		/// with the formats of the pass's class; regions are mapped back to the source image.
		/// </summary>
		List<BarcodeInfoBase> Read(byte[] bw, int width, int height, Pass pass)
		{
			int tw, th;
			Func<double, double, Point> back;
			byte[] turned = Turn(bw, width, height, pass.Angle, out tw, out th, out back);

			BarcodeType types = TypesOf(pass.InfoClass);
			ZXing.BarcodeReaderGeneric zxing = new ZXing.BarcodeReaderGeneric();
			zxing.AutoRotate = false;
			zxing.Options.PossibleFormats = new List<ZXingFormat>();
			foreach (KeyValuePair<BarcodeType, ZXingFormat> format in Formats)
				if ((types & format.Key) != 0)
					zxing.Options.PossibleFormats.Add(format.Value);
			zxing.Options.UseCode39ExtendedMode = Settings.UseCode39ExtendedDecodeTable;
			zxing.Options.AssumeCode39CheckDigit = Settings.OptionalCheckSum;
			zxing.Options.TryHarder = ((types & BarcodeType.DataMatrix) != 0 && Settings.SearchDistortedDataMatrixBarcodes) ||
				((types & BarcodeType.QR) != 0 && Settings.SearchDistortedQRBarcodes);

			List<BarcodeInfoBase> infos = new List<BarcodeInfoBase>();
			if (zxing.Options.PossibleFormats.Count == 0)
				return infos;
			Result[] results = zxing.DecodeMultiple(new RGBLuminanceSource(turned, tw, th, RGBLuminanceSource.BitmapFormat.Gray8));
			if (results == null)
				return infos;
			foreach (Result result in results)
			{
				BarcodeInfoBase info = Info(result, pass);
				// The corners of the result's points, in the turned image; a 1D result, a line,
				// gets the height of its bars.
				double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
				int orientation = Metadata(result, ResultMetadataType.ORIENTATION, 0);
				foreach (ResultPoint found in result.ResultPoints)
				{
					PointF point = Upright(found, orientation, tw, th);
					left = Math.Min(left, point.X);
					right = Math.Max(right, point.X);
					top = Math.Min(top, point.Y);
					bottom = Math.Max(bottom, point.Y);
				}
				if (info.BarcodeInfoClass == BarcodeInfoClass.OneD)
					BarHeight(turned, tw, th, (int)left, (int)right, (int)top, ref top, ref bottom);
				info.Region = new RegionInfo
				{
					LeftTop = back(left, top),
					RightTop = back(right, top),
					RightBottom = back(right, bottom),
					LeftBottom = back(left, bottom),
				};
				infos.Add(info);
			}
			return infos;
		}

		/// <summary>
		/// ZXing.Net gives a PDF417's points in the image turned counter-clockwise by the result's
		/// orientation; this maps them to the image it was handed.
		/// </summary>
		static PointF Upright(ResultPoint point, int orientation, int width, int height)
		{
			switch (orientation)
			{
				case 90: return new PointF(width - point.Y, point.X);
				case 180: return new PointF(width - point.X, height - point.Y);
				case 270: return new PointF(point.Y, height - point.X);
				default: return new PointF(point.X, point.Y);
			}
		}

		/// <summary>
		/// Widens a scan line to the rows above and below that hold the same bars.
		/// </summary>
		static void BarHeight(byte[] image, int width, int height, int left, int right, int row, ref double top, ref double bottom)
		{
			left = Math.Max(0, left);
			right = Math.Min(width - 1, right);
			row = Math.Min(height - 1, Math.Max(0, row));
			int up = row, down = row;
			while (up > 0 && SameBars(image, width, left, right, row, up - 1))
				up--;
			while (down < height - 1 && SameBars(image, width, left, right, row, down + 1))
				down++;
			top = up;
			bottom = down;
		}

		static bool SameBars(byte[] image, int width, int left, int right, int row, int other)
		{
			int differences = 0;
			for (int x = left; x <= right; x++)
				if (image[row * width + x] != image[other * width + x])
					differences++;
			return differences * 5 <= right - left + 1;
		}

		/// <summary>
		/// Turns an image counter-clockwise by an angle in degrees, about its centre, onto a white
		/// canvas that holds all of it; 'back' maps a point of the turned image to the source.
		/// </summary>
		static byte[] Turn(byte[] image, int width, int height, int angle, out int turnedWidth, out int turnedHeight, out Func<double, double, Point> back)
		{
			double radians = angle * Math.PI / 180;
			double cos = Math.Round(Math.Cos(radians), 12), sin = Math.Round(Math.Sin(radians), 12);
			int tw = turnedWidth = (int)Math.Ceiling(Math.Abs(width * cos) + Math.Abs(height * sin));
			int th = turnedHeight = (int)Math.Ceiling(Math.Abs(width * sin) + Math.Abs(height * cos));
			back = (x, y) =>
			{
				double dx = x - tw / 2.0, dy = y - th / 2.0;
				return new Point((int)Math.Round(width / 2.0 + dx * cos - dy * sin), (int)Math.Round(height / 2.0 + dx * sin + dy * cos));
			};
			if (angle == 0)
				return image;
			byte[] turned = new byte[tw * th];
			for (int y = 0; y < th; y++)
				for (int x = 0; x < tw; x++)
				{
					Point source = back(x + 0.5, y + 0.5);
					turned[y * tw + x] = source.X >= 0 && source.X < width && source.Y >= 0 && source.Y < height ? image[source.Y * width + source.X] : (byte)255;
				}
			return turned;
		}

		/// <summary>
		/// The result's details: confidence, error counts, error correction level and symbol from
		/// ZXing.Net's result and metadata.
		/// </summary>
		static BarcodeInfoBase Info(Result result, Pass pass)
		{
			BarcodeType type = BarcodeType.None;
			foreach (KeyValuePair<BarcodeType, ZXingFormat> format in Formats)
				if (format.Value == result.BarcodeFormat)
					type = format.Key;
			int corrected = Metadata(result, ResultMetadataType.ERRORS_CORRECTED, 0);
			string level = Metadata<object>(result, ResultMetadataType.ERROR_CORRECTION_LEVEL, "").ToString();
			BarcodeInfoBase info;
			switch (type)
			{
				case BarcodeType.PDF417:
					info = new PDF417Info { ErrorCorrectionLevel = level, Direction = pass.Direction };
					break;
				case BarcodeType.DataMatrix:
					info = new DataMatrixInfo { Symbol = DataMatrixSymbol(result) };
					break;
				case BarcodeType.QR:
					info = new QRInfo { ErrorCorrectionLevel = level, Symbol = QRSymbol(result, level) };
					break;
				default:
					info = new BarcodeInfoBase();
					break;
			}
			info.BarcodeType = type;
			info.BarcodeInfoClass = (type & TwoDTypes) != 0 ? BarcodeInfoClass.TwoD : BarcodeInfoClass.OneD;
			info.Value = result.Text;
			info.Threshold = pass.Threshold;
			// ZXing.Net returns only reads that passed their checks; errors it corrected lower the
			// confidence by their share of the codewords.
			int codewords = Math.Max(1, result.RawBytes != null ? result.RawBytes.Length : result.Text.Length);
			info.Confidence = Math.Max(0, 100.0 * (codewords - corrected) / codewords);
			BarcodeInfo2D info2D = info as BarcodeInfo2D;
			if (info2D != null)
			{
				info2D.ValueItems = PDF417ValueItem.Split(result.Text);
				info2D.CorrectedErrors = corrected;
			}
			return info;
		}

		static T Metadata<T>(Result result, ResultMetadataType key, T absent)
		{
			object value;
			return result.ResultMetadata != null && result.ResultMetadata.TryGetValue(key, out value) && value is T ? (T)value : absent;
		}

		/// <summary>
		/// The QR version whose data codewords at the result's error correction level number as
		/// many as the result's bytes.
		/// </summary>
		static string QRSymbol(Result result, string level)
		{
			ZXing.QrCode.Internal.ErrorCorrectionLevel ecLevel;
			switch (level)
			{
				case "L": ecLevel = ZXing.QrCode.Internal.ErrorCorrectionLevel.L; break;
				case "M": ecLevel = ZXing.QrCode.Internal.ErrorCorrectionLevel.M; break;
				case "Q": ecLevel = ZXing.QrCode.Internal.ErrorCorrectionLevel.Q; break;
				default: ecLevel = ZXing.QrCode.Internal.ErrorCorrectionLevel.H; break;
			}
			for (int number = 1; number <= 40 && result.RawBytes != null; number++)
			{
				ZXing.QrCode.Internal.Version version = ZXing.QrCode.Internal.Version.getVersionForNumber(number);
				int data = 0;
				foreach (ZXing.QrCode.Internal.Version.ECB block in version.getECBlocksForLevel(ecLevel).getECBlocks())
					data += block.Count * block.DataCodewords;
				if (data == result.RawBytes.Length)
					return "Version " + number + " (" + version.DimensionForVersion + "x" + version.DimensionForVersion + ")";
			}
			return "unknown";
		}

		// ECC 200 symbol sizes by their data codewords, squares before rectangles.
		static readonly int[,] DataMatrixSizes =
		{
			{ 10, 10, 3 }, { 12, 12, 5 }, { 14, 14, 8 }, { 16, 16, 12 }, { 18, 18, 18 }, { 20, 20, 22 }, { 22, 22, 30 },
			{ 24, 24, 36 }, { 26, 26, 44 }, { 32, 32, 62 }, { 36, 36, 86 }, { 40, 40, 114 }, { 44, 44, 144 }, { 48, 48, 174 },
			{ 52, 52, 204 }, { 64, 64, 280 }, { 72, 72, 368 }, { 80, 80, 456 }, { 88, 88, 576 }, { 96, 96, 696 },
			{ 104, 104, 816 }, { 120, 120, 1050 }, { 132, 132, 1304 }, { 144, 144, 1558 },
			{ 8, 18, 5 }, { 8, 32, 10 }, { 12, 26, 16 }, { 12, 36, 22 }, { 16, 36, 32 }, { 16, 48, 49 },
		};

		static string DataMatrixSymbol(Result result)
		{
			for (int i = 0; i < DataMatrixSizes.GetLength(0) && result.RawBytes != null; i++)
				if (DataMatrixSizes[i, 2] == result.RawBytes.Length)
					return DataMatrixSizes[i, 0] + "x" + DataMatrixSizes[i, 1];
			return "unknown";
		}

		/// <summary>
		/// The same barcode: the same type and value, and the centre of one inside the other.
		/// </summary>
		static bool Same(IBarcodeInfo a, IBarcodeInfo b)
		{
			RegionInfo r = b.Region;
			Point centre = new Point((r.LeftTop.X + r.RightBottom.X) / 2, (r.LeftTop.Y + r.RightBottom.Y) / 2);
			return a.BarcodeType == b.BarcodeType && a.Value == b.Value && (a.Region.IsPointInRegion(centre) || Near(a.Region.LeftTop, r.LeftTop));
		}

		static bool Near(Point a, Point b)
		{
			return Math.Abs(a.X - b.X) + Math.Abs(a.Y - b.Y) <= 8;
		}
	}
}
