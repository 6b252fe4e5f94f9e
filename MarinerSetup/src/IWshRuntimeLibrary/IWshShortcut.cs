/*
 * Declares a COM interface for a shell shortcut object, bound late through IDispatch. It exposes
 * the shortcut's arguments, target path and working directory as BSTR properties, plus a Save
 * method.
 */
namespace IWshRuntimeLibrary
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [DefaultMember("FullName"), Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B"), TypeIdentifier]
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWshShortcut
    {
        /// <summary>
        /// Each getter and setter pair shares one DispId. Calls go by dispatch ID rather than
        /// vtable slot, so the order of accessors in these declarations does not matter.
        /// </summary>
        string Arguments { [DispId(1000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] [DispId(1000)] get; }

        string TargetPath { [DispId(1005)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1005)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string WorkingDirectory { [DispId(1007)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1007)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x7d1)]
        void Save();
    }
}
