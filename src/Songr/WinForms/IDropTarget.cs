/*
 * Declares the OLE drop-target COM interface so managed code can implement it and receive
 * drag-and-drop callbacks.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;

namespace Songr.WinForms {
	/// <summary>
	/// The IUnknown-based layout means the method order below must match the native vtable.
	/// </summary>
	[ComImport, Guid("00000122-0000-0000-C000-000000000046"),
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	interface IDropTarget {
		void DragEnter([In] System.Runtime.InteropServices.ComTypes.IDataObject dataObject, [In] uint keyState, [In] Point pt, [In, Out] ref uint effect);
		void DragOver([In] uint keyState, [In]Point pt, [In, Out] ref uint effect);
		void DragLeave();
		void Drop([In] System.Runtime.InteropServices.ComTypes.IDataObject dataObject, [In] uint keyState, [In] Point pt, [In, Out] ref uint effect);
	}
}
