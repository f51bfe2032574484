/*
 * Builds delimited text from arrays and creates uniquely named empty temporary files. StringMany
 * turns each element into a string, writes it through WriteMany_to into a StringWriter and returns
 * the text. GetBasedTempFileName cleans up the extension and directory, then CreateUniqueTempFile
 * tries numbered names until one is free.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.FSharp.Core;

namespace CyteNia.Aux {

	public static class IOMisc
	{
		/// <summary>
		/// For l "(", r ")" and n 3 the result is "(a0,a1,a2)"; n below 1 gives "" with no brackets
		/// at all.
		/// </summary>
		public static string string_aI(string l, string r, int n)
		{
			if(n < 1)
			return "";
			StringBuilder sb = new StringBuilder().Append(l).Append("a0");
			for(var i = 1; i < n; ++i) {
				sb.Append(',').Append('a').Append(i);
			}
			sb.Append(r);
			return sb.ToString();
		}

		public static string StringMany<a>(string l, string sep, string r, FSharpFunc<a, string> to_string, a[] xs)
		{
			if(xs.Length == 0)
			return "";
			StringWriter w = new StringWriter();
			// The inner callback returns null because that is the runtime value of F# Unit.
			WriteMany_to(l, sep, r, FSharpFunc<a, FSharpFunc<StringWriter, Unit>>.FromConverter(
				el => FSharpFunc<StringWriter, Unit>.FromConverter(writer => { writer.Write(to_string.Invoke(el)); return null; }))
			, xs, w);
			return w.ToString();
		}

		public static void WriteMany_to<a, b>(string l, string sep, string r, FSharpFunc<a, FSharpFunc<b, Unit>> write1, a[] xs, b w) where b : TextWriter
		{
			// An empty array writes nothing, not even l and r; otherwise sep goes only between
			// elements.
			if(xs.Length != 0) {
				w.Write(l);
				write1.Invoke(xs[0]).Invoke(w);
				for(var i = 1; i < xs.Length; ++i) {
					w.Write(sep);
					write1.Invoke(xs[i]).Invoke(w);
				}
				w.Write(r);
			}
		}

		/// <summary>
		/// Like WriteMany_to, but write1 also gets each element's index, counted from 0.
		/// </summary>
		public static void WriteManyI_to<a, b>(string l, string sep, string r, FSharpFunc<int, FSharpFunc<a, FSharpFunc<b, Unit>>> write1, a[] xs, b w) where b : TextWriter
		{
			if(xs.Length != 0) {
				w.Write(l);
				write1.Invoke(0).Invoke(xs[0]).Invoke(w);
				for(var i = 1; i < xs.Length; ++i) {
					w.Write(sep);
					write1.Invoke(i).Invoke(xs[i]).Invoke(w);
				}
				w.Write(r);
			}
		}

		//
		// Create a temporary file name base on baseDir.
		//
		// * If baseDir is not rooted, a temporary file name relative to current
		//   working directory is created;
		// * otherwise, the nodes of baseDir are created if it doesn't exist, the
		//   temporary file is created in baseDir.
		//
		public static string GetBasedTempFileName(string baseDirectory, string extension, string similar)
		{
			var filenameWithoutExtension = Path.GetFileNameWithoutExtension(similar);
			string cleanedExtension = 
				(extension.StartsWith(".") ? extension.Substring(1, extension.Length - 1) : extension);
			// Trailing slashes are trimmed and a single "/" is added so that file names can be
			// appended directly.
			string tempDir = (Path.IsPathRooted(baseDirectory) ? baseDirectory : System.IO.Directory.GetCurrentDirectory()).TrimEnd('/', '\\') + "/";
			System.IO.Directory.CreateDirectory(tempDir);
			return CreateUniqueTempFile(filenameWithoutExtension, cleanedExtension, tempDir, 1);
		}

		internal static string CreateUniqueTempFile(string similar, string extension, string tempPath, int n)
		{
			// For similar "a", process id 42, n 1 and extension "c", the name is tempPath +
			// "a.42.1.c"; if that exists, n 2 is tried.
			string fileName =
			string.Format("{0}{1}.{2}.{3}.{4}", tempPath, similar, ProcessMisc.ProcessId, n, extension);
			if (File.Exists(fileName))
				return CreateUniqueTempFile(similar, extension, tempPath, n + 1);
			// Creating the empty file reserves the name, so later calls see it as taken.
			File.Create(fileName).Close();
			return fileName;
		}

		/// <summary>
		/// "dir/a.c" gives "dir/a"; a name without extension is returned unchanged.
		/// </summary>
		public static string RemoveFileExtension(string filename)
		{
			return Path.ChangeExtension(filename, null);
		}

		public static TextWriter StdErr { get { return stdErr; } }

		public static string NXCCbaseDir { get { return NXCCbase; } }

		internal static readonly TextWriter stdErr = TextWriter.Synchronized(Console.Error);
		/// <summary>
		/// Path.GetTempPath ends with a separator, so this is "nxcc" inside the system temp
		/// directory.
		/// </summary>
		internal static readonly string NXCCbase = Path.GetTempPath() + "nxcc";
	}
}
