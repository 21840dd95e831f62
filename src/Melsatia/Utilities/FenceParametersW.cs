/*
 * Managed wrappers around native fence parameters, a native array of per-row parameters, and
 * single rows. Each wrapper holds a raw pointer given to its constructor.
 * FenceRowParametersArrayW.Item builds a new row wrapper around the pointer that the native array
 * returns for an index, and Length can be read and set natively. FenceParametersW adds enums for
 * end caps, floor brackets and profile types, and forwards default setup and row setup to native
 * calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Melsatia.Utilities
{
    public partial class FenceRowParametersW
    {
        unsafe private FenceRowParameters* m_FenceRowParameters;
        public unsafe FenceRowParametersW(FenceRowParameters* frp)
        {
            m_FenceRowParameters = frp;
        }
        /// <summary>
        /// Leaves the pointer null, so this instance refers to no native row.
        /// </summary>
        public unsafe FenceRowParametersW()
        {
            m_FenceRowParameters = null;
        }

        public void ReleaseResources()
        {
            GC.SuppressFinalize(this);
            Cleanup();
        }
    }

    public partial class FenceRowParametersArrayW
    {
        private unsafe FenceRowParametersArray* m_FenceRowParametersArray;
        public unsafe FenceRowParametersArrayW(FenceRowParametersArray* frpa)
        {
            m_FenceRowParametersArray = frpa;
        }
        /// <summary>
        /// The pointer keeps its default null value.
        /// </summary>
        public FenceRowParametersArrayW() { }

        /// <summary>
        /// Each call makes a new wrapper around the native element pointer, so two calls with the
        /// same index give separate wrapper objects for the same native row; the index is not
        /// checked here.
        /// </summary>
        public unsafe FenceRowParametersW Item(int index)
        {
            return new FenceRowParametersW(FenceRowParametersArray_Item(m_FenceRowParametersArray, index));
        }

        /// <summary>
        /// MaxLength and Length come from separate native queries, and the Length setter passes its
        /// value straight to native code without comparing it to MaxLength.
        /// </summary>
        public unsafe int MaxLength
        {
            get { return FenceRowParametersArray_MaxLength(m_FenceRowParametersArray); }
        }

        public unsafe int Length
        {
            get { return FenceRowParametersArray_Length(m_FenceRowParametersArray); }
            set { SetFenceRowParametersArrayLength(m_FenceRowParametersArray, value); }
        }

        public void ReleaseResources()
        {
            GC.SuppressFinalize(this);
            Cleanup();
        }
    }
	
	public partial class FenceParametersW
	{
        /// <summary>
        /// Flags enum: Both is OnInsertionPoint | OppositeOfInsertion, so 1 | 2 = 3.
        /// </summary>
        [Flags]
        public enum EndCapPositionW
        {
            None = 0,
            OnInsertionPoint = 1,
            OppositeOfInsertion = 2,
            Both = 3,
        };
        /// <summary>
        /// Values are 1, 2, 4 and 8, so each type has its own bit.
        /// </summary>
        public enum EndCapTypeW
        {
            None = 0,
            Jsml1a = 1,
            Jsml1b = 2,
            Jsml4a = 4,
            Jsml4b = 8
        };
        /// <summary>
        /// Values follow declaration order: OnLeftSide is 0, OnRightSide 1 and OnBothSides 2.
        /// </summary>
        public enum FloorBracketsPositionW
        {
            OnLeftSide,
            OnRightSide,
            OnBothSides
        };
        public enum FloorBracketsW
        {
            None,
            Jsm30A,
            Jsm36K2,
            Jsm39K
        };
        public enum VerticalProfileTypeW
        {
            Single,
            Double_O_DEG,
            Double_9O_DEG,
            Double_27O_DEG
        };

        unsafe private FenceParameters* m_FenceParameters;
        public FenceRowParametersArrayW FenceRows;
        public unsafe void GetParameters(FenceParameters* fp)
        {
            FenceParameters_GetParameters(fp, m_FenceParameters);
        }
        /// <summary>
        /// Builds a new wrapper by passing the native pointer of this wrapper to the pointer
        /// constructor.
        /// </summary>
        public unsafe FenceParametersW Clone()
        {
            return new FenceParametersW(m_FenceParameters);
        }
        /// <summary>
        /// IsEconomy is marshalled as one byte and chooses which native defaults are applied.
        /// </summary>
        public unsafe void SetDefaults([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool IsEconomy)
        {
            FenceParameters_SetDefaults(m_FenceParameters, IsEconomy);
        }
        /// <summary>
        /// Row setup happens natively; this call does not touch the managed FenceRows field.
        /// </summary>
        public unsafe void InitFenceRows()
        {
            FenceParameters_InitFenceRows(m_FenceParameters);
        }

        /// <summary>
        /// Suppresses finalization, then calls Cleanup.
        /// </summary>
        public void ReleaseResources()
        {
            GC.SuppressFinalize(this);
            Cleanup();
        }
   }

}
