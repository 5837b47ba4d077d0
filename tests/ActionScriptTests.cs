using System;
using System.Collections;
using System.IO;
using IntegerValues;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>Script (AVM1) model: action records as the serializer writes them, branches that land on their targets, the DoAction tag and the scripts EventEncoder builds.</summary>
	public class ActionScriptTests
	{
		static byte[] Serialize(params object[] items)
		{
			return new ActionSerializer().aoi(new ArrayList(items));
		}

		[Fact]
		public void SerializerMergesPushRunsAndWritesRecordPayloads()
		{
			byte[] bytes = Serialize(
				new StringArrayValue(new[] { "Key", "é" }),
				new TaggedValue(8, 1), new TaggedValue(6, 1.5), new TaggedValue(0, "a"), new TaggedValue(3, null),
				new Instructions.GetVariable.GetVariableInstruction(),
				new TaggedValue(7, -2),
				new ShortLiteral(258),
				new IntValue(-6),
				new Instructions.End.EndInstruction());
			byte[] expected =
			{
				0x88, 9, 0, 2, 0, (byte)'K', (byte)'e', (byte)'y', 0, 0xC3, 0xA9, 0,
				// one Push for the four values: constant 1, double 1.5 (high word first), "a", undefined
				0x96, 15, 0, 8, 1, 6, 0x00, 0x00, 0xF8, 0x3F, 0, 0, 0, 0, 0, (byte)'a', 0, 3,
				0x1C,
				0x96, 5, 0, 7, 0xFE, 0xFF, 0xFF, 0xFF,
				0x81, 2, 0, 2, 1,
				0x9D, 2, 0, 0xFA, 0xFF,
				0x00,
			};
			Assert.Equal(expected, bytes);
		}

		[Fact]
		public void FunctionRecordLengthCoversTheHeaderAndTheBodyFollows()
		{
			ArrayList body = new ArrayList { new TaggedValue(7, 3), new Instructions.Return.ReturnInstruction() };
			FunctionDefinition function = new FunctionDefinition("f", new[] { "x" }, body);
			byte[] bytes = Serialize(function);
			Assert.Equal(new byte[] { 0x9B, 8, 0, (byte)'f', 0, 1, 0, (byte)'x', 0, 9, 0, 0x96, 5, 0, 7, 3, 0, 0, 0, 0x3E }, bytes);
			Assert.Equal(bytes.Length, function.ByteCount);
		}

		[Fact]
		public void BranchOffsetsLandOnTheirLabelsWhenDecoded()
		{
			// if (register 0 == 37) gotoFrame(3) else { gotoFrame(5); play(); }: the offsets are
			// counted over the merged pushes, the goto (5 bytes), play and the jumps (5 bytes).
			byte[] bytes = Serialize(
				new TaggedValue(4, 0), new TaggedValue(7, 37),
				new Instructions.Equals2.Equals2Instruction(),
				new IntValue(11, 2),
				new ShortLiteral(5), new Playback.PlayInstruction(),
				new IntOperand(5, 3),
				new LabelNode(2),
				new ShortLiteral(3),
				new LabelNode(3),
				new TaggedValue(0, "go"), new TaggedValue(7, 0), new TaggedValue(0, "ö"),
				new Instructions.GetVariable.GetVariableInstruction(),
				new TaggedValue(0, "m"),
				new Instructions.CallMethod.CallMethodInstruction(),
				new Instructions.End.EndInstruction());

			ArrayList list = new Deserialization.BytecodeLoader(8).Load(bytes);
			LabelNode elseLabel = (LabelNode)list[list.IndexOf(Find<IntValue>(list)) + 1 + 3];
			Assert.Equal(Find<IntValue>(list).LabelId, elseLabel.Id);
			Assert.IsType<ShortLiteral>(list[list.IndexOf(elseLabel) + 1]);
			LabelNode endLabel = (LabelNode)list[list.IndexOf(elseLabel) + 2];
			Assert.Equal(Find<IntOperand>(list).LabelId, endLabel.Id);
			Assert.IsType<TaggedValue>(list[list.IndexOf(endLabel) + 1]);
			// The resolver takes the call's argument count from the pushed 0: name, object and count.
			Assert.Equal(3, Find<Instructions.CallMethod.CallMethodInstruction>(list).PopCount);
			Assert.Equal(bytes, new ActionSerializer().aoi(list));
		}

		static T Find<T>(ArrayList list)
		{
			foreach (object item in list)
			{
				if (item is T)
				{
					return (T)item;
				}
			}
			throw new InvalidOperationException(typeof(T).Name);
		}

		[Fact]
		public void DoActionTagHeaderAndEndFlag()
		{
			// gotoFrame(0) ends in a zero byte but is not End: the flag is added.
			EncodedTags.EncodedTag tag = new EncodedTags.EncodedTag(Serialize(new ShortLiteral(0)));
			tag.UpdateData(8);
			Assert.Equal(new byte[] { 0x06, 0x03, 0x81, 2, 0, 0, 0, 0 }, tag.GetData());

			EncodedTags.EncodedTag ended = new EncodedTags.EncodedTag(Serialize(new Basics.StopInstruction(), new Instructions.End.EndInstruction()));
			ended.UpdateData(8);
			Assert.Equal(new byte[] { 0x02, 0x03, 0x07, 0x00 }, ended.GetData());

			byte[] longBody = Serialize(new QualifiedName(new string('u', 70), "_blank"));
			EncodedTags.EncodedTag longTag = new EncodedTags.EncodedTag(longBody);
			longTag.UpdateData(8);
			byte[] data = longTag.GetData();
			Assert.Equal(12 << 6 | 0x3F, BitConverter.ToUInt16(data, 0));
			Assert.Equal(longBody.Length + 1, (int)BitConverter.ToUInt32(data, 2));
			Assert.Equal(6 + longBody.Length + 1, data.Length);
		}

		[Fact]
		public void EncoderScriptsAreTheExpectedRecords()
		{
			ActionScript.Compiler.EventEncoder encoder = new ActionScript.Compiler.EventEncoder();
			EncodedTags.EncodedTag play = encoder.BuildNavigationScript(tlrW5Q4c851LwqUm8D0.ElementKind.Frame);
			play.UpdateData(8);
			Assert.Equal(new byte[] { 0x02, 0x03, 0x06, 0x00 }, play.GetData());

			// The "next" button of the navigation bar: stop, stop sounds, next frame, on release.
			ActionScript.Compiler.ActionPacket next = encoder.BuildMovieClipScript(tlrW5Q4c851LwqUm8D0.ElementKind.NextFrame);
			Assert.Equal(0x0008, next.GetConditionField());
			Assert.Equal(new byte[] { 0x07, 0x09, 0x04, 0x00 }, next.GetActions());

			// Keyboard navigation: every If and Jump of the script and of its onKeyDown body lands on a record.
			foreach (bool play1 in new[] { false, true })
				foreach (bool play2 in new[] { false, true })
				{
					EncodedTags.EncodedTag keys = encoder.BuildKeyListenerScript(2, 39, 37, play1, play2);
					keys.UpdateData(8);
					byte[] data = keys.GetData();
					int start = (data[0] & 0x3F) == 0x3F ? 6 : 2;
					var records = new System.Collections.Generic.List<int>();
					var targets = new System.Collections.Generic.List<int>();
					for (int at = start; at < data.Length; )
					{
						records.Add(at);
						int code = data[at];
						int length = code < 0x80 ? 0 : BitConverter.ToUInt16(data, at + 1);
						int next2 = at + 1 + (code < 0x80 ? 0 : 2 + length);
						if (code == 0x99 || code == 0x9D)
							targets.Add(next2 + BitConverter.ToInt16(data, at + 3));
						at = next2;
					}
					Assert.Equal(data.Length - 1, records[records.Count - 1]);
					Assert.NotEmpty(targets);
					Assert.All(targets, target => Assert.Contains(target, records));
				}
		}
	}
}
