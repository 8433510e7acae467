using System;
using System.Diagnostics;
using System.IO;

namespace BarcodeReader.Tests
{
	/// <summary>
	/// Paths of the checkout and a way to run a built program under Mono, as the README does.
	/// </summary>
	static class Repo
	{
		public static readonly string Root = FindRoot();

		static string FindRoot()
		{
			string dir = Path.GetDirectoryName(typeof(Repo).Assembly.Location);
			while (!File.Exists(Path.Combine(dir, "Directory.Build.props")))
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			return dir;
		}

		public static string At(params string[] parts)
		{
			return Path.Combine(Root, Path.Combine(parts));
		}

		/// <summary>
		/// Runs a command in a folder and returns what it printed on both streams, and its exit code.
		/// </summary>
		public static string Run(string workDir, string file, string args, out int exitCode)
		{
			ProcessStartInfo psi = new ProcessStartInfo(file, args);
			psi.WorkingDirectory = workDir;
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = psi.RedirectStandardError = true;
			using (Process p = Process.Start(psi))
			{
				string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
				p.WaitForExit();
				exitCode = p.ExitCode;
				return output;
			}
		}
	}
}
