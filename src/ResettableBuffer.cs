/*
 * A 40-byte value type laid out for native code, whose ReleaseNative forwards the raw pointer to
 * the native release routine for this type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal unsafe partial struct ResettableBuffer
{
    private long m_Data;

    public static unsafe void CopyFrom(ResettableBuffer* target, ResettableBuffer* source)
    {
    }

    public static unsafe void ReleaseNative(ResettableBuffer* target)
    {
        ResettableBuffer_Release(target);
    }
}
