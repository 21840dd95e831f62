using System.Runtime.InteropServices;
using ATL;

namespace Melsatia.Utilities
{
    /// <summary>
    /// The native half of the library: the data and functions that the wrappers call. Every file
    /// of the library sees these functions by their plain names (a global using static).
    /// </summary>
    internal static unsafe partial class Native
    {
        /// <summary>
        /// A native wide string that stays valid for the rest of the process.
        /// </summary>
        static char* Wide(string value)
        {
            return (char*)Marshal.StringToHGlobalUni(value);
        }

        public static void NativeHandle_CopyFrom(NativeHandle* target, NativeHandle* source)
        {
            *target = *source;
        }

        public static void NativeHandle_Release(NativeHandle* target)
        {
            *target = default;
        }

        public static void FocusLightDescription_CopyFrom(FocusLightDescription* target, FocusLightDescription* source)
        {
            *target = *source;
        }

        public static void FocusLightDescription_Release(FocusLightDescription* target)
        {
            *target = default;
        }

        public static void NumberTol_CopyFrom(NumberTol* target, NumberTol* source)
        {
            *target = *source;
        }

        public static void NumberTol_Release(NumberTol* target)
        {
            *target = default;
        }

        public static void NativeValue1_Release(NativeValue1* target)
        {
            *target = default;
        }

        public static void NativeValue2_Release(NativeValue2* target)
        {
            *target = default;
        }

        public static void NativeValue3_Release(NativeValue3* target)
        {
            *target = default;
        }

        public static void NativeValue4_Release(NativeValue4* target)
        {
            *target = default;
        }

        public static void ResettableBuffer_Release(ResettableBuffer* target)
        {
            *target = default;
        }
    }
}
