/*
 * Exposes user32 GetWindowLong and SetWindowLong plus the extended-style index and composited
 * flag.
 */
using System;
using System.Runtime.InteropServices;

internal static class WindowStyleNative
{
	[DllImport("user32", EntryPoint = "GetWindowLong")]
	internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);

	[DllImport("user32", EntryPoint = "SetWindowLong")]
	internal static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

	internal static readonly int GwlExStyle = -20;

	/// <summary>
	/// 0x02000000; OR it into the GwlExStyle value, then write it back.
	/// </summary>
	internal static readonly int WsExComposited = 33554432;
}
