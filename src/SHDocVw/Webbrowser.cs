/*
 * Declares, for COM interop, the part of the browser automation interface and the two event
 * delegates the program uses. TypeIdentifier marks them as equivalent to the library's own types.
 * Each DispId is the dispatch number the COM object uses to find that member, so these values have
 * to stay as declared.
 */
namespace SHDocVw {
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Security.Permissions;

    [DefaultMember("Name"), Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
    [TypeIdentifier]
    [ComImport]
    public interface IWebBrowser2 : IWebBrowserApp, IWebBrowser
    {
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            get;
        }
        /// <summary>
        /// The optional arguments travel as VARIANTs passed by reference, matching the COM
        /// signature of the call.
        /// </summary>
        [DispId(104)]
        void Navigate([In, MarshalAs(UnmanagedType.BStr)] string URL, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Flags, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object TargetFrameName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object PostData, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Headers);
        [DispId(203)]
        object Document
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(203)]
            get;
        }
        [DispId(210)]
        string LocationName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(210)]
            get;
        }
        [DispId(402)]
        bool Visible
        {
            [DispId(402)]
            get;
            [param: In]
            [DispId(402)]
            set;
        }
        [DispId(105)]
        void Refresh2([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Level);
        [DispId(300)]
        void Quit();
    }

    /// <summary>
    /// pDisp is the dispatch object of the window or frame that raised the event, and URL arrives
    /// as a VARIANT passed by reference.
    /// </summary>
    [TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler")]
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In, MarshalAs(UnmanagedType.Struct)] ref object URL);

    [TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler")]
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In, MarshalAs(UnmanagedType.Struct)] ref object URL);
}
