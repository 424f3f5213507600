/*
 * These tests launch the built program as a child dotnet process on a matrix file written into a
 * temporary folder, then compare the output file or the console text; one test checks MatrixRow
 * copies directly.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ColumnSorting.Tests
{
	public class ColumnSorterTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own temporary folder.
		/// </summary>
		private readonly string Folder = Directory.CreateTempSubdirectory().FullName;

		/// <summary>
		/// Runs the built program as a user does and returns what it printed.
		/// </summary>
		private static string Run(params string[] args)
		{
			ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
			start.ArgumentList.Add(typeof(ColumnSorter).Assembly.Location);
			foreach (string arg in args)
			{
				start.ArgumentList.Add(arg);
			}
			using Process process = Process.Start(start);
			// Reading all output before WaitForExit keeps the child from blocking on a full pipe.
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}

		private string Sort(string input)
		{
			string inPath = Path.Combine(Folder, "in.txt"), outPath = Path.Combine(Folder, "out.txt");
			File.WriteAllText(inPath, input);
			Run(inPath, outPath);
			return File.ReadAllText(outPath);
		}

		[Fact]
		public void NamesFirstUnsortedColumn()
		{
			// Columns one (1,2,3) and three (2,1,0) pass on to column two (5,6,4), whose drop from
			// 6 to 4 makes it the first unsorted one.
			Assert.Equal("Array A:\n  1.00  5.00  2.00\n  2.00  6.00  1.00\n  3.00  4.00  0.00\n\n\nnumber of first unarranged col: 2\n",
				Sort("3\n3\n1 5 2\n2 6 1\n3 4 0\n"));
		}

		[Fact]
		public void AcceptsEqualNeighbours()
		{
			Assert.EndsWith("\n -1.50  2.00\n -1.50  2.25\n\n\nAll cols are arranged\n", Sort("2\n2\n-1.5 2\n-1.5 2.25\n"));
		}

		[Fact]
		public void ReportsMistakes()
		{
			string missing = Path.Combine(Folder, "missing.txt"), outPath = Path.Combine(Folder, "out.txt");
			Assert.Equal("Недостаточно параметров!\n", Run(outPath));
			Assert.Equal("Невозможно открыть файл '" + missing + "' для чтения\n", Run(missing, outPath));
			// A missing input must stop the program before it creates the output file.
			Assert.False(File.Exists(outPath));
		}

		[Fact]
		public void CloneIsEqualUntilChanged()
		{
			MatrixRow row = new MatrixRow();
			row.NullBasedArray[0] = 1.5;
			MatrixRow copy = row.Clone();
			Assert.True(copy == row);
			// The rows must become unequal here, so Clone must not share its array with the
			// original.
			copy.NullBasedArray[MatrixRow.UpperIndex - 1] = 2;
			Assert.True(copy != row);
		}
	}
}
