/*
 * Fetches Windows shell icons for a file extension or a directory through SHGetFileInfo and
 * returns them as managed Icon objects. Both public getters go through GetPathIcon, which adds the
 * icon request and size flags to one extra flag chosen by the caller and passes a fixed file or
 * directory attribute. The UseFileInformationAttributes flag is always set, so the shell works
 * from that attribute and the path's name rather than the file system, and the path need not
 * exist. FindBestIconSize maps a pixel size onto the two sizes the shell offers.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Rentadex.Bellelor.InputOutput {
	public static class PathIconRetriever {

		public enum FolderType {
			Closed = 0x00000000,
			Open = 0x00000001
		}

		public enum IconSize {
			Small = 0x00000000,
			Large = 0x00000001
		}

		/// <summary>
		/// Fields follow the shell's SHFILEINFO layout in order; the fixed string lengths of 256
		/// and 80 must match it because the struct's marshaled size is passed to the call.
		/// </summary>
		private struct ShellFileInformation {
			internal IntPtr iconHandle;
			internal int iconIndex;
			internal uint attributes;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			internal string displayName;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			internal string typeName;
		}

		[Flags]
		private enum ShellFileInformationFlags : uint {
			Icon = 0x000000100,

			DisplayName = 0x000000200,

			TypeName = 0x000000400,

			FileAttributes = 0x000000800,

			IconLocation = 0x000001000,

			ExecutableType = 0x000002000,

			SystemIconIndex = 0x000004000,

			IncludeLinkOverlay = 0x000008000,

			ShowAsSelected = 0x000010000,

			SpecifiedAttributesOnly = 0x000020000,

			/// <summary>
			/// LargeIcon is zero, so asking for a large icon sets no bit and is what the shell uses
			/// whenever SmallIcon is absent.
			/// </summary>
			LargeIcon = 0x000000000,

			SmallIcon = 0x000000001,

			OpenIcon = 0x000000002,

			ShellSizeIcon = 0x000000004,

			Pidl = 0x000000008,

			UseFileInformationAttributes = 0x000000010,

			AddOverlays = 0x000000020,

			OverlayIndex = 0x000000040
		}

		[Flags]
		private enum PathInformationAttributes : uint {
			Directory = 0x00000010,
			File = 0x00000080
		}

		[DllImport("Shell32.dll", EntryPoint = "SHGetFileInfo")]
		private static extern int GetPathInformation([In] string path, PathInformationAttributes pathInformationAttributes, [In, Out] ref ShellFileInformation shellFileInformation, uint shellFileInformationSize, ShellFileInformationFlags flags);

		[DllImport("User32.dll", EntryPoint = "DestroyIcon")]
		private static extern int DestroyIcon(IntPtr iconHandle);

		private static Icon GetPathIcon(string path, IconSize iconSize, PathInformationAttributes pathInformationAttributes, ShellFileInformationFlags shellFileInformationFlags) {
			ShellFileInformation shellFileInformation = new ShellFileInformation();
			GetPathInformation(
				path: path,
				pathInformationAttributes: pathInformationAttributes,
				shellFileInformation: ref shellFileInformation,
				shellFileInformationSize: (uint)Marshal.SizeOf(shellFileInformation),
				flags: ShellFileInformationFlags.Icon | ShellFileInformationFlags.UseFileInformationAttributes | (shellFileInformationFlags | (iconSize == IconSize.Small ? ShellFileInformationFlags.SmallIcon : ShellFileInformationFlags.LargeIcon))
			);

			IntPtr iconHandle = shellFileInformation.iconHandle;
			// The clone gives the returned Icon its own copy, which lets the shell's native handle
			// be destroyed on the next line instead of being left open.
			Icon icon = (Icon)Icon.FromHandle(iconHandle).Clone();
			DestroyIcon(iconHandle);
			return icon;
		}

		public static Icon GetFileExtensionIcon(string fileExtension, IconSize iconSize, bool includeLinkOverlay = false) {
			return PathIconRetriever.GetPathIcon(
				path: fileExtension,
				iconSize: iconSize,
				pathInformationAttributes: PathInformationAttributes.File,
				shellFileInformationFlags: includeLinkOverlay ? ShellFileInformationFlags.IncludeLinkOverlay : 0x00000000
			);
		}

		public static Icon GetDirectoryIcon(string directoryPath, IconSize iconSize, FolderType folderType) {
			return PathIconRetriever.GetPathIcon(
				path: directoryPath,
				iconSize: iconSize,
				pathInformationAttributes: PathInformationAttributes.Directory,
				shellFileInformationFlags: folderType == FolderType.Open ? ShellFileInformationFlags.OpenIcon : 0x00000000
			);
		}

		/// <summary>
		/// More than 16 pixels in either dimension picks Large: 16x16 gives Small, while 16x20 or
		/// 32x32 gives Large.
		/// </summary>
		public static IconSize FindBestIconSize(Size iconSize) {
			if(iconSize.Width > 16 || iconSize.Height > 16)
				return IconSize.Large;
			else
				return IconSize.Small;
		}

	}

}
