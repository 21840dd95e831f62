/*
 * A 40-byte value type whose contents are handled only by native code; its static helpers pass raw
 * pointers to native copy and release calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=40)]
[NativeCppClass]
internal unsafe partial struct FocusLightDescription
{
	/// <summary>
	/// Only the first 8 bytes are named; StructLayout Size reserves the remaining 32.
	/// </summary>
	private long m_Data;

	public static unsafe void CopyFrom(FocusLightDescription* target, FocusLightDescription* source)
	{
		FocusLightDescription_CopyFrom(target, source);
	}

	public static unsafe void ReleaseNative(FocusLightDescription* target)
	{
		FocusLightDescription_Release(target);
	}
}
