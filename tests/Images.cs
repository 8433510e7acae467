using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;

namespace BarcodeReader.Tests
{
	/// <summary>
	/// Test images made with ZXing.Net's BarcodeWriter, saved in a folder of their own.
	/// </summary>
	static class Images
	{
		static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "barcode-tests-" + Guid.NewGuid().ToString("N"))).FullName;

		/// <summary>
		/// A barcode on a white 24-bit canvas with a margin of 40 pixels.
		/// </summary>
		public static Bitmap Make(BarcodeFormat format, string value, int width = 240, int height = 240)
		{
			BarcodeWriter writer = new BarcodeWriter { Format = format, Options = new ZXing.Common.EncodingOptions { Width = width, Height = height, Margin = 4 } };
			using (Bitmap code = writer.Write(value))
			{
				Bitmap canvas = new Bitmap(code.Width + 80, code.Height + 80, PixelFormat.Format24bppRgb);
				using (Graphics g = Graphics.FromImage(canvas))
				{
					g.Clear(Color.White);
					g.DrawImage(code, 40, 40, code.Width, code.Height);
				}
				return canvas;
			}
		}

		/// <summary>
		/// The image turned a quarter clockwise.
		/// </summary>
		public static Bitmap Turn(Bitmap image)
		{
			Bitmap turned = new Bitmap(image.Height, image.Width, PixelFormat.Format24bppRgb);
			using (Graphics g = Graphics.FromImage(turned))
			{
				g.TranslateTransform(image.Height, 0);
				g.RotateTransform(90);
				g.DrawImage(image, 0, 0, image.Width, image.Height);
			}
			return turned;
		}

		public static Bitmap Blank(int width = 200, int height = 200)
		{
			Bitmap blank = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			using (Graphics g = Graphics.FromImage(blank))
				g.Clear(Color.White);
			return blank;
		}

		public static string Save(Image image, string name)
		{
			string path = Path.Combine(Folder, name);
			image.Save(path, ImageFormat.Png);
			return path;
		}

		/// <summary>
		/// A 1-bpp BMP file: white where the image is light, else black.
		/// </summary>
		public static string SaveOneBit(Bitmap image, string name)
		{
			string path = Path.Combine(Folder, name);
			int stride = (image.Width + 31) / 32 * 4;
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				w.Write((byte)'B');
				w.Write((byte)'M');
				foreach (int value in new[] { 62 + stride * image.Height, 0, 62, 40, image.Width, image.Height, 0x10001, 0, stride * image.Height, 2835, 2835, 2, 0, 0, 0xFFFFFF })
					w.Write(value);
				for (int y = image.Height - 1; y >= 0; y--)
				{
					byte[] row = new byte[stride];
					for (int x = 0; x < image.Width; x++)
						if (image.GetPixel(x, y).R > 127)
							row[x / 8] |= (byte)(0x80 >> (x % 8));
					w.Write(row);
				}
			}
			return path;
		}

		/// <summary>
		/// A multi-page TIFF file of 8-bit gray pages, uncompressed.
		/// </summary>
		public static string SaveTiffPages(string name, params Bitmap[] pages)
		{
			string path = Path.Combine(Folder, name);
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				w.Write((ushort)0x4949);
				w.Write((ushort)42);
				long link = w.BaseStream.Position;
				w.Write(0);
				foreach (Bitmap page in pages)
				{
					int data = (int)w.BaseStream.Position;
					for (int y = 0; y < page.Height; y++)
						for (int x = 0; x < page.Width; x++)
							w.Write(page.GetPixel(x, y).G);
					if (w.BaseStream.Position % 2 == 1)
						w.Write((byte)0);
					int ifd = (int)w.BaseStream.Position;
					w.Seek((int)link, SeekOrigin.Begin);
					w.Write(ifd);
					w.Seek(0, SeekOrigin.End);
					// Tag, type (3 short, 4 long), value: width, height, 8 bits, no compression, black
					// is zero, strip offset, 1 sample, rows per strip, strip bytes.
					int[,] entries = { { 256, 4, page.Width }, { 257, 4, page.Height }, { 258, 3, 8 }, { 259, 3, 1 }, { 262, 3, 1 },
						{ 273, 4, data }, { 277, 3, 1 }, { 278, 4, page.Height }, { 279, 4, page.Width * page.Height } };
					w.Write((ushort)9);
					for (int i = 0; i < 9; i++)
					{
						w.Write((ushort)entries[i, 0]);
						w.Write((ushort)entries[i, 1]);
						w.Write(1);
						w.Write(entries[i, 2]);
					}
					link = w.BaseStream.Position;
					w.Write(0);
				}
			}
			return path;
		}

		public static string Write(string name, byte[] bytes)
		{
			string path = Path.Combine(Folder, name);
			File.WriteAllBytes(path, bytes);
			return path;
		}
	}
}
