/*
 * Starts the web demo through its start script on a free loopback port and stops it again; xUnit's
 * class fixture shares that one server among all WebTests tests. Each test loads the page, copies
 * its hidden form fields back, posts either a PNG from Images or no file, and checks the decoded
 * text of the page's text area. Post loads the page before posting, so the server must already be
 * running.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;
using ZXingFormat = ZXing.BarcodeFormat;

namespace BarcodeReader.Tests
{
	/// <summary>
	/// Serves the web demo as the README starts it, on a free port of 127.0.0.1, and stops it again.
	/// </summary>
	public sealed class WebServer : IDisposable
	{
		public readonly string Page;
		readonly int _port;

		public WebServer()
		{
			// Port 0 asks the system for any free port. The listener is stopped right away so the
			// demo can bind that port instead.
			System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			listener.Start();
			_port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Page = "http://127.0.0.1:" + _port + "/WebForm1.aspx";
			int exitCode;
			string output = Start("", out exitCode);
			// A nonzero exit fails the fixture's setup, with the script's output shown as the
			// failure message.
			Assert.True(exitCode == 0, output);
		}

		string Start(string args, out int exitCode)
		{
			// Set before each run of the script so the child process inherits it, including the
			// "stop" run in Dispose.
			Environment.SetEnvironmentVariable("WEB_PORT", _port.ToString());
			return Repo.Run(Repo.At("002_WebBarcodeReaderDemo"), "bash", "start " + args, out exitCode);
		}

		public void Dispose()
		{
			int exitCode;
			Start("stop", out exitCode);
		}
	}

	public class WebTests : IClassFixture<WebServer>
	{
		readonly WebServer _server;

		public WebTests(WebServer server)
		{
			_server = server;
		}

		/// <summary>
		/// Opens the page and posts its form, as a browser does, with a file (none when null) and
		/// returns the text box's text.
		/// </summary>
		string Post(byte[] file, string textBox = null)
		{
			using (HttpClient client = new HttpClient())
			using (MultipartFormDataContent form = new MultipartFormDataContent())
			{
				string page = client.GetStringAsync(_server.Page).Result;
				// Sends the hidden fields back with the values the page served, so the post
				// matches a form submitted from that page.
				foreach (Match hidden in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
					form.Add(new StringContent(hidden.Groups[2].Value), hidden.Groups[1].Value);
				if (textBox != null)
					form.Add(new StringContent(textBox), "TextBox1");
				if (file != null)
					form.Add(new ByteArrayContent(file), "File1", "upload.png");
				string html = client.PostAsync(_server.Page, form).Result.Content.ReadAsStringAsync().Result;
				// Singleline lets the lazy match span line breaks up to the first closing tag. The
				// optional \r?\n? drops the line break after the opening tag.
				Match box = Regex.Match(html, "<textarea[^>]*>\r?\n?(.*?)</textarea>", RegexOptions.Singleline);
				Assert.True(box.Success, html);
				return System.Net.WebUtility.HtmlDecode(box.Groups[1].Value);
			}
		}

		static byte[] Png(Bitmap image)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
				return stream.ToArray();
			}
		}

		[Fact]
		public void UploadedImageIsReadIntoTheTextBox()
		{
			string text = Post(Png(Images.Make(ZXingFormat.PDF_417, "PDF417 web 12345", 400, 120)));
			Assert.Matches(@"^Barcodes read time: \d+\.\d{3} seconds\.", text);
			Assert.Contains("Codes detected[1]:", text);
			Assert.Contains("[0:PDF417]\nValue items:\n[0:Text] PDF\n[1:Binary] 417\n[2:Text]  web \n[3:Binary] 12345\nConfidence: 100%\nThreshold: ", text);
			Assert.Contains("Region: LT(", text);

			text = Post(Png(Images.Make(ZXingFormat.DATA_MATRIX, "DATA MATRIX WEB")));
			Assert.Contains("[0:DataMatrix]\nValue items:\n[DataMatrix ", text);
			Assert.Contains("VALUE: \n\nDATA MATRIX WEB\n\n[Text] DATA MATRIX WEB\nConfidence: 100%", text);

			Assert.Contains("Barcodes are not detected.", Post(Png(Images.Blank())));
		}

		[Fact]
		public void NoFileOrAnEmptyOneLeavesTheTextBoxAsItWas()
		{
			Assert.Equal("earlier text", Post(null, "earlier text"));
			// An upload part with zero bytes must behave like no file at all.
			Assert.Equal("earlier text", Post(new byte[0], "earlier text"));
		}

		[Fact]
		public void NulInADataMatrixValueShowsAsUnderscore()
		{
			string text = Post(Png(Images.Make(ZXingFormat.DATA_MATRIX, "NUL\0HERE")));
			Assert.Contains("VALUE: \n\nNUL_HERE\n\n", text);
		}
	}
}
