/*
 * A 40-byte value type laid out for native code, whose ReleaseNative forwards the raw pointer to
 * the matching native release routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal unsafe partial struct NativeValue3
{
    private long m_Data;

    public static unsafe void CopyFrom(NativeValue3* target, NativeValue3* source)
    {
    }

    public static unsafe void ReleaseNative(NativeValue3* target)
    {
        NativeValue3_Release(target);
    }
}
