/*
 * Declares the PowerPoint slide automation object as an IDispatch interface. Through it, managed
 * code reaches a slide's shapes, headers and footers, transition, name, tags, position, master,
 * notes page, design and animation timeline, and can delete or export the slide. Object-valued
 * members marshal as COM interfaces and strings as BSTRs.
 */
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace Microsoft.Office.Interop.PowerPoint {
	#region _SlideClass

	/// <summary>
	/// COM interop type; the GUID and the DispIds must match the PowerPoint type library,
	/// because calls are dispatched by these ids and not by member names.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[GuidAttribute("9149346A-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _Slide {
		
		/// <summary>
		/// Each property carries the same DispId on itself and on its accessors, so changing one id
		/// means changing all of them.
		/// </summary>
		[DispId(2003)]
		[return: MarshalAsAttribute(UnmanagedType.Interface)]
		Shapes Shapes {
			[DispId(2003)]
			[return: MarshalAsAttribute(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(2004)]
		[return: MarshalAsAttribute(UnmanagedType.Interface)]
		HeadersFooters HeadersFooters {
			[DispId(2004)]
			[return: MarshalAsAttribute(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(2005)]
		[return: MarshalAsAttribute(UnmanagedType.Interface)]
		SlideShowTransition SlideShowTransition {
			[DispId(2005)]
			[return: MarshalAsAttribute(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(2008)]
		[return: MarshalAsAttribute(UnmanagedType.BStr)]
		string Name {
			[DispId(2008)]
			[return: MarshalAsAttribute(UnmanagedType.BStr)]
			get;
			[DispId(2008)]
			[param: In()]
			[param: MarshalAsAttribute(UnmanagedType.BStr)]
			set;
		}
		
		[DispId(2016)]
		void Delete();
		
		[DispId(2017)]
		[return: MarshalAsAttribute(UnmanagedType.Interface)]
		Tags Tags {
			[DispId(2017)]
			[return: MarshalAsAttribute(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// SlideIndex is the slide's position in the Slides collection, while SlideNumber is the
		/// number shown on the slide; the two differ when numbering does not start at 1.
		/// </summary>
		[DispId(2018)]
		int SlideIndex {
			[DispId(2018)]
			get;
		}
		
		[DispId(2019)]
		int SlideNumber {
			[DispId(2019)]
			get;
		}
		
		/// <summary>
		/// MsoTriState comes from the Office core library and passes as its enum value with no
		/// MarshalAs attribute.
		/// </summary>
		[DispId(2020)]
		Microsoft.Office.Core.MsoTriState DisplayMasterShapes
		{
			[DispId(2020)]
			get;
			[DispId(2020)]
			[param: In()]
			set;
		}
		
		/// <summary>
		/// NotesPage returns a SlideRange, not a single slide.
		/// </summary>
		[DispId(2022)]
		[return: MarshalAsAttribute(UnmanagedType.Interface)]
		SlideRange NotesPage {
			[DispId(2022)]
			[return: MarshalAsAttribute(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(2023)]
		[return: MarshalAsAttribute(UnmanagedType.Interface)]
		Master Master {
			[DispId(2023)]
			[return: MarshalAsAttribute(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// The scale arguments default to 0 in C#, so callers can pass only the file name and the
		/// filter name.
		/// </summary>
		[DispId(2025)]
		void Export(
			[In()]
			[MarshalAsAttribute(UnmanagedType.BStr)]
			string FileName, 
			[In()]
			[MarshalAsAttribute(UnmanagedType.BStr)]
			string FilterName, 
			[In]
			int ScaleWidth = 0, 
			[In]
			int ScaleHeight = 0);
		
		[DispId(2029)]
		[return: MarshalAsAttribute(UnmanagedType.Interface)]
		Design Design {
			[DispId(2029)]
			[return: MarshalAsAttribute(UnmanagedType.Interface)]
			get;
			[DispId(2029)]
			[param: In()]
			[param: MarshalAsAttribute(UnmanagedType.Interface)]
			set;
		}
		
		
		[DispId(2031)]
		[return: MarshalAsAttribute(UnmanagedType.Interface)]
		TimeLine TimeLine {
			[DispId(2031)]
			[return: MarshalAsAttribute(UnmanagedType.Interface)]
			get;
		}
	}
	#endregion
}
#pragma warning restore 1591
