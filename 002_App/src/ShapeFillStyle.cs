using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;

/// <summary>
/// SWF FILLSTYLE record: a type byte and the data of that type. ReadData reads what follows
/// the type byte (the array reads the type to choose the class); WriteData and GetSize include
/// it.
/// </summary>
internal abstract class ShapeFillStyle : XmlPersistence.IXmlPersistable
{
	protected byte fillStyleType;

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected ShapeFillStyle(byte fillStyleType)
	{
		this.fillStyleType = fillStyleType;
	}

	internal abstract void ReadData(BinaryDataReader reader);

	internal abstract void WriteData(BinaryDataWriter writer);

	/// <summary>
	/// Size of the record in bytes, type byte included.
	/// </summary>
	internal abstract int GetSize();

	public abstract void Serialize(XmlWriter writer);

	/// <summary>
	/// Reads a colour of the shape tag being read: RGB in DefineShape/DefineShape2, RGBA in
	/// DefineShape3.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static SwfColorConverter ReadColor(BinaryDataReader reader)
	{
		SwfColorConverter color;
		if (eScVokHv9yTwtH19ukB.ColorTransform.Context == lp4SNVxX9bHNZ6vBwLH.SerializationContext.Shape3)
		{
			color = new rjJaJMAc3JMGa8Efmvi.ArgbColor();
		}
		else
		{
			color = new SwfColorConverter();
		}
		color.ReadData(reader);
		return color;
	}
}
