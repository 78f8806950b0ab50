using System;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Threading;

namespace updater {
	class Program {
		static string app = "AeroGen.exe";
		/// <summary>
		/// Base address that each file name is appended to by plain concatenation, so it needs a
		/// trailing slash.
		/// </summary>
		static string website = @"https://github.com/example-user/AeroGen/blob/master/";

		static void Main(string[] args) {
			for (int i = 0; i < args.Length; i++) {
				if (args[i].StartsWith("-url=")) {
					website = args[i].Substring(5);
				}
			}
			string[] fnames = { "libwinpthread-1.dll", "libstdc++-6.dll", "libcurl.dll", "libeay32.dll", "libidn-11.dll", "ssleay32.dll", "icudt52.dll", "icuin52.dll", "icuuc52.dll", "libgcc_s_dw2-1.dll", "Qt5Core.dll", "Qt5Gui.dll", "Qt5OpenGL.dll", "Qt5Widgets.dll", "zlib1.dll" };
			Thread.Sleep(3000);
			Console.WriteLine("Download files ...");
			for (int i = 0; i < fnames.Length; i++) {
				Console.Write("check {0}\t... ", fnames[i]);
				if (!File.Exists(fnames[i])) {
					Console.Write(" download ... ");
					DownloadFile(fnames[i]);
				}
				Console.WriteLine("OK");
			}
			// WebClient.DownloadFile does not create folders, so this directory must exist before
			// qwindows.dll is saved into it.
			if (!Directory.Exists("platforms")) {
				Directory.CreateDirectory("platforms");
			}
			Console.Write("check platforms/qwindows.dll\t... ");
			if (!File.Exists("platforms/qwindows.dll")) {
				Console.Write(" download ... ");
				DownloadFile("platforms/qwindows.dll");
			}
			Console.WriteLine("OK");
			Console.WriteLine("download application {0}\t... ", app);
			// Unlike the libraries, the application is fetched on every run and overwrites any
			// existing copy.
			DownloadFile(app);
			Console.WriteLine("OK");
			Console.WriteLine("Done!");
			Console.WriteLine("Run program");
			if (File.Exists(app)) {
				Process process = new Process();
				process.StartInfo.FileName = app;
				// Start returns without waiting for the launched program.
				process.Start();
				Thread.Sleep(2000);
			} else {
				Console.WriteLine("{0} not found!", app);
			}
		}

		private static void DownloadFile(string fname) {
			WebClient wc = new WebClient();
			// Paths are relative to the working directory, and a failed download throws out of
			// Main.
			wc.DownloadFile(website + fname, fname);
		}
	}
}
