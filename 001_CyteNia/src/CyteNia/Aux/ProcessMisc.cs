using System.IO;
using System.Diagnostics;
using System.Threading;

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
