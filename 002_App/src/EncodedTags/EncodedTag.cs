using System.IO;
using System.Runtime.CompilerServices;
using BinaryIO;
using BitIO;
using qhCZq8dRV7AYovMq0a;
using r;

namespace EncodedTags
{
	/// <summary>
	/// DoAction tag (code 12): frame actions, run when the frame is shown. The body is the
	/// serialized action records, closed with the end-of-actions flag.
	/// </summary>
	internal class EncodedTag : DefineFontTag
	{
		private byte[] actions;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EncodedTag(byte[] actions)
		{
			this.lf = 12;
			this.actions = ActionSerializer.WithEndFlag(actions);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(byte version, BinaryDataReader reader)
		{
			TagWriter header = new TagWriter();
			header.rM8Nd2UCf(reader);
			this.lf = header.GetTagCode();
			this.actions = reader.ReadBytes((int)header.UNrxDuQFX());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void UpdateData(byte version)
		{
			// Actions exist from SWF 3 on.
			if (version < 3)
			{
				return;
			}
			MemoryStream memoryStream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(memoryStream);
			TagWriter header = new TagWriter(this.lg(), this.actions.Length);
			header.eUyfPxISj(writer);
			writer.Write(this.actions);
			writer.Flush();
			this.le = memoryStream.ToArray();
		}
	}
}
