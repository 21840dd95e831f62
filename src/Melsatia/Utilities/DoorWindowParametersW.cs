/*
 * Wraps a native parameters object and exposes several of its fields as properties. Each property
 * reads or writes through a pointer returned by a native accessor, so changes land directly in
 * native memory with no managed copy. The three Rd300 values have getters only.
 */
using System;
using System.Runtime.InteropServices;

namespace Melsatia.Utilities
{
    public partial class DoorWindowParametersW
    {
        /// <summary>
        /// Every property dereferences a field pointer obtained through this object; it is never
        /// checked for null.
        /// </summary>
        unsafe private DoorWindowParameters* m_DoorWindowParameters;
        bool bDelete;

        public FenceRowParametersArrayW FenceRows;

        public unsafe void GetParameters(DoorWindowParameters* dwParams)
        {
            DoorWindowParameters_GetParameters(dwParams, m_DoorWindowParameters);
        }

        /// <summary>
        /// The accessor returns the address of the field, so the setter writes through it and
        /// native code sees the new value at once.
        /// </summary>
        public unsafe double Translation1
        {
            set
            {
                *DoorWindowParameters_Translation1(m_DoorWindowParameters) = value;
            }
            get
            {
                return *DoorWindowParameters_Translation1(m_DoorWindowParameters);
            }
        }
		
		public unsafe double Translation2
		{
            set
			{
                *DoorWindowParameters_Translation2(m_DoorWindowParameters) = value;
			}
            get
			{
                return *DoorWindowParameters_Translation2(m_DoorWindowParameters);
			}
        }
		
		/// <summary>
		/// Reads and writes a bool in place through the native field pointer, like the two
		/// translation values.
		/// </summary>
		public unsafe bool OpenToUp
		{
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
			{
                *DoorWindowParameters_OpenToUp(m_DoorWindowParameters) = value;
			}
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
			{
                return *DoorWindowParameters_OpenToUp(m_DoorWindowParameters);
			}
        }

       /// <summary>
       /// Passes the height and the last ground distance to native row setup; this method does not
       /// change the managed FenceRows field.
       /// </summary>
       public unsafe void InitDwRows(double DwHeight, double DistFromGroundLast)
       {
           DoorWindowParameters_InitDwRows(m_DoorWindowParameters, DwHeight, DistFromGroundLast);
       }

        /// <summary>
        /// Read-only views of native values; with no setter, they can change only on the native
        /// side.
        /// </summary>
        public unsafe bool Rd300EngineAtLeftSide
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return *DoorWindowParameters_Rd300EngineAtLeftSide(m_DoorWindowParameters);
            }
		}

        public unsafe double Rd300Height
        {
            get
            {
                return *DoorWindowParameters_Rd300Height(m_DoorWindowParameters);
            }
        }
		
		public unsafe double Rd300Width
		{
            get
			{
                return *DoorWindowParameters_Rd300Width(m_DoorWindowParameters);
			}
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
