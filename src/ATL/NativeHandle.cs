/*
 * Fixed eight-byte value type standing for a native object; CopyFrom and ReleaseNative pass raw
 * pointers straight to native copy and release routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal unsafe partial struct NativeHandle
    {
        /// <summary>
        /// The single long fills the whole 8-byte size given to StructLayout.
        /// </summary>
        private long m_Data;

        public static unsafe void CopyFrom(NativeHandle* target, NativeHandle* source)
        {
            NativeHandle_CopyFrom(target, source);
        }

        public static unsafe void ReleaseNative(NativeHandle* target)
        {
            NativeHandle_Release(target);
        }
    }
}
