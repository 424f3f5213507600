/*
 * Reads a matrix of real numbers from the file named by the first command-line parameter. It
 * checks, column by column, whether values are in non-decreasing order from top to bottom, and
 * writes the matrix and the result to the file named by the second parameter. Main runs runtime
 * setup, then allocates the matrix and text-file handle, then processing. All state lives in
 * static fields shared by these steps, and the row and column counters also serve as loop
 * variables.
 */
using System;

namespace ColumnSorting
{
	public class ColumnSorter
	{
		/// <summary>
		/// Capacity of both dimensions: the file's row and column counts must not exceed it,
		/// because MatrixRows and each MatrixRow are allocated with exactly this many slots.
		/// </summary>
		public const int nmax = 20;
		
		public static MatrixRows Matrix; 
		
		public static int RowCount, ColumnCount, RowIndex, ColumnIndex, FirstUnsortedColumn;
		
		public static PABCSystem.Text TextFile; 
		
		public static bool AllColumnsSorted;
		
		public static bool IsInitialized;
		
		public static void Main()
		{
			InitializeRuntime();
			InitializeMatrix();
			ProcessFiles();
		}
		
		public static void ProcessFiles()
		{
			// Both an input path (parameter 1) and an output path (parameter 2) are required.
			if (PABCSystem.PABCSystem.ParamCount() < 2)
			{
				PABCSystem.PABCSystem.Writeln("Недостаточно параметров!");
			}
			else if (!PABCSystem.PABCSystem.FileExists(PABCSystem.PABCSystem.ParamStr(1)))
			{
				PABCSystem.PABCSystem.Writeln("Невозможно открыть файл '" + PABCSystem.PABCSystem.ParamStr(1) + "' для чтения");
			}
			else
			{
				PABCSystem.PABCSystem.AssignFile(TextFile, PABCSystem.PABCSystem.ParamStr(1)); 
				PABCSystem.PABCSystem.Reset(TextFile); 
				// The file holds the row count and the column count on separate lines, then one
				// line per row; each Readln discards the rest of its line.
				PABCSystem.PABCSystem.Read(TextFile, ref RowCount); 
				PABCSystem.PABCSystem.Readln(TextFile); 
				PABCSystem.PABCSystem.Read(TextFile, ref ColumnCount); 
				PABCSystem.PABCSystem.Readln(TextFile); 
				for (RowIndex = 1; RowIndex <= RowCount; RowIndex = RowIndex + 1)
				{
					for (ColumnIndex = 1; ColumnIndex <= ColumnCount - 1; ColumnIndex = ColumnIndex + 1)
					{
						PABCSystem.PABCSystem.Read(TextFile, ref Matrix[RowIndex].NullBasedArray[ColumnIndex - 1]);
					}
					PABCSystem.PABCSystem.Read(TextFile, ref Matrix[RowIndex].NullBasedArray[ColumnCount - 1]); 
					PABCSystem.PABCSystem.Readln(TextFile); 
				}
				PABCSystem.PABCSystem.CloseFile(TextFile); 
				AllColumnsSorted = true; 
				ColumnIndex = 1;
				// A column counts as sorted when no value is greater than the one below it, so
				// equal neighbours pass, and a single row always passes. Scanning stops after the
				// first offending column, but ColumnIndex is still advanced past it: with 3
				// columns and column 2 unsorted, the loop exits with ColumnIndex 3.
				while (AllColumnsSorted && (ColumnIndex <= ColumnCount))
				{
					RowIndex = 1;
					while (AllColumnsSorted && (RowIndex <= RowCount - 1))
					{
						if (Matrix[RowIndex].NullBasedArray[ColumnIndex - 1] > Matrix[RowIndex + 1].NullBasedArray[ColumnIndex - 1])
						{
							AllColumnsSorted = false;
						}
						RowIndex = RowIndex + 1;
					}
					ColumnIndex = ColumnIndex + 1;
				}
				// This holds one past the unsorted column's number, which the report corrects by
				// subtracting 1; when every column is sorted it equals ColumnCount + 1 and is not
				// printed.
				FirstUnsortedColumn = ColumnIndex; 
				PABCSystem.PABCSystem.AssignFile(TextFile, PABCSystem.PABCSystem.ParamStr(2)); 
				PABCSystem.PABCSystem.Rewrite(TextFile); 
				PABCSystem.PABCSystem.Writeln(TextFile, "Array A:"); 
				for (RowIndex = 1; RowIndex <= RowCount; RowIndex = RowIndex + 1)
				{
					for (ColumnIndex = 1; ColumnIndex <= ColumnCount - 1; ColumnIndex = ColumnIndex + 1)
					{
						// Each value is written with width 6 and 2 decimals, and the last value of
						// a row ends the line.
						PABCSystem.PABCSystem.Write(TextFile, PABCSystem.PABCSystem.FormatValue(Matrix[RowIndex].NullBasedArray[ColumnIndex - 1], 6, 2));
					}
					PABCSystem.PABCSystem.Writeln(TextFile, PABCSystem.PABCSystem.FormatValue(Matrix[RowIndex].NullBasedArray[ColumnCount - 1], 6, 2)); 
				}
				PABCSystem.PABCSystem.Writeln(TextFile); 
				PABCSystem.PABCSystem.Writeln(TextFile); 
				if (AllColumnsSorted)
				{
					PABCSystem.PABCSystem.Writeln(TextFile, "All cols are arranged"); 
				}
				else
				{
					PABCSystem.PABCSystem.Writeln(TextFile, "number of first unarranged col: ", FirstUnsortedColumn - 1); 
				}
				PABCSystem.PABCSystem.CloseFile(TextFile); 
			}
		}
		
		public static void InitializeRuntime()
		{
			// IsInitialized makes repeated calls set the Russian locale and initialize the runtime
			// modules only once.
			if (!IsInitialized)
			{
				IsInitialized = true;
				
				PABCSystem.PABCSystem.IsConsoleApplication = true;
				PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
				PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
				PABCSystem_implementation______.PABCSystem_implementation______.InitializeModule();
				PABCExtensions_implementation______.PABCExtensions_implementation______.InitializeModule();
			}
		}
		
		public static void InitializeMatrix()
		{
			// An existing matrix is kept; TextFileInit must run before ProcessFiles assigns the
			// file.
			if (Matrix == null)
			{
				Matrix = new MatrixRows();
			}
			PABCSystem.PABCSystem.TextFileInit(ref TextFile);
		}
	}
}
