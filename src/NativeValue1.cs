/*
 * A 40-byte value type laid out for native code, whose ReleaseNative passes a raw pointer to the
 * matching native release routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=40)]
[NativeCppClass]
internal unsafe partial struct NativeValue1
{
	private long m_Data;

	public static unsafe void CopyFrom(NativeValue1* target, NativeValue1* source)
	{
	}

	public static unsafe void ReleaseNative(NativeValue1* target)
	{
		NativeValue1_Release(target);
	}
}
