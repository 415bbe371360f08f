/*
 * Declares the COM interface of a browser window that can navigate to a URL, report its top
 * coordinate, and be shown or hidden. The runtime matches it to the COM type by its GUID and
 * matches its members by DispId.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace Interop {
    [ComImport]
    [Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
    [TypeIdentifier]
    [DefaultMember("Name")]
    public interface IBrowserWindow : App.Dialogs.bz, App.Dialogs.ca {
        /// <summary>
        /// Each optional argument is passed by reference and marshalled as a VARIANT.
        /// </summary>
        [DispId(104)]
        void Navigate([In] [MarshalAs(UnmanagedType.BStr)] string UrlAction, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Window, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Frame, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object PostData, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Headers);

        [DispId(-515)]
        int Top { get; }

        [DispId(402)]
        bool Visible {
            get;
            [param: In]
            set;
        }
    }
}
