/*
 * Fixed-size storage for the matrix: MatrixRow wraps nmax doubles and MatrixRows holds nmax
 * pre-created rows, and both indexers treat 1 as the first element. ColumnSorter reaches a row
 * through MatrixRows' indexer, then reads that row's NullBasedArray directly with a 0-based index.
 */
using System;

namespace ColumnSorting
{
	public sealed partial class MatrixRow: global::System.Collections.Generic.IEnumerable<global::System.Double>, global::System.Collections.IEnumerable
	{
		public const int UpperIndex = ColumnSorter.nmax;
		
		public global::System.Double[] NullBasedArray;
		
		public MatrixRow()
		{
			// The array is always full length; cells past the file's column count stay 0.
			NullBasedArray = new global::System.Double[UpperIndex];
		}
		
		public MatrixRow Clone()
		{
			MatrixRow copy = new MatrixRow();
			// All nmax slots are copied, including unused ones.
			global::System.Array.Copy(NullBasedArray, copy.NullBasedArray, MatrixRow.UpperIndex);
			return copy;
		}
		
		[global::System.Runtime.CompilerServices.IndexerName("index")]
		internal double this[int param]
		{
			get
			{
				// Index 1 maps to slot 0, so valid arguments run from 1 to UpperIndex.
				return NullBasedArray[param - 1];
			}
			set
			{
				NullBasedArray[param - 1] = value;
			}
		}
		
		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}

		/// <summary>
		/// Both enumerators yield all UpperIndex values, not just the columns in use.
		/// </summary>
		public global::System.Collections.Generic.IEnumerator<double> GetEnumerator()
		{
			return ((global::System.Collections.Generic.IEnumerable<double>)NullBasedArray).GetEnumerator();
		}
		
		public static bool operator==(MatrixRow a, MatrixRow b)
		{
			// Every slot is compared, so rows whose unused tails differ are unequal; != returns
			// the exact negation of this result.
			for (int index = 0; index < MatrixRow.UpperIndex; index = index + 1)
			{
				if (!(a.NullBasedArray[index] == b.NullBasedArray[index]))
				{
					return false;
				}
			}
			return true;
		}
		
		public static bool operator!=(MatrixRow a, MatrixRow b)
		{
			for (int index = 0; index < MatrixRow.UpperIndex; index = index + 1)
			{
				if (!(a.NullBasedArray[index] == b.NullBasedArray[index]))
				{
					return true;
				}
			}
			return false;
		}
	}
	
	public sealed class MatrixRows
	{
		private MatrixRow[] NullBasedArray;
		
		public MatrixRows()
		{
			NullBasedArray = new MatrixRow[ColumnSorter.nmax];
			for (int index = 0; index < ColumnSorter.nmax; index = index + 1)
			{
				// Every row is created up front, so the indexer never returns null for indexes 1
				// to nmax.
				NullBasedArray[index] = new MatrixRow();
			}
		}
		
		[global::System.Runtime.CompilerServices.IndexerName("index")]
		internal MatrixRow this[int param]
		{
			get
			{
				// Index 1 is the first row, as in MatrixRow's own indexer.
				return NullBasedArray[param - 1];
			}
		}
	}
}
