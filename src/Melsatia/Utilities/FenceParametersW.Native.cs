using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Melsatia.Utilities
{
    /// <summary>
    /// One row of a fence, door or window.
    /// </summary>
    public struct FenceRowParameters
    {
        public double DistFromGround;
        public double Height;
    }

    [InlineArray(FenceRowParametersArray.MaxLength)]
    public struct FenceRowParametersBuffer
    {
        private FenceRowParameters m_Row;
    }

    /// <summary>
    /// A fixed number of rows (MaxLength), of which the first Length are in use.
    /// </summary>
    public struct FenceRowParametersArray
    {
        public const int MaxLength = 8;
        public int Length;
        public FenceRowParametersBuffer Rows;
    }

    public struct FenceParameters
    {
        public bool IsEconomy;
        public double Height;
        public FenceRowParametersArray FenceRows;
    }

    public partial class FenceRowParametersW
    {
        private unsafe void Cleanup()
        {
            m_FenceRowParameters = null;
        }
    }

    public partial class FenceRowParametersArrayW
    {
        private unsafe void Cleanup()
        {
            m_FenceRowParametersArray = null;
        }
    }

    public partial class FenceParametersW
    {
        public unsafe FenceParametersW(FenceParameters* fp)
        {
            m_FenceParameters = fp;
            FenceRows = new FenceRowParametersArrayW(&fp->FenceRows);
        }

        private unsafe void Cleanup()
        {
            m_FenceParameters = null;
        }
    }

    internal static unsafe partial class Native
    {
        /// <summary>
        /// Default heights of a standard and of an economy fence, and the highest that one row
        /// may be, in millimetres.
        /// </summary>
        const double StandardFenceHeight = 2200.0;
        const double EconomyFenceHeight = 2000.0;
        const double StandardRowHeight = 1000.0;

        public static void FenceParameters_GetParameters(FenceParameters* target, FenceParameters* source)
        {
            *target = *source;
        }

        public static void FenceParameters_SetDefaults(FenceParameters* fp, [MarshalAs(UnmanagedType.U1)] bool isEconomy)
        {
            fp->IsEconomy = isEconomy;
            fp->Height = isEconomy ? EconomyFenceHeight : StandardFenceHeight;
            fp->FenceRows.Length = 0;
        }

        public static void FenceParameters_InitFenceRows(FenceParameters* fp)
        {
            fp->FenceRows.Length = BuildRows(&fp->FenceRows, 0, 0.0, fp->Height, StandardRowHeight);
        }

        /// <summary>
        /// Fills the rows from index first on, from the distance from up to the distance to, each
        /// at most rowHeight high, the top one taking what is left; returns the number of rows
        /// then in use.
        /// </summary>
        static int BuildRows(FenceRowParametersArray* rows, int first, double from, double to, double rowHeight)
        {
            int count = first;
            for (; from < to && count < FenceRowParametersArray.MaxLength; from += rowHeight, count++)
            {
                FenceRowParameters* row = FenceRowParametersArray_Item(rows, count);
                row->DistFromGround = from;
                row->Height = Math.Min(rowHeight, to - from);
            }
            return count;
        }

        public static FenceRowParameters* FenceRowParametersArray_Item(FenceRowParametersArray* a, int index)
        {
            return (FenceRowParameters*)&a->Rows + index;
        }

        public static int FenceRowParametersArray_MaxLength(FenceRowParametersArray* a)
        {
            return FenceRowParametersArray.MaxLength;
        }

        public static int FenceRowParametersArray_Length(FenceRowParametersArray* a)
        {
            return a->Length;
        }

        public static void SetFenceRowParametersArrayLength(FenceRowParametersArray* a, int length)
        {
            a->Length = length;
        }
    }
}
