// Stand-in for the Pascal-style runtime library (namespace PABCSystem) that ColumnSorter calls and
// that no registry serves; written from ColumnSorter's calls alone, with only the members it uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace PABCSystem
{
	/// <summary>
	/// A text file variable: its file name, and its open reader or writer.
	/// </summary>
	public class Text
	{
		public string Name;
		public TextReader Reader;
		public TextWriter Writer;
	}

	public static class PABCSystem
	{
		public static bool IsConsoleApplication;

		public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();

		/// <summary>
		/// The command-line parameters less the program itself, which is ParamStr(0).
		/// </summary>
		public static int ParamCount()
		{
			return Environment.GetCommandLineArgs().Length - 1;
		}

		public static string ParamStr(int index)
		{
			return Environment.GetCommandLineArgs()[index];
		}

		public static bool FileExists(string name)
		{
			return File.Exists(name);
		}

		public static void TextFileInit(ref Text f)
		{
			f = new Text();
		}

		public static void AssignFile(Text f, string name)
		{
			f.Name = name;
		}

		public static void Reset(Text f)
		{
			f.Reader = new StreamReader(f.Name);
		}

		public static void Rewrite(Text f)
		{
			f.Writer = new StreamWriter(f.Name);
		}

		public static void CloseFile(Text f)
		{
			f.Reader?.Dispose();
			f.Writer?.Dispose();
			f.Reader = null;
			f.Writer = null;
		}

		/// <summary>
		/// Skips blanks and line breaks, then takes the characters up to the next blank.
		/// </summary>
		private static string ReadWord(Text f)
		{
			while (f.Reader.Peek() >= 0 && char.IsWhiteSpace((char)f.Reader.Peek()))
			{
				f.Reader.Read();
			}
			StringBuilder word = new StringBuilder();
			while (f.Reader.Peek() >= 0 && !char.IsWhiteSpace((char)f.Reader.Peek()))
			{
				word.Append((char)f.Reader.Read());
			}
			return word.ToString();
		}

		public static void Read(Text f, ref int x)
		{
			x = int.Parse(ReadWord(f), CultureInfo.InvariantCulture);
		}

		public static void Read(Text f, ref double x)
		{
			x = double.Parse(ReadWord(f), CultureInfo.InvariantCulture);
		}

		public static void Readln(Text f)
		{
			f.Reader.ReadLine();
		}

		public static void Write(Text f, params object[] values)
		{
			f.Writer.Write(string.Concat(values));
		}

		public static void Writeln(Text f, params object[] values)
		{
			f.Writer.WriteLine(string.Concat(values));
		}

		public static void Writeln(string s)
		{
			Console.WriteLine(s);
		}

		/// <summary>
		/// x with the given number of decimals, right-aligned in width characters.
		/// </summary>
		public static string FormatValue(double x, int width, int decimals)
		{
			return x.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(width);
		}
	}
}

namespace PABCSystem_implementation______
{
	public static class PABCSystem_implementation______
	{
		/// <summary>
		/// The runtime's start-up: the members of this stand-in need none.
		/// </summary>
		public static void InitializeModule()
		{
		}
	}
}

namespace PABCExtensions_implementation______
{
	public static class PABCExtensions_implementation______
	{
		/// <summary>
		/// The extensions' start-up: the members of this stand-in need none.
		/// </summary>
		public static void InitializeModule()
		{
		}
	}
}
