using Xunit;

namespace BarcodeReader.Tests
{
	public class AspRegisterTests
	{
		/// <summary>
		/// Started in the web demo's folder as the README starts it: with no IIS here, the metabase
		/// path fails and the program reports it.
		/// </summary>
		[Fact]
		public void RegisterReportsTheMissingIisHost()
		{
			int exitCode;
			string output = Repo.Run(Repo.At("002_WebBarcodeReaderDemo"), "mono",
				Repo.At("001_AspRegister", "bin", "Debug", "net48", "AspRegister.exe"), out exitCode);
			Assert.Equal(0, exitCode);
			Assert.Contains("Removing virtual directory WebBarcodeReaderDemo from local IIS server.", output);
			Assert.Contains("Adding virtual directory WebBarcodeReaderDemo to local IIS server.", output);
			Assert.Contains("IIS manager error: ", output);
			Assert.EndsWith("Virtual directory WebBarcodeReaderDemo has not been added.", output.TrimEnd());
		}

		[Fact]
		public void RemoveOnlyRemoves()
		{
			int exitCode;
			string output = Repo.Run(Repo.At("002_WebBarcodeReaderDemo"), "mono",
				Repo.At("001_AspRegister", "bin", "Debug", "net48", "AspRegister.exe") + " /remove", out exitCode);
			Assert.Contains("Removing virtual directory WebBarcodeReaderDemo", output);
			Assert.DoesNotContain("Adding", output);
		}
	}
}
