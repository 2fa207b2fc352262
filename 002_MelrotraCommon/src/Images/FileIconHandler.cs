namespace Melrotra.Common.Images
{
    using System;
    using System.Drawing;   
    using System.Runtime.InteropServices;
    
    // File icon handler for the shell environment

    // Can be executed on both x64 and x86 platform

    public class FileIconHandler : IFileIconHandler
    {
        public Icon GetIconFromFile(string path, bool getSmallIcon)
        {
            return GetIcon(getSmallIcon, path, Shell32.FileAttributeNormal);
        }

        public Icon GetIconFromDirectory(string path, bool getSmallIcon)
        {
            return GetIcon(getSmallIcon, path, Shell32.FileAttributeDirectory);
        }

        /// <summary>
        /// UseFileAttributes makes the shell pick the icon from the extension and the given
        /// attribute, so the path need not exist.
        /// </summary>
        private Icon GetIcon(bool getSmallIcon, string path, uint fileAttribute)
        {
            Shell32.ShFileInfo shFileInfoStruct = new Shell32.ShFileInfo();

            const uint flags = Shell32.Icon | Shell32.UseFileAttributes;

            uint largeOrSmallIcon = getSmallIcon ? Shell32.SmallIcon : Shell32.LargeIcon;

            Shell32.SHGetFileInfo(path, fileAttribute, ref shFileInfoStruct, (uint) Marshal.SizeOf(shFileInfoStruct), largeOrSmallIcon | flags);

            // Cloned so the returned Icon owns its own copy; the shell handle is destroyed just
            // below and must not stay behind the result.
            var icon = System.Drawing.Icon.FromHandle(shFileInfoStruct.HIcon).Clone().CastTo<Icon>();

            User32.DestroyIcon(shFileInfoStruct.HIcon); // Make sure to release the icon afterwards

            return icon;
        }

        private static class Shell32
        {
            public const uint Icon = 0x100; // Flag value for getting an icon, see http://msdn.microsoft.com/en-us/library/windows/desktop/bb762179(v=vs.85).aspx

            public const uint LargeIcon = 0x0; // Flag value for getting a large icon, see http://msdn.microsoft.com/en-us/library/windows/desktop/bb762179(v=vs.85).aspx

            public const uint SmallIcon = 0x1; // Flag value for getting a small icon, see http://msdn.microsoft.com/en-us/library/windows/desktop/bb762179(v=vs.85).aspx

            public const uint UseFileAttributes = 0x10; // Flag value for using file attributes, see http://msdn.microsoft.com/en-us/library/windows/desktop/bb762179(v=vs.85).aspx  

            public const uint FileAttributeDirectory = 0x00000010;  // Represents a directory, see http://msdn.microsoft.com/en-us/library/windows/desktop/gg258117(v=vs.85).aspx

            public const uint FileAttributeNormal = 0x00000080;  // Represents a file that does not have other attributes set, see http://msdn.microsoft.com/en-us/library/windows/desktop/gg258117(v=vs.85).aspx

            /// <summary>
            /// Must match the native display name buffer size or the struct layout passed to
            /// SHGetFileInfo is wrong.
            /// </summary>
            private const int MaxPath = 260;

            [DllImport("Shell32.dll")]
            public static extern IntPtr SHGetFileInfo(string pszPath, uint fileAttributes, ref ShFileInfo psfi, uint fileInfo, uint flags);

            /// <summary>
            /// Field order and sizes mirror the native SHFILEINFO layout and must not be reordered.
            /// </summary>
            public struct ShFileInfo
            {
                private const int NameSize = 80;

                public readonly IntPtr HIcon;

                private readonly int IIcon;

                private readonly uint DWAttributes;

                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaxPath)]
                private readonly string DisplayName;

                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NameSize)]
                private readonly string TypeName;
            }
        }

        private static class User32
        {
            [DllImport("User32.dll")]
            public static extern int DestroyIcon(IntPtr icon);
        }
    }
}
