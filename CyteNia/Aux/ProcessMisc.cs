using System.IO;
using System.Diagnostics;
using System.Threading;
using Microsoft.FSharp.Collections;

namespace CyteNia.Aux
{
	public static partial class ProcessMisc
	{
		public static int append_line_to_file(string s, string filename) {
			int n = 1;

			// Keeps retrying every millisecond, with no limit, until the append succeeds. The
			// result is the number of attempts.
			while(!append_line_to_file_1(s, filename)) {
				Thread.Sleep(1);
				++n;
			}
			return n;
		}

		/// <summary>
		/// One attempt to append s and a newline; false when the file is busy, so the caller retries.
		/// </summary>
		internal static bool append_line_to_file_1(string s, string filename) {
			try {
				File.AppendAllText(filename, s + "\n");
				return true;
			} catch (IOException e) when (!(e is DirectoryNotFoundException)) {
				return false;
			}
		}

		/// <summary>
		/// Runs program (found through PATH) with the command line args joined by spaces (double
		/// quotes group words and go) and the caller's standard streams, waits and returns its exit
		/// code. The command line goes to logfile first unless logfile is "".
		/// </summary>
		public static int invoke_with_args(string logfile, string program, FSharpList<string> args) {
			if (logfile != "")
				append_line_to_file(program + " " + string.Join(" ", args), logfile);
			var startInfo = new ProcessStartInfo(program, string.Join(" ", args)) { UseShellExecute = false };
			using (var p = Process.Start(startInfo)) {
				p.WaitForExit();
				return p.ExitCode;
			}
		}

		public static string GetTempFileNameWithExtension(string extension)
		{
			while(true) {
				var fileName = Path.GetTempFileName();
				var fileNameWithExt = Path.ChangeExtension(fileName, extension);

				// Path.GetTempFileName creates a file. That file is deleted only when the extended
				// name is free; otherwise a new one is tried.
				if (!File.Exists(fileNameWithExt)) {
					File.Delete(fileName);
					return fileNameWithExt;
				}
			}
		}

		public static int ProcessId { get { return current_process_id; }}

		internal static readonly int current_process_id =
			Process.GetCurrentProcess().Id;
	}
}
