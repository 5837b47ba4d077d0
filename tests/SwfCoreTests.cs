using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using BinaryIO;
using BitIO;
using LqnXFR2oGF9O3AiCosh;
using r;
using vcuaMGUgnJaZHa49hVZ;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>The SWF core: bit fields, records, record headers, tags and the movie file.</summary>
	public class SwfCoreTests
	{
		static byte[] Write(Action<BinaryDataWriter> write)
		{
			MemoryStream stream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(stream);
			write(writer);
			writer.Flush();
			return stream.ToArray();
		}

		static BinaryDataReader Reader(byte[] bytes)
		{
			return new BinaryDataReader(new MemoryStream(bytes));
		}

		[Fact]
		public void BitFieldsAreMsbFirstAndPaddedBeforeByteWrites()
		{
			byte[] bytes = Write(w =>
			{
				w.WriteUBits(5u, 3u);   // 101
				w.WriteBits(-1, 2);     // 11
				w.WriteBit(true);       // 1, then 00 padding
				w.Write((ushort)0x1234);
				w.WriteFB(-1.5, 19);
			});
			Assert.Equal(new byte[] { 0xBC, 0x34, 0x12, 0xD0, 0x00, 0x00 }, bytes);

			BinaryDataReader reader = Reader(bytes);
			Assert.Equal(5u, reader.ReadBits(3));
			Assert.Equal(-1, reader.ReadSBits(2));
			Assert.True(reader.ReadBoolean());
			Assert.Equal(0x1234, reader.ReadUInt16());
			Assert.Equal(-1.5, reader.ReadFB(19));
		}

		[Fact]
		public void BitCountsAreTheSmallestThatHoldTheValues()
		{
			Assert.Equal(0, BinaryDataWriter.GetSignedBitCount(0, 0));
			Assert.Equal(1, BinaryDataWriter.GetSignedBitCount(-1));
			Assert.Equal(2, BinaryDataWriter.GetSignedBitCount(1, -2));
			Assert.Equal(9, BinaryDataWriter.GetSignedBitCount(255, -256));
			Assert.Equal(10, BinaryDataWriter.GetSignedBitCount(-257));
			Assert.Equal(8, BinaryDataWriter.GetUnsignedBitCount(255u, 3u));
			Assert.Equal(18, BinaryDataWriter.GetFixedBitCount(1.0));
		}

		[Fact]
		public void StringsAreNullTerminatedAnsiBeforeVersion6AndUtf8After()
		{
			Assert.Equal(new byte[] { 0xC3, 0xA9, 0 }, Write(w => w.Write("\u00e9")));
			MemoryStream stream = new MemoryStream();
			BinaryDataWriter old = new BinaryDataWriter(stream, 5);
			old.Write("ab");
			old.Flush();
			Assert.Equal(new byte[] { (byte)'a', (byte)'b', 0 }, stream.ToArray());
			Assert.Equal("\u00e9", Reader(new byte[] { 0xC3, 0xA9, 0, 7 }).ReadString());
		}

		[Fact]
		public void RectAndMatrixRoundTrip()
		{
			NodeComparer rect = new NodeComparer(-20, 40, 2000, 1500);
			byte[] bytes = Write(w => rect.CYceF4wgT(w));
			// Nbits 12: 5 + 4 * 12 = 53 bits, 7 bytes.
			Assert.Equal(7, bytes.Length);
			Assert.Equal(bytes.Length, rect.jKiGX7fFj());
			NodeComparer read = new NodeComparer();
			read.Ip7cwIMdi(Reader(bytes));
			Assert.Equal(new[] { -20, 40, 2000, 1500 }, new[] { read.GetLeft(), read.GetTop(), read.GetRight(), read.GetBottom() });

			Assert.Equal(new byte[] { 0 }, Write(w => new TransformMatrix().WriteData(w)));

			TransformMatrix matrix = new TransformMatrix(200, -300);
			matrix.Scale(2, 0.5);
			matrix.Rotate(90);
			bytes = Write(w => matrix.WriteData(w));
			Assert.Equal(bytes.Length, matrix.GetSize());
			TransformMatrix back = new TransformMatrix();
			back.ReadData(Reader(bytes));
			// Rotate, then scale, then translate: (10, 0) -> (0, 10) -> (0, 5) -> (200, -295).
			Assert.Equal(new[] { 200, -295 }, back.TransformPoint(10, 0));
			Assert.Equal(matrix.TransformPoint(7, 3), back.TransformPoint(7, 3));
		}

		[Fact]
		public void RecordHeaderHasShortAndLongForms()
		{
			Assert.Equal(new byte[] { 0x43, 0x02 }, Write(w => new TagWriter(9, 3).eUyfPxISj(w)));
			Assert.Equal(new byte[] { 0xBF, 0x0F, 100, 0, 0, 0 }, Write(w => new TagWriter(62, 100).eUyfPxISj(w)));
			Assert.Equal(new byte[] { 0x7F, 0x05, 3, 0, 0, 0 }, Write(w => new TagWriter(21, 3, true).eUyfPxISj(w)));

			TagWriter header = new TagWriter();
			header.rM8Nd2UCf(Reader(new byte[] { 0xBF, 0x0F, 100, 0, 0, 0 }));
			Assert.Equal(62, header.GetTagCode());
			Assert.Equal(100u, header.UNrxDuQFX());
		}

		[Fact]
		public void TagEndRewritesAHeaderThatDeclaredTheWrongLength()
		{
			MemoryStream stream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(stream);
			TagWriter header = new TagWriter(43, 0);
			header.eUyfPxISj(writer);
			writer.Write(new string('x', 70));
			qhCZq8dRV7AYovMq0a.DefineFontTag.WriteTagEnd(stream, writer, header);
			byte[] tag = stream.ToArray();
			Assert.Equal(6 + 71, tag.Length);
			Assert.Equal(new byte[] { 0xFF, 0x0A, 71, 0, 0, 0 }, new[] { tag[0], tag[1], tag[2], tag[3], tag[4], tag[5] });
		}

		[Fact]
		public void EditTextFlagsSitOnTheirSwfBits()
		{
			EditTextTags.EditTextTag text = new EditTextTags.EditTextTag();
			text.SetBounds(new NodeComparer());
			text.SetReadOnly(true);
			text.SetWordWrap(true);
			text.SetNoSelect(true);
			text.SetHtml(true);
			text.UpdateData(8);
			byte[] tag = text.GetData();
			// Long header (6), id (2), empty RECT (1), then the two flag bytes.
			Assert.Equal(0x48, tag[9]);  // WordWrap, ReadOnly
			Assert.Equal(0x12, tag[10]); // NoSelect, HTML

			EditTextTags.EditTextTag back = new EditTextTags.EditTextTag();
			back.ReadData(8, Reader(tag));
			Assert.True(back.IsReadOnly() && back.IsWordWrap() && back.IsNoSelect() && back.IsHtml());
			Assert.False(back.IsPassword() || back.IsMultiline() || back.IsAutoSize() || back.IsBorder());

			// An empty initial text is written with its flag, so it reads back as written.
			text.SetInitialText("");
			text.UpdateData(8);
			back = new EditTextTags.EditTextTag();
			back.ReadData(8, Reader(text.GetData()));
			Assert.Equal("", back.GetInitialText());
		}

		[Fact]
		public void EnableDebugger2ReadsBackWhatItWrote()
		{
			DebuggerTags.EnableDebugger2Tag tag = new DebuggerTags.EnableDebugger2Tag("secret");
			tag.UpdateData(8);
			byte[] bytes = tag.GetData();
			Assert.Equal(2 + 2 + 7, bytes.Length);
			Assert.Equal(9, bytes[0] & 0x3F);
			DebuggerTags.EnableDebugger2Tag back = new DebuggerTags.EnableDebugger2Tag();
			back.ReadData(8, Reader(bytes));
			Assert.Equal("secret", back.Password);
		}

		[Fact]
		public void ShapeTagRoundTripsItsStylesAndRecords()
		{
			Shapes.FillStyles.FillStyleList fills = new Shapes.FillStyles.FillStyleList();
			SolidFill fill = new SolidFill();
			fill.eUyfPxISj(new rjJaJMAc3JMGa8Efmvi.ArgbColor(10, 20, 30, 128));
			fills.AppendFillStyle(fill);
			fills.AppendFillStyle(new BitmapFill(GradientKind.ClippedBitmap, 7, new TransformMatrix(0, 0, 20, 20)));
			LineStyleArray lines = new LineStyleArray();
			LineStyle line = new LineStyle();
			line.VF4UDq9xE(40);
			line.emcsPvMMD(new rjJaJMAc3JMGa8Efmvi.ArgbColor(0, 0, 0, 255));
			lines.re(line);
			App.ShapeData.PathGeometry path = new App.ShapeData.PathGeometry();
			ah.MoveRecord move = new ah.MoveRecord(100, 200, 2);
			move.IDXWRUNBM(1);
			path.AddRecord(move);
			path.AddRecord(new dn.LineEdgeRecord(400, 0));
			path.AddRecord(new dn.LineEdgeRecord(-400, 300));
			path.AddRecord(new Iyr8WhlmRTFxe4DsCpd.CurvedEdgeRecord(-10, -150, 10, -150));
			ShapeTags.DefineShape3Tag shape = new ShapeTags.DefineShape3Tag(3, new NodeComparer(100, 200, 500, 500), new eScVokHv9yTwtH19ukB.ColorTransform(fills, lines, path));
			shape.UpdateData(8);
			byte[] bytes = shape.GetData();
			Assert.Equal(32, (bytes[0] | bytes[1] << 8) >> 6);
			Assert.Equal(bytes.Length - 6, BitConverter.ToInt32(bytes, 2));

			ShapeTags.DefineShape3Tag back = new ShapeTags.DefineShape3Tag();
			back.ReadData(8, Reader(bytes));
			Assert.Equal((ushort)3, back.CharacterId);
			Assert.Equal(5, back.GetShapeData().QqbnsrHsi().Count);
			back.UpdateData(8);
			Assert.Equal(bytes, back.GetData());
			// Below version 3 the tag keeps no bytes of its own.
			ShapeTags.DefineShape3Tag early = new ShapeTags.DefineShape3Tag();
			early.UpdateData(2);
			Assert.Null(early.GetData());
		}

		static MovieBuilder SmallMovie(string signature)
		{
			MovieHeaderTag header = new MovieHeaderTag();
			header.xx(signature);
			header.xz(8);
			header.ly25RjhgL(new NodeComparer(720 * 20, 540 * 20));
			header.RZT4ouRca(25f);
			MovieBuilder movie = new MovieBuilder(header);
			movie.Add(new BackgroundColorTag(255, 255, 255));
			SpriteTag sprite = new SpriteTag();
			sprite.CharacterId = movie.SRFfyExe3();
			sprite.Add(new DedwNbVS9x8XLcNuKe1.ShowFrameTag());
			sprite.Add(new DedwNbVS9x8XLcNuKe1.ShowFrameTag());
			sprite.Add(new DedwNbVS9x8XLcNuKe1.ShowFrameTag());
			movie.Add(sprite);
			ushort id = sprite.CharacterId;
			movie.Add(new cTURc7UeyHyldHFlVgX.BranchNode(id, 1, 20, 40));
			movie.Add(new DedwNbVS9x8XLcNuKe1.ShowFrameTag());
			movie.Add(new HBqjvdUTbXuyFWZaNjk.bTqKbYUORwwo4Fm3sOS("second"));
			movie.Add(new VniQLyZR6vEIeq1GqJd.CharacterRef(1));
			movie.Add(new DedwNbVS9x8XLcNuKe1.ShowFrameTag());
			return movie;
		}

		[Theory]
		[InlineData("FWS")]
		[InlineData("CWS")]
		public void MovieIsWrittenWithHeaderFrameCountAndTags(string signature)
		{
			MemoryStream output = new MemoryStream();
			new MovieWriter(output).rx1f99WRt(SmallMovie(signature));
			byte[] file = output.ToArray();
			Assert.Equal(signature, Encoding.ASCII.GetString(file, 0, 3));
			Assert.Equal(8, file[3]);
			uint length = BitConverter.ToUInt32(file, 4);

			byte[] body;
			if (signature == "CWS")
			{
				Assert.Equal(0x78, file[8]);
				MemoryStream inflated = new MemoryStream();
				using (DeflateStream deflate = new DeflateStream(new MemoryStream(file, 10, file.Length - 14), CompressionMode.Decompress))
				{
					deflate.CopyTo(inflated);
				}
				body = inflated.ToArray();
				uint adler = (uint)(file[file.Length - 4] << 24 | file[file.Length - 3] << 16 | file[file.Length - 2] << 8 | file[file.Length - 1]);
				Assert.Equal(Compression.ZlibCompressor.Adler32(body), adler);
			}
			else
			{
				body = new byte[file.Length - 8];
				Array.Copy(file, 8, body, 0, body.Length);
			}
			Assert.Equal(length, (uint)(8 + body.Length));

			BinaryDataReader reader = Reader(body);
			NodeComparer size = new NodeComparer();
			size.Ip7cwIMdi(reader);
			Assert.Equal(14400, size.GetRight());
			Assert.Equal(25 * 256, reader.ReadUInt16());
			Assert.Equal(2, reader.ReadUInt16());
			List<int> codes = new List<int>();
			while (reader.BaseStream.Position < body.Length)
			{
				TagWriter header = new TagWriter();
				header.rM8Nd2UCf(reader);
				codes.Add(header.GetTagCode());
				if (header.GetTagCode() == 39)
				{
					// The sprite counts its own frames and ends its list with End.
					long start = reader.BaseStream.Position;
					Assert.Equal(1, reader.ReadUInt16());
					Assert.Equal(3, reader.ReadUInt16());
					reader.BaseStream.Position = start + header.UNrxDuQFX() - 2;
					Assert.Equal(0, reader.ReadUInt16());
					continue;
				}
				reader.BaseStream.Position += header.UNrxDuQFX();
			}
			Assert.Equal(new[] { 9, 39, 26, 1, 43, 28, 1, 0 }, codes);
		}
	}
}
