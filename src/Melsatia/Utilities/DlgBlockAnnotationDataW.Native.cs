/*
 * Lets the annotation dialog wrapper borrow a caller-owned DlgBlockAnnotationData by pointer. It
 * also gives that wrapper native helpers that test length and height for zero and copy the whole
 * struct.
 */
using System.Runtime.InteropServices;

namespace Melsatia.Utilities
{
    /// <summary>
    /// IsFirstTime comes first: DlgBlockAnnotationDataW reads and writes the first byte.
    /// </summary>
    public struct DlgBlockAnnotationData
    {
        public bool IsFirstTime;
        public double Length;
        public double Height;
    }

    public partial class DlgBlockAnnotationDataW
    {
        public unsafe DlgBlockAnnotationDataW(DlgBlockAnnotationData* dlgData)
        {
            m_DlgBlockAnnotationData = dlgData;
        }

        /// <summary>
        /// Drops only the borrowed pointer; the struct stays with its owner.
        /// </summary>
        private unsafe void Cleanup()
        {
            m_DlgBlockAnnotationData = null;
        }
    }

    internal static unsafe partial class Native
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool DlgBlockAnnotationData_IsLenghtZero(DlgBlockAnnotationData* dlgData)
        {
            // This is an exact comparison, so a length of 0.0001 counts as non-zero.
            return dlgData->Length == 0.0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool DlgBlockAnnotationData_IsHeightZero(DlgBlockAnnotationData* dlgData)
        {
            return dlgData->Height == 0.0;
        }

        /// <summary>
        /// Copies every field, IsFirstTime included, in one struct assignment.
        /// </summary>
        public static void DlgBlockAnnotationData_GetData(DlgBlockAnnotationData* target, DlgBlockAnnotationData* source)
        {
            *target = *source;
        }
    }
}
