/*
 * Declares shared lookup tables and Win32 interop. KeyIndexTables holds six static string-to-int
 * maps with no initializers, so each stays null until assigned. ShellNative imports SHGetFileInfo
 * with structures laid out to match native shell types. IconNative imports DestroyIcon, which
 * frees icon handles such as the one SHGetFileInfo can return in IconHandle.
 */
using Bevel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed class KeyIndexTables
{
    internal static Dictionary<string, int> NameIndexMap;
    internal static Dictionary<string, int> IdIndexMap;
    internal static Dictionary<string, int> ErrorIndexMap;
    internal static Dictionary<string, int> FieldIndexMap;
    internal static Dictionary<string, int> GroupIndexMap;
    internal static Dictionary<string, int> HeaderIndexMap;
}

public sealed class ShellNative
{
    [DllImport("Shell32.dll")]
    public static extern IntPtr SHGetFileInfo(
        string pszPath,
        uint dwFileAttributes,
        ref ShellFileInfo psfi,
        uint cbFileInfo,
        uint uFlags);

    /// <summary>
    /// Field order and fixed string lengths define the native layout; changing either breaks
    /// marshaling, and cbFileInfo is normally its marshaled size.
    /// </summary>
    public struct ShellFileInfo
    {
        public IntPtr IconHandle;
        public int IconIndex;
        public uint Attributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string DisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string TypeName;
    }

    /// <summary>
    /// Field order must match the native browse structure, since the marshaler copies fields
    /// sequentially.
    /// </summary>
    public struct BrowseInfo
    {
        public IntPtr OwnerHandle;
        public IntPtr RootItemId;
        public IntPtr DisplayNameBuffer;
        [MarshalAs(UnmanagedType.LPTStr)]
        public string Title;
        public uint Flags;
        public IntPtr Callback;
        public int ImageIndex;
        public IntPtr Param;
    }

    public struct ItemIdList
    {
        public ItemId FirstItem;
    }

    public struct ItemId
    {
        public ushort Size;
        [MarshalAs(UnmanagedType.LPArray)]
        public byte[] Data;
    }
}

public sealed class IconNative
{
    [DllImport("User32.dll")]
    public static extern int DestroyIcon(IntPtr hIcon);
}
