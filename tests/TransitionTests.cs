using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorvoLix.Converters;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>Slide transitions converted into the movie: the frames between two slides and their masks.</summary>
	public class TransitionTests
	{
		/// <summary>One SWF tag: its code and body.</summary>
		class Tag
		{
			public int Code;
			public byte[] Body;
		}

		/// <summary>Converts the two-slide presentation with the given transition on slide 2, from the given slide on, and returns the movie's top-level tags.</summary>
		static List<Tag> Convert(string transition, int firstSlide = 1)
		{
			// The fonts of the Windows stand-in.
			Environment.SetEnvironmentVariable("windir", TestPaths.Windir);
			string dir = Path.Combine(Path.GetTempPath(), "transition-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string swf = Path.Combine(dir, "out.swf");
			FenviTecConverter converter = new FenviTecConverter(dir);
			converter.PresentationPath = PptxFixture.Write(Path.Combine(dir, "in.pptx"), transition);
			converter.ConvertSlideTransitions = true;
			converter.OnlyForNextSlides = true;
			converter.StartSlideIndex = firstSlide;
			converter.EndSlideIndex = 2;
			converter.Convert(swf);
			byte[] data = File.ReadAllBytes(swf);
			Directory.Delete(dir, true);
			Assert.Equal("FWS", System.Text.Encoding.ASCII.GetString(data, 0, 3));
			// The RECT of the stage: 5 bits of field size, four fields, padded to a byte.
			int rectBits = 5 + 4 * (data[8] >> 3);
			return Tags(data, 8 + (rectBits + 7) / 8 + 4, data.Length);
		}

		static List<Tag> Tags(byte[] data, int offset, int end)
		{
			List<Tag> tags = new List<Tag>();
			while (offset + 2 <= end)
			{
				int header = BitConverter.ToUInt16(data, offset);
				int length = header & 0x3F;
				offset += 2;
				if (length == 0x3F)
				{
					length = BitConverter.ToInt32(data, offset);
					offset += 4;
				}
				tags.Add(new Tag { Code = header >> 6, Body = data.Skip(offset).Take(length).ToArray() });
				offset += length;
			}
			return tags;
		}

		/// <summary>The frames of the movie, each the tags up to its ShowFrame.</summary>
		static List<List<Tag>> Frames(List<Tag> tags)
		{
			List<List<Tag>> frames = new List<List<Tag>> { new List<Tag>() };
			foreach (Tag tag in tags.Where(t => t.Code != 0))
			{
				frames[frames.Count - 1].Add(tag);
				if (tag.Code == 1)
					frames.Add(new List<Tag>());
			}
			frames.RemoveAt(frames.Count - 1);
			return frames;
		}

		/// <summary>Polygons of a DefineShape3 with one solid fill and no line style (style-change records that move the pen), and the area they enclose in square twips.</summary>
		static int Polygons(byte[] shape, out long area)
		{
			int rectBits = 5 + 4 * (shape[2] >> 3);
			int offset = 2 + (rectBits + 7) / 8;
			int fills = shape[offset];
			offset += 1 + fills * 5 + 1;
			int bit = offset * 8 + 8;
			Func<int, int> read = n =>
			{
				int value = 0;
				for (int i = 0; i < n; i++, bit++)
					value = (value << 1) | ((shape[bit / 8] >> (7 - bit % 8)) & 1);
				return value;
			};
			Func<int, int> signed = n => { int value = read(n); return value >= 1 << (n - 1) ? value - (1 << n) : value; };
			int fillBits = shape[offset] >> 4, lineBits = shape[offset] & 15, moves = 0;
			long x = 0, y = 0, twiceArea = 0;
			Action<int, int> line = (dx, dy) => { twiceArea += x * (y + dy) - (x + dx) * y; x += dx; y += dy; };
			while (true)
			{
				if (read(1) == 1)
				{
					int straight = read(1), bits = read(4) + 2;
					if (straight == 0)
						line(signed(bits) + signed(bits), signed(bits) + signed(bits));
					else if (read(1) == 1)
						line(signed(bits), signed(bits));
					else if (read(1) == 1)
						line(0, signed(bits));
					else
						line(signed(bits), 0);
					continue;
				}
				int flags = read(5);
				if (flags == 0)
				{
					area = Math.Abs(twiceArea) / 2;
					return moves;
				}
				if ((flags & 1) != 0)
				{
					moves++;
					int bits = read(5);
					x = signed(bits);
					y = signed(bits);
				}
				if ((flags & 2) != 0) read(fillBits);
				if ((flags & 4) != 0) read(fillBits);
				if ((flags & 8) != 0) read(lineBits);
			}
		}

		[Theory]
		[InlineData(PptxFixture.Wipe, 20, 1)]
		[InlineData("<p:transition spd=\"slow\"><p:blinds dir=\"horz\"/></p:transition>", 25, 6)]
		[InlineData("<p:transition spd=\"fast\"><p:blinds dir=\"horz\"/></p:transition>", 15, 6)]
		[InlineData("<p:transition spd=\"fast\"><p:dissolve/></p:transition>", 15, 0)]
		public void TransitionFramesLieBetweenTheSlidesEachWithItsMask(string transition, int steps, int rectangles)
		{
			List<Tag> tags = Convert(transition);
			List<List<Tag>> frames = Frames(tags);
			// The master frame, the background's frame, slide 1, the transition's steps, slide 2.
			Assert.Equal(4 + steps, frames.Count);
			Dictionary<int, Tag> defined = tags.Where(t => t.Code == 32 || t.Code == 39).ToDictionary(t => (int)BitConverter.ToUInt16(t.Body, 0));
			for (int step = 0; step < steps; step++)
			{
				// Each step places one clip (a sprite) that holds the two slides and the mask
				// between them: a shape placed with a clip depth.
				Tag place = frames[3 + step].Single(t => t.Code == 26 && (t.Body[0] & 2) != 0 && defined.ContainsKey(BitConverter.ToUInt16(t.Body, 3)) && defined[BitConverter.ToUInt16(t.Body, 3)].Code == 39);
				Tag clip = defined[BitConverter.ToUInt16(place.Body, 3)];
				List<Tag> inside = Tags(clip.Body, 4, clip.Body.Length);
				Tag mask = inside.Single(t => t.Code == 26 && (t.Body[0] & 0x40) != 0);
				Assert.Equal(3, inside.Count(t => t.Code == 26));
				// Dissolve's count of cells falls with each step.
				int polygons = Polygons(defined[BitConverter.ToUInt16(mask.Body, 3)].Body, out long area);
				Assert.True(rectangles == 0 || polygons == rectangles, polygons + " polygons");
				// The mask keeps the outgoing slide; the last step, the state that stays, keeps none of it.
				Assert.True(step < steps - 1 ? area > 0 : area == 0, "step " + step + " keeps " + area + " square twips of the outgoing slide");
			}
		}

		[Fact]
		public void FirstSlidesMaskTransitionLeavesNoClipOverTheSlide()
		{
			// Slide 2 is the movie's first slide: the master frame, the background's frame, the
			// circle's steps from the full-slide shape, the slide.
			List<Tag> tags = Convert("<p:transition><p:circle/></p:transition>", 2);
			List<List<Tag>> frames = Frames(tags);
			HashSet<int> clips = new HashSet<int>(tags.Where(t => t.Code == 39).Select(t => (int)BitConverter.ToUInt16(t.Body, 0)));
			Tag place = frames[frames.Count - 2].Single(t => t.Code == 26 && (t.Body[0] & 2) != 0 && clips.Contains(BitConverter.ToUInt16(t.Body, 3)));
			ushort depth = BitConverter.ToUInt16(place.Body, 1);
			Assert.Contains(frames[frames.Count - 1], t => t.Code == 28 && BitConverter.ToUInt16(t.Body, 0) == depth);
		}

		[Fact]
		public void TransitionTheBuilderDoesNotMapGivesNoFrames()
		{
			List<List<Tag>> frames = Frames(Convert("<p:transition xmlns:p14=\"http://schemas.microsoft.com/office/powerpoint/2010/main\"><p14:vortex dir=\"r\"/></p:transition>"));
			Assert.Equal(4, frames.Count);
		}
	}
}
