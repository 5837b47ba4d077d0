using System.Xml; 
using System.IO; 
 
namespace Tags { 
	using BitIO;
	/// <summary>
	/// Abstract class for a generic tag.
	/// </summary>
	internal abstract class SwfTag {
		/// <summary>
		/// Returns the numeric code that identifies this kind of tag.
		/// </summary>
		internal abstract int GetTagCode();
		internal abstract void WriteData( BinaryWriter writer);
		internal abstract void ReadData( BinaryDataReader reader);
		internal abstract void Serialize( XmlWriter writer);
	}
} 





namespace BasicTags {
	/// <summary>
	/// Tag without content.
	/// </summary>
	internal class EmptyTag : Tags.SwfTag{
		#region [-- Constructors --]
		internal EmptyTag() {
		}
		#endregion
		#region [-- Implementing --]
		internal override int GetTagCode() {
			// Zero is the code for this empty tag.
			return 0;
		}

		/// <summary>
		/// An empty tag has no body, so nothing is written.
		/// </summary>
		internal override void WriteData( BinaryWriter writer)
		{
			}

		/// <summary>
		/// An empty tag has no body, so nothing is read and the reader is already past this tag.
		/// </summary>
		internal override void ReadData( BitIO.BinaryDataReader reader)
		{
		}

		internal override void Serialize( XmlWriter writer)
		{
			}
		#endregion

	}
}
