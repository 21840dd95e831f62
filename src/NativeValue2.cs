/*
 * A 40-byte value type laid out for native code; ReleaseNative hands the raw pointer to its own
 * native release routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=40)]
[NativeCppClass]
internal unsafe partial struct NativeValue2
{
	private long m_Data;

	public static unsafe void CopyFrom(NativeValue2* target, NativeValue2* source)
	{
	}

	public static unsafe void ReleaseNative(NativeValue2* target)
	{
		NativeValue2_Release(target);
	}
}
