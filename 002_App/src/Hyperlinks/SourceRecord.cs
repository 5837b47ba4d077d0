/*
 * Text element that carries an optional link and an underline flag, and is written out by handing
 * itself to a tag writer's Visit. Each constructor calls Init first, so the base defaults and a
 * false underline are in place before text or font are applied. UpdateLayout runs only after both
 * are set. The link starts null, and either SetLink overload replaces it whole.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using StyledElements;
using TagWriters;
using TextSources;

namespace Hyperlinks {
	internal sealed class SourceRecord : StyledElementBase, LinkedTextSource {
		private Utilities2.StringPair link;

		private bool showUnderline;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SourceRecord(string text) {
			Init();
			Text = text;
            UpdateLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SourceRecord(string text, Font font) {
			Init();
			Text = text;
			TextFont = font;
			UpdateLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SourceRecord() {
			Init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Init() {
			base.Init();
			showUnderline = false;
		}

		[Browsable(true)]
		internal bool ShowUnderline {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return showUnderline;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				showUnderline = value;
			}
		}

		public Utilities2.StringPair Link {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return link;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				link = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLink(string url) {
			link = new Utilities2.StringPair(url);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLink(string url, string target) {
			link = new Utilities2.StringPair(url, target);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void Compile(TagWriterBase writer) {
			writer.Visit(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() {
			SourceRecord copy = new SourceRecord();
			// CopyTo carries the base state. The link is cloned so the copy never shares it, and a
			// null link stays null.
			CopyTo(copy);
			if (link != null) {
				copy.link = (Utilities2.StringPair)link.Clone();
			}
			copy.showUnderline = showUnderline;
			return copy;
		}
	}
}
