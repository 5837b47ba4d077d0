using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using BitIO;
using j6ijDNjxnyarhpxCYDG;
using qhCZq8dRV7AYovMq0a;
using r;
using Tree.Core;
using vcuaMGUgnJaZHa49hVZ;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>The scene model: elements placed on frames, pictures, and the movie saved as a SWF file.</summary>
	public class SceneTests
	{
		static TransitionContext Movie(bool zipped)
		{
			return new TransitionContext(new Rectangle(0, 0, 100, 80), false, false, zipped);
		}

		/// <summary>A rectangle drawn by a GeometryBuilder, placed on frames through a ShapeFrame.</summary>
		static JSgOr1t5ergTLo1b61R.ShapeFrame Box(TransitionContext movie, Rectangle rectangle)
		{
			ZDlyGFHDLIyIC3Mnub4.GeometryBuilder geometry = new ZDlyGFHDLIyIC3Mnub4.GeometryBuilder(rectangle);
			geometry.TP2asknW9(rectangle);
			return new Zix6hlXqDPEU6kUkrKU.AnimationTarget(movie, geometry.IblHuUQNI(), true).nh();
		}

		/// <summary>An animation step that removes what the step before it placed.</summary>
		static ChainNode Step(TransitionContext movie, int index)
		{
			ChainNode node = new ChainNode(movie, false, index);
			node.SetIsSiblingMatch(true);
			movie.pYXb10A1g().Append(node);
			return node;
		}

		/// <summary>Tag code and, for PlaceObject2/RemoveObject2, the depth, read from the tag's bytes; for PlaceObject2 also its flags and character id.</summary>
		static int[] CodeAndDepth(DefineFontTag tag)
		{
			tag.UpdateData(8);
			BinaryDataReader reader = new BinaryDataReader(new MemoryStream(tag.GetData()));
			TagWriter header = new TagWriter();
			header.rM8Nd2UCf(reader);
			int code = header.GetTagCode();
			int flags = code == 26 ? reader.ReadByte() : 0;
			int depth = code == 26 || code == 28 ? reader.ReadUInt16() : 0;
			return new int[] { code, depth, flags, (flags & 2) != 0 ? reader.ReadUInt16() : 0 };
		}

		static string Xml(Action<XmlWriter> write)
		{
			StringBuilder text = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment }))
			{
				write(writer);
			}
			return text.ToString();
		}

		[Fact]
		public void FramePlacesItsShapesAtDistinctDepthsAndTheNextStepRemovesThem()
		{
			TransitionContext movie = Movie(false);
			ChainNode first = Step(movie, 0);
			ChainNode second = Step(movie, 1);
			// One shape has the depth a shape converter gives (the shared range), the other one
			// from the shape range, as a transition's surface; the two ranges do not meet.
			ShapeIdAllocation.IdPool pool = new ShapeIdAllocation.IdPool();
			JSgOr1t5ergTLo1b61R.ShapeFrame converted = Box(movie, new Rectangle(0, 0, 10, 10));
			converted.SetDepth(pool.NextId());
			first.GetChildren().Add(converted);
			JSgOr1t5ergTLo1b61R.ShapeFrame surface = Box(movie, new Rectangle(20, 20, 30, 10));
			surface.SetDepth(pool.NextIdFor(GCepuF1CVHTNGsGjMrE.IdCategory.Shape));
			first.GetChildren().Add(surface);

			first.Render();
			List<int[]> tags = new List<int[]>();
			foreach (DefineFontTag tag in first.GetWriter())
			{
				tags.Add(CodeAndDepth(tag));
			}
			// Each shape: its DefineShape3, the clip holding it, the clip's placement.
			Assert.Equal(new[] { 32, 39, 26, 32, 39, 26, 1 }, tags.ConvertAll(t => t[0]));
			int firstDepth = tags[2][1];
			int secondDepth = tags[5][1];
			Assert.Equal(converted.GetDepth(), firstDepth);
			Assert.Equal(surface.GetDepth(), secondDepth);
			Assert.NotEqual(firstDepth, secondDepth);

			second.Render();
			List<int[]> removals = new List<int[]>();
			foreach (DefineFontTag tag in second.GetWriter())
			{
				removals.Add(CodeAndDepth(tag));
			}
			Assert.Equal(new[] { 28, 28, 1 }, removals.ConvertAll(t => t[0]));
			Assert.Equal(new[] { firstDepth, secondDepth }, new[] { removals[0][1], removals[1][1] });
		}

		[Fact]
		public void PictureIsABitmapAndARectangleOfItsSizeFilledWithIt()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
			using (Bitmap png = new Bitmap(12, 7))
			{
				png.SetPixel(3, 4, Color.Red);
				png.Save(path, ImageFormat.Png);
			}
			k9d2g8cgPdBkbKm2TJK.BitmapShape picture;
			try
			{
				picture = new k9d2g8cgPdBkbKm2TJK.BitmapShape(kPu9ZXcXMJ1DbaV6HvX.BitmapKind.Standard, Movie(false), new Rectangle(5, 6, 12, 7), path, true);
			}
			finally
			{
				File.Delete(path);
			}
			picture.Refresh();
			Lists.EventfulList tags = picture.W4jnc9Ulc();
			Assert.Equal(new[] { 36, 32, 26 }, new[] { CodeAndDepth(tags.GetItemAt(0))[0], CodeAndDepth(tags.GetItemAt(1))[0], CodeAndDepth(tags.GetItemAt(2))[0] });

			// DefineBitsLossless2: id, format 5, width, height.
			BinaryDataReader bitmap = new BinaryDataReader(new MemoryStream(tags.GetItemAt(0).GetData(), 6, 7));
			ushort bitmapId = bitmap.ReadUInt16();
			Assert.Equal(5, bitmap.ReadByte());
			Assert.Equal(12, bitmap.ReadUInt16());
			Assert.Equal(7, bitmap.ReadUInt16());

			ShapeTags.DefineShape3Tag shape = new ShapeTags.DefineShape3Tag();
			shape.ReadData(8, new BinaryDataReader(new MemoryStream(tags.GetItemAt(1).GetData())));
			NodeComparer bounds = shape.GetBounds();
			Assert.Equal(new[] { 100, 120, 340, 260 }, new[] { bounds.GetLeft(), bounds.GetTop(), bounds.GetRight(), bounds.GetBottom() });
			Assert.Equal(6, shape.GetShapeData().QqbnsrHsi().Count);
			XmlDocument fill = new XmlDocument();
			fill.LoadXml(Xml(shape.GetShapeData().N3RUSNq7O().GetFillStyleAt(0).Serialize));
			Assert.Equal("65", fill.DocumentElement.GetAttribute("Type"));
			Assert.Equal(bitmapId.ToString(), fill.DocumentElement.GetAttribute("BitmapId"));
			// One image pixel to 20 twips, from the rectangle's corner.
			XmlElement matrix = (XmlElement)fill.DocumentElement.FirstChild;
			Assert.Equal(new[] { "20", "20", "100", "120" }, new[] { matrix.GetAttribute("ScaleX"), matrix.GetAttribute("ScaleY"), matrix.GetAttribute("TranslateX"), matrix.GetAttribute("TranslateY") });
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void MovieWithTwoFramesIsSavedAsASwfFile(bool zipped)
		{
			TransitionContext movie = Movie(zipped);
			JSgOr1t5ergTLo1b61R.ShapeFrame box = Box(movie, new Rectangle(10, 10, 40, 30));
			box.SetDepth(movie.yk().NextId());
			Step(movie, 0).GetChildren().Add(box);
			// The next step shows a copy of it, which defines nothing again.
			JSgOr1t5ergTLo1b61R.ShapeFrame copy = (JSgOr1t5ergTLo1b61R.ShapeFrame)box.Clone();
			copy.SetIsCopy(true);
			Step(movie, 1).GetChildren().Add(copy);
			byte[] file = Save(movie);
			Assert.Equal(zipped ? "CWS" : "FWS", Encoding.ASCII.GetString(file, 0, 3));
			byte[] body = new byte[file.Length - 8];
			Array.Copy(file, 8, body, 0, body.Length);
			if (zipped)
			{
				MemoryStream inflated = new MemoryStream();
				using (DeflateStream deflate = new DeflateStream(new MemoryStream(file, 10, file.Length - 14), CompressionMode.Decompress))
				{
					deflate.CopyTo(inflated);
				}
				body = inflated.ToArray();
			}
			Assert.Equal(BitConverter.ToUInt32(file, 4), (uint)(8 + body.Length));

			BinaryDataReader reader = new BinaryDataReader(new MemoryStream(body));
			NodeComparer size = new NodeComparer();
			size.Ip7cwIMdi(reader);
			Assert.Equal(new[] { 0, 0, 2000, 1600 }, new[] { size.GetLeft(), size.GetTop(), size.GetRight(), size.GetBottom() });
			Assert.Equal(25 * 256, reader.ReadUInt16());
			Assert.Equal(2, reader.ReadUInt16());
			// Background, the shape and its clip, placement, frame; removal, placement again (the
			// copy, at the same depth), frame; End.
			string depth = "@" + box.GetDepth();
			Assert.Equal(new[] { "9", "32", "39", "26/6" + depth, "1", "28" + depth, "26/6" + depth, "1", "0" }, Tags(reader));
		}

		[Fact]
		public void NavigationBarIsPlacedByTheFirstFrameAndLaterFramesReplaceTheButtonsTheyChange()
		{
			TransitionContext movie = new TransitionContext(new Rectangle(0, 0, 720, 540), true, false, false);
			Step(movie, 0);
			ChainNode next = Step(movie, 1);
			// The second frame asks for "back to frame 2" and "forward to frame 3"; pause and
			// play stay as they were. A click anywhere goes on to frame 3.
			next.SetPreviousNode(new App.Effects.Channels.ChannelSet(tlrW5Q4c851LwqUm8D0.ElementKind.Script, 2, tlrW5Q4c851LwqUm8D0.ElementKind.Stop, 0, tlrW5Q4c851LwqUm8D0.ElementKind.Frame, 0, tlrW5Q4c851LwqUm8D0.ElementKind.Action, 3));
			next.SetNextNode(new iWnFwQjALplhY0HN7br.Channel(tlrW5Q4c851LwqUm8D0.ElementKind.Action) { jBHfIelH4 = 3 });
			byte[] file = Save(movie);
			BinaryDataReader reader = new BinaryDataReader(new MemoryStream(file, 8, file.Length - 8));
			new NodeComparer().Ip7cwIMdi(reader);
			reader.ReadUInt32();
			List<string> tags = Tags(reader);
			List<string> first = tags.GetRange(0, tags.IndexOf("1"));
			List<string> second = tags.GetRange(first.Count + 1, tags.Count - first.Count - 1);
			// The background picture, then four buttons of three pictures each, placed anew.
			Assert.Equal(new[] { "9", "36", "32", "26/6" }, first.GetRange(0, 4).ConvertAll(t => t.Split('@')[0]));
			Assert.Equal(4, first.FindAll(t => t == "34").Count);
			List<string> buttons = first.FindAll(t => t.StartsWith("26/6@")).GetRange(1, 4);
			// Back and forward are rebuilt: each old button leaves its depth and the new one is
			// placed there; the click area is placed with its script.
			Assert.Equal(new[] { "34", buttons[0].Replace("26/6", "28"), buttons[0], "34", buttons[3].Replace("26/6", "28"), buttons[3], "34", "32" }, second.GetRange(0, 8));
			Assert.StartsWith("26/6@", second[8]);
			Assert.Equal(new[] { "1", "0" }, second.GetRange(9, 2));
		}

		[Fact]
		public void ButtonGivenANewCharacterIsRemovedAndPlacedAfreshWhileAMovedShapeIsMoved()
		{
			TransitionContext movie = Movie(false);
			ChainNode first = Step(movie, 0);
			ChainNode second = Step(movie, 1);
			// The click area goes on to frame 2 in the first step and to frame 3 in the second:
			// a new button at the same depth.
			SlideAnimation.SlideObject click = movie.tevO0Rl9s();
			click.HandleEvent(new iWnFwQjALplhY0HN7br.Channel(tlrW5Q4c851LwqUm8D0.ElementKind.Action) { jBHfIelH4 = 2 }, first);
			click.bbSr2ibjs(first);
			ushort firstId = click.GetCharacter().CharacterId;
			click.HandleEvent(new iWnFwQjALplhY0HN7br.Channel(tlrW5Q4c851LwqUm8D0.ElementKind.Action) { jBHfIelH4 = 3 }, second);
			click.bbSr2ibjs(second);
			// A shape shown again in the second step, moved: its clip at its depth.
			JSgOr1t5ergTLo1b61R.ShapeFrame box = Box(movie, new Rectangle(10, 10, 40, 30));
			box.bbSr2ibjs(first);
			box.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(200, 0));
			box.E8BvwHITUK(second);

			List<int[]> tags = new List<int[]>();
			foreach (DefineFontTag tag in second.GetWriter())
			{
				tags.Add(CodeAndDepth(tag));
			}
			List<int[]> changes = tags.FindAll(t => t[0] == 26 || t[0] == 28);
			// The button: RemoveObject2, then a PlaceObject2 of the new button without the move
			// flag. The shape: one PlaceObject2 that moves its clip, nothing removed.
			Assert.Equal(new[] { 28, click.GetDepth(), 0, 0 }, changes[0]);
			Assert.Equal(new[] { 26, click.GetDepth(), 6, click.GetCharacter().CharacterId }, changes[1]);
			Assert.NotEqual(firstId, click.GetCharacter().CharacterId);
			Assert.Equal(new[] { 26, box.GetDepth(), 7 }, new[] { changes[2][0], changes[2][1], changes[2][2] });
			Assert.Equal(3, changes.Count);
		}

		static byte[] Save(TransitionContext movie)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".swf");
			try
			{
				movie.Save(path);
				return File.ReadAllBytes(path);
			}
			finally
			{
				File.Delete(path);
			}
		}

		/// <summary>The tag codes up to the end, with the flags and depth of placements and removals ("26/6@1000").</summary>
		static List<string> Tags(BinaryDataReader reader)
		{
			List<string> codes = new List<string>();
			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				TagWriter header = new TagWriter();
				header.rM8Nd2UCf(reader);
				long start = reader.BaseStream.Position;
				string code = header.GetTagCode().ToString();
				if (code == "26")
				{
					code += "/" + reader.ReadByte();
				}
				if (code.StartsWith("26") || code == "28")
				{
					code += "@" + reader.ReadUInt16();
				}
				codes.Add(code);
				reader.BaseStream.Position = start + header.UNrxDuQFX();
			}
			return codes;
		}
	}
}
