using System.Runtime.CompilerServices;
using BinaryIO;
using LqnXFR2oGF9O3AiCosh;

/// <summary>
/// SWF BUTTONRECORD of DefineButton2: the states the character shows in (hit test, down,
/// over, up), the character id, its depth, matrix and colour transform.
/// </summary>
internal class ButtonRecord
{
	private bool stateHitTest;
	private bool stateDown;
	private bool stateOver;
	private bool stateUp;
	private ushort characterId;
	private ushort depth;
	private TransformMatrix matrix = new TransformMatrix();
	private MtkQ65459tmeDsgyXGA.ArgbColor colorTransform = new MtkQ65459tmeDsgyXGA.ArgbColor();

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ButtonRecord(bool stateHitTest, bool stateDown, bool stateOver, bool stateUp, ushort characterId, int depth, TransformMatrix matrix, MtkQ65459tmeDsgyXGA.ArgbColor colorTransform)
	{
		this.stateHitTest = stateHitTest;
		this.stateDown = stateDown;
		this.stateOver = stateOver;
		this.stateUp = stateUp;
		this.characterId = characterId;
		this.depth = (ushort)depth;
		this.matrix = matrix;
		this.colorTransform = colorTransform;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal int GetSize()
	{
		return 5 + this.matrix.GetSize() + this.colorTransform.GetSize();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void WriteData(BinaryDataWriter writer)
	{
		writer.AlignToByte();
		writer.WriteUBits(0u, 4u);
		writer.WriteBit(this.stateHitTest);
		writer.WriteBit(this.stateDown);
		writer.WriteBit(this.stateOver);
		writer.WriteBit(this.stateUp);
		writer.Write(this.characterId);
		writer.Write(this.depth);
		this.matrix.WriteData(writer);
		this.colorTransform.WriteData(writer);
	}
}
