/*
 * Declares kernel32 entry points for allocating, locking, unlocking, sizing, copying and freeing
 * Windows global memory blocks, plus two allocation flag constants for GlobalAlloc.
 */
using System;
using System.Runtime.InteropServices;

namespace Native
{
	internal class GlobalMemory
	{
		public const uint DefaultAllocFlag = 8192u;

		public const uint MoveableFlag = 2u;

		[DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
		public static extern void RtlMoveMemory(IntPtr destination, IntPtr source, int length);

		[DllImport("kernel32.dll", EntryPoint = "GlobalAlloc")]
		public static extern IntPtr GlobalAlloc(uint flags, UIntPtr bytes);

		/// <summary>
		/// For a block allocated with MoveableFlag, GlobalLock gives the usable pointer; each lock
		/// needs a matching GlobalUnlock before the handle is freed with GlobalFree.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GlobalLock")]
		public static extern IntPtr GlobalLock(IntPtr memory);

		[DllImport("kernel32.dll", EntryPoint = "GlobalUnlock")]
		public static extern IntPtr GlobalUnlock(IntPtr memory);

		[DllImport("kernel32.dll", EntryPoint = "GlobalFree")]
		public static extern IntPtr GlobalFree(IntPtr memory);

		[DllImport("kernel32.dll", EntryPoint = "GlobalSize")]
		public static extern UIntPtr GlobalSize(IntPtr memory);
	}
}
