// Stand-in for PowerPoint: the application object created from the ProgID "PowerPoint.Application" (on
// Windows through COM; under Mono, Microsoft.VisualBasic's CreateObject finds this class among the
// assemblies in the program's folder) and its collection of open presentations.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace PowerPointStandIn {
	using Microsoft.Office.Core;
	using Microsoft.Office.Interop.PowerPoint;

	/// <summary>
	/// PowerPoint as the converter sees it: Presentations and Version ("14.0", PowerPoint 2010, the same
	/// version as the CurVer key "PowerPoint.Application.14" written by stubs/windows/powerpoint.reg).
	/// </summary>
	[ComVisible(true)]
	[ProgId("PowerPoint.Application")]
	[Guid("6B1E0C8A-3D2F-4E61-9A57-2C4F1D8B7E30")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PowerPointApplication : Application {
		private readonly PptPresentations presentations;

		public PowerPointApplication() {
			presentations = new PptPresentations(this);
		}

		public Presentations Presentations => presentations;

		public string Version => "14.0";

		/// <summary>There is no PowerPoint process here to end.</summary>
		public void Quit() {
		}

		/// <summary>Shape copied by Shape.Copy, pasted by Shapes.Paste (PowerPoint's clipboard).</summary>
		internal PptShape Clipboard;
	}

	/// <summary>
	/// The presentations open in one application; Open reads a .pptx, the items are 1-based.
	/// </summary>
	internal sealed class PptPresentations : Presentations {
		private readonly List<PptPresentation> items = new List<PptPresentation>();

		internal PptPresentations(PowerPointApplication app) {
			Application = app;
		}

		internal PowerPointApplication Application { get; }

		public int Count => items.Count;

		public IEnumerator GetEnumerator() => items.ToArray().GetEnumerator();

		public Presentation this[object Index] {
			get {
				if (Index is string name) {
					foreach (var p in items)
						if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
							return p;
					throw new COMException("Item " + name + " not found in the Presentations collection.", unchecked((int)0x80048240));
				}
				int i = Convert.ToInt32(Index);
				if (i < 1 || i > items.Count)
					throw new COMException("Presentations (unknown member) : Integer out of range. " + i + " is not in the valid range of 1 to " + items.Count + ".", unchecked((int)0x80048240));
				return items[i - 1];
			}
		}

		/// <summary>
		/// Opens FileName (format told by content). ReadOnly, Untitled and WithWindow change nothing here:
		/// nothing is ever saved and there is no window.
		/// </summary>
		public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue) {
			if (!File.Exists(FileName))
				throw new COMException("PowerPoint could not open the file " + FileName + ".", unchecked((int)0x80004005));
			var p = new PptPresentation(this, FileName, new PptxPackage(FileName));
			items.Add(p);
			return p;
		}

		internal void Remove(PptPresentation p) => items.Remove(p);
	}
}
