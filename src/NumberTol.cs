/*
 * A 24-byte value type mirroring a native object; CopyFrom and ReleaseNative pass raw pointers
 * directly to native copy and release routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=24)]
[NativeCppClass]
internal unsafe partial struct NumberTol
{
	private long m_Data;

	public static unsafe void CopyFrom(NumberTol* target, NumberTol* source)
	{
		NumberTol_CopyFrom(target, source);
	}

	public static unsafe void ReleaseNative(NumberTol* target)
	{
		NumberTol_Release(target);
	}
}
