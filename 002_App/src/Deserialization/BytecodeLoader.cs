/*
 * Turns a byte array of action bytecode into a flat list of Instruction objects. Load resets the
 * shared label counter and calls ParseInstructions, which reads one opcode at a time through
 * ReadInstruction. ReadInstruction either builds a payload-free instruction or hands off to a
 * typed reader, and falls back to a raw copy for opcodes it does not list. Each parsed list,
 * including the bodies that function and class definitions parse recursively, then has its
 * byte-offset jumps turned into label nodes and gets end markers for try, with and wait-for-frame
 * blocks. Load finishes by splicing pushed value lists into individual values and running
 * ElementResolver over the result.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using Bytecode;
using Exceptions;
using Execution;
using FrameWaits;
using IntegerValues;
using Scripting;
using NodeKind = arisMvrAjO6BaP4wTdI.EffectKind;

namespace Deserialization
{
	/// <summary>
	/// Holds the label counter for one load at a time, so Load must run to completion before the
	/// instance is reused; nested bodies share the counter, which keeps label ids unique across the
	/// whole result.
	/// </summary>
	internal class BytecodeLoader
	{
		/// <summary>
		/// Load sets this to 1 and every new label increments it before use, so the first label id
		/// handed out in a load is 2.
		/// </summary>
		int labelCounter;
		int version;

		/// <summary>
		/// Reads the payload of an If record: a 16-bit field that is read only to advance the
		/// stream, then a signed 16-bit offset. With little-endian bytes 02 00 F6 FF the offset is
		/// -10; ResolveJumpLabels later turns that offset into a label.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private IntValue ReadIntValue(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadInt16());
			short value = reader.ReadInt16();
			IntValue result = new IntValue(Convert.ToInt32(value));
			return result;
		}

		/// <summary>
		/// Reads a Jump record, which has the same layout as If: a 16-bit field that is skipped,
		/// then a signed 16-bit offset that ResolveJumpLabels resolves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private IntOperand ReadIntOperand(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadInt16());
			short value = reader.ReadInt16();
			IntOperand result = new IntOperand(Convert.ToInt32(value));
			return result;
		}

		/// <summary>
		/// Reads a ConstantPool record: a skipped 16-bit field, an unsigned 16-bit count, then that
		/// many strings in stream order. A count of 0 yields an empty array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private StringArrayValue ReadStringArray(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadUInt16());
			int count = Convert.ToInt32(reader.ReadUInt16());
			string[] strings = new string[count];
			int index;
			for (index = 0; index < count; index++) {
				strings[index] = StringReader.ReadString(reader);
			}
			StringArrayValue result = new StringArrayValue(strings);
			return result;
		}

		/// <summary>
		/// Reads a StoreRegister record: a skipped 16-bit field followed by a single register byte.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private ByteValue ReadByteValue(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadUInt16());
			ByteValue result = new ByteValue(reader.ReadByte());
			return result;
		}

		/// <summary>
		/// Reads a Push record. Unlike most readers here, it uses the 16-bit field as a byte budget
		/// and keeps decoding type-tagged values until the bytes counted in consumed reach it. Each
		/// value costs one tag byte plus its payload, so a budget of 7 holding tag 4 and then tag 1
		/// is used up exactly: 2 bytes, then 5 more.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private TaggedValueList ReadTaggedValueList(BinaryReader reader)
		{
			int length = Convert.ToInt32(reader.ReadUInt16());
			int consumed = 0;
			ArrayList values = new ArrayList();
			int type;
			object value;
			string text;
			byte[] highWord, lowWord, doubleBytes;
			TaggedValue taggedValue;
			// If the counted bytes overshoot the budget, the comparison still ends the loop, so
			// the list stops at the first value that reaches or passes the length.
			while (consumed < length) {
				type = Convert.ToInt32(reader.ReadByte());
				consumed++;
				// This placeholder survives for any tag without a case below, so such a tag
				// becomes a TaggedValue holding a bare object and uses up only its own tag byte.
				value = new object();
				switch (type ) {
				case 0:
					text = StringReader.ReadString(reader);
					// The + 1 accounts for the string terminator. The count is of the UTF-8
					// bytes read, not of the decoded characters.
					consumed += Encoding.UTF8.GetByteCount(text) + 1;
					value = text;
					break;
				case 1:
					value = reader.ReadSingle();
					consumed += 4;
					break;
				// Tags 2 and 3 carry no payload bytes, so only the tag byte is counted.
				case 2:
					value = null;
					break;
				case 3:
					value = null;
					break;
				case 4:
					value = Convert.ToInt32(reader.ReadByte());
					consumed += 1;
					break;
				case 5:
					value = reader.ReadBoolean();
					consumed += 1;
					break;
				// The double arrives as two 4-byte halves in swapped order: the first half read is
				// copied into bytes 4 to 7 of the buffer and the second into bytes 0 to 3 before
				// BitConverter decodes it in the machine's byte order.
				case 6:
					highWord = reader.ReadBytes(4);
				    lowWord = reader.ReadBytes(4);
					doubleBytes = new byte[8];
					highWord.CopyTo(doubleBytes, 4);
					lowWord.CopyTo(doubleBytes, 0);value = BitConverter.ToDouble(doubleBytes, 0);
					consumed += 8;
					break;
				case 7:
					value = reader.ReadInt32();
					consumed += 4;
					break;
				case 8:
					value = Convert.ToInt32(reader.ReadByte());
					consumed += 1;
					break;
				case 9:
					value = Convert.ToInt32(reader.ReadUInt16());
					consumed += 2;
					break;
				}
				taggedValue = new TaggedValue(type, value);
				values.Add(taggedValue);
			}
			TaggedValue[] items = new TaggedValue[values.Count];
			values.CopyTo(items, 0);
			TaggedValueList result = new TaggedValueList(items);
			return result;
		}

		/// <summary>
		/// Reads a DefineFunction record: a skipped 16-bit field, the name, an unsigned 16-bit
		/// parameter count with that many names, then a 16-bit code size. The function body is the
		/// next codeSize bytes of this stream, so once it is read here the outer parse resumes
		/// after the body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private FunctionDefinition ReadFunctionDefinition(BinaryReader reader)
		{
			Convert.ToInt32(reader.BaseStream.Position);
			Convert.ToInt32(reader.ReadUInt16());
			string name = StringReader.ReadString(reader);
			int parameterCount = Convert.ToInt32(reader.ReadUInt16());
			string[] parameters = new string[parameterCount];
			int index;
			for (index = 0; index < parameterCount; index++) {
				parameters[index] = StringReader.ReadString(reader);
			}
			int codeSize = Convert.ToInt32(reader.ReadUInt16());
			// The body is parsed as its own instruction list, so its jump offsets resolve only
			// within the body, and its labels and block markers are placed there before the outer
			// list is processed.
			ArrayList body = ParseInstructions(reader.ReadBytes(codeSize));
			FunctionDefinition result = new FunctionDefinition(name, parameters, body);
			Convert.ToInt32(reader.BaseStream.Position);
			return result;
		}

		/// <summary>
		/// Reads a DefineFunction2 record: skipped 16-bit field, name, 16-bit entry count, a
		/// register-count byte and two flag bytes, then one register byte plus a name per entry,
		/// and finally a code size followed by a body that is parsed like a function body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private ClassDefinition ReadClassDefinition(BinaryReader reader)
		{
			Convert.ToInt32(reader.BaseStream.Position);
			Convert.ToInt32(reader.ReadUInt16());
			string name = StringReader.ReadString(reader);
			int entryCount = Convert.ToInt32(reader.ReadUInt16());
			int registerCount = Convert.ToInt32(reader.ReadByte());
			byte flags = reader.ReadByte();
			byte extraFlags = reader.ReadByte();
			// Bits 128 down to 1 of the first flag byte feed the first eight ClassFlags arguments
			// in that order, and bit 1 of the second byte feeds the ninth; for example, a first
			// byte of 0x81 sets only the first and eighth.
			ClassDefinition.ClassFlags classFlags = new ClassDefinition.ClassFlags(((flags & 128) == 128), ((flags & 64) == 64), ((flags & 32) == 32), ((flags & 16) == 16), ((flags & 8) == 8), ((flags & 4) == 4), ((flags & 2) == 2), ((flags & 1) == 1), ((extraFlags & 1) == 1));
			ClassDefinition.ClassEntry[] entries = new ClassDefinition.ClassEntry[entryCount];
			int index;
			int register;
			string entryName;
			// Each entry pairs the register byte read just before its name with that name; entries
			// keep stream order.
			for (index = 0; index < entryCount; index++) {
				register = Convert.ToInt32(reader.ReadByte());
				entryName = StringReader.ReadString(reader);
				entries[index] = new ClassDefinition.ClassEntry(register, entryName);
			}
			int codeSize = Convert.ToInt32(reader.ReadUInt16());
			ArrayList body = ParseInstructions(reader.ReadBytes(codeSize));
			ClassDefinition result = new ClassDefinition(name, entries, registerCount, classFlags, body);
			Convert.ToInt32(reader.BaseStream.Position);
			return result;
		}
		
		/// <summary>
		/// Reads a SetTarget record: a skipped 16-bit field followed by one string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private StringLiteral ReadStringLiteral(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadUInt16());
			StringLiteral result = new StringLiteral(StringReader.ReadString(reader));
			return result;
		}

		/// <summary>
		/// Reads a GotoFrame record: a skipped 16-bit field followed by a signed 16-bit value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private ShortLiteral ReadShortLiteral(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadUInt16());
			short value = reader.ReadInt16();
			ShortLiteral result = new ShortLiteral(value);
			return result;
		}

		/// <summary>
		/// Reads a GotoFrame2 record. Here the 16-bit field is used as a length, and exactly that
		/// many payload bytes are kept undecoded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private ByteArrayValue ReadByteArrayValue(BinaryReader reader)
		{
			int length = Convert.ToInt32(reader.ReadUInt16());
			byte[] bytes = reader.ReadBytes(length);
			ByteArrayValue result = new ByteArrayValue(bytes);
			return result;
		}

		/// <summary>
		/// Reads a GoToLabel record: a skipped 16-bit field followed by one string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private NameReference ReadNameReference(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadUInt16());
			string name = StringReader.ReadString(reader);
			NameReference result = new NameReference(name);
			return result;
		}

		/// <summary>
		/// Reads a GetUrl record: a skipped 16-bit field, then two strings kept in the order they
		/// were read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private QualifiedName ReadQualifiedName(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadUInt16());
			string first = StringReader.ReadString(reader);
			string second = StringReader.ReadString(reader);
			QualifiedName result = new QualifiedName(first, second);
			return result;
		}

		/// <summary>
		/// Reads a GetUrl2 record: a skipped 16-bit field followed by one flag byte.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private FlagByte ReadFlagByte(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadUInt16());
			byte flags = reader.ReadByte();
			FlagByte result = new FlagByte(flags);
			return result;
		}

		/// <summary>
		/// Reads a WaitForFrame record: a skipped 16-bit field, a signed 16-bit value and a
		/// skip-count byte. InsertBlockMarkers later uses the skip count to decide where to place a
		/// NopMarker.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private JumpInstruction ReadJumpInstruction(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadUInt16());
			short value = reader.ReadInt16();
			byte skipCount = reader.ReadByte();
			JumpInstruction result = new JumpInstruction(value, skipCount);
			return result;
		}

		/// <summary>
		/// Reads a WaitForFrame2 record, which carries only the skip-count byte after the skipped
		/// 16-bit field; InsertBlockMarkers uses it the same way as WaitForFrame's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private SmallByteValue ReadSmallByteValue(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadUInt16());
			byte skipCount = reader.ReadByte();
			SmallByteValue result = new SmallByteValue(skipCount);
			return result;
		}

		/// <summary>
		/// Reads a With record. The 16-bit value after the skipped field is the byte length of the
		/// block, which InsertBlockMarkers walks to place an EndWithInstruction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private UShortValue ReadUShortValue(BinaryReader reader)
		{
			Convert.ToInt32(reader.ReadUInt16());
			ushort size = reader.ReadUInt16();
			UShortValue result = new UShortValue(size);
			return result;
		}

		/// <summary>
		/// Reads a Try record: a flag byte, three unsigned 16-bit block sizes, then the catch
		/// variable. Bit 4 chooses between a register byte and a name, bit 2 marks a finally block
		/// and bit 1 marks a catch block.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private LocalDescriptor ReadLocalDescriptor(BinaryReader reader)
		{
			reader.ReadUInt16();
			long start = reader.BaseStream.Position;
			byte flags = reader.ReadByte();
			bool catchInRegister = ((flags & 4) == 4);
			bool hasFinally = ((flags & 2) == 2);
			bool hasCatch = ((flags & 1) == 1);
			ushort trySize = reader.ReadUInt16();
			ushort catchSize = reader.ReadUInt16();
			ushort finallySize = reader.ReadUInt16();
			string catchName = "";
			byte catchRegister = 0;
			// Only one form of the catch variable is present in the stream, so the other keeps its
			// default: an empty name or register 0.
			if (catchInRegister) {
				catchRegister = reader.ReadByte();
			} else {
				catchName = StringReader.ReadString(reader);
			}
			Convert.ToInt32(reader.BaseStream.Position - start);
			LocalDescriptor result = new LocalDescriptor(catchInRegister, hasFinally, hasCatch, trySize, catchSize, finallySize, catchName, catchRegister);
			return result;
		}

		/// <summary>
		/// Fallback for opcodes that ReadInstruction does not list. An opcode below 128 has no
		/// payload and is kept as a single byte. Otherwise the 16-bit length is read, the stream is
		/// moved back over the opcode and length, and the whole record is copied, header included.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private RawInstruction ReadRawInstruction(byte opcode, BinaryReader reader)
		{
			byte[] bytes;
			int length;
			RawInstruction result;
			if (opcode < 128) {
				bytes = new byte[]{opcode};
			} else {
				length = Convert.ToInt32(reader.ReadUInt16());
				// Stepping back 3 bytes relies on a seekable stream, which ParseInstructions
				// always supplies as a MemoryStream. For opcode 0x9F with length 5, the copy is 8
				// bytes: opcode, two length bytes and five payload bytes.
				reader.BaseStream.Position -= 3;
				bytes = reader.ReadBytes(length + 3);
			}
			result = new RawInstruction(opcode, bytes);
			return result;
		}
		

		/// <summary>
		/// Consumes the opcode byte and returns one instruction object for the record that follows.
		/// The opcode is matched against NodeKind values, and any value with no case ends up in
		/// ReadRawInstruction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private Instruction ReadInstruction(BinaryReader reader)
		{
			byte opcode = reader.ReadByte();
			switch ((NodeKind)Convert.ToInt32(opcode)) {
			// The cases from here up to Throw build a new instruction without reading past the
			// opcode byte, so the next read starts at the following opcode.
			case NodeKind.End:
				Instructions.End.EndInstruction endInstruction = new Instructions.End.EndInstruction();
				return endInstruction;
			case NodeKind.NextFrame:
				Instructions.NextFrame.NextFrameInstruction nextFrameInstruction = new Instructions.NextFrame.NextFrameInstruction();
				return nextFrameInstruction;
			case NodeKind.PreviousFrame:
				NorvoLix.Converters.FillStyles.FillStyleRecord previousFrameInstruction = new NorvoLix.Converters.FillStyles.FillStyleRecord();
				return previousFrameInstruction;
			case NodeKind.Play:
				Playback.PlayInstruction playInstruction = new Playback.PlayInstruction();
				return playInstruction;
			case NodeKind.Stop:
				Basics.StopInstruction stopInstruction = new Basics.StopInstruction();
				return stopInstruction;
			case NodeKind.ToggleQuality:
				Instructions.ToggleQuality.ToggleQualityInstruction toggleQualityInstruction = new Instructions.ToggleQuality.ToggleQualityInstruction();
				return toggleQualityInstruction;
			case NodeKind.StopSounds:
				Instructions.StopSounds.StopSoundsInstruction stopSoundsInstruction = new Instructions.StopSounds.StopSoundsInstruction();
				return stopSoundsInstruction;
			case NodeKind.Pop:
				Instructions.Pop.PopInstruction popInstruction = new Instructions.Pop.PopInstruction();
				return popInstruction;
			case NodeKind.Add:
				Instructions.Add.AddInstruction addInstruction = new Instructions.Add.AddInstruction();
				return addInstruction;
			case NodeKind.Subtract:
				Instructions.Subtract.SubtractInstruction subtractInstruction = new Instructions.Subtract.SubtractInstruction();
				return subtractInstruction;
			case NodeKind.Multiply:
				Instructions.Multiply.MultiplyInstruction multiplyInstruction = new Instructions.Multiply.MultiplyInstruction();
				return multiplyInstruction;
			case NodeKind.Divide:
				Instructions.Divide.DivideInstruction divideInstruction = new Instructions.Divide.DivideInstruction();
				return divideInstruction;
			case NodeKind.Equal:
				Instructions.Equal.EqualInstruction equalInstruction = new Instructions.Equal.EqualInstruction();
				return equalInstruction;
			case NodeKind.Less:
				Instructions.Less.LessInstruction lessInstruction = new Instructions.Less.LessInstruction();
				return lessInstruction;
			case NodeKind.And:
				Instructions.And.AndInstruction andInstruction = new Instructions.And.AndInstruction();
				return andInstruction;
			case NodeKind.Or:
				Instructions.Or.OrInstruction orInstruction = new Instructions.Or.OrInstruction();
				return orInstruction;
			case NodeKind.Not:
				Instructions.Not.NotInstruction notInstruction = new Instructions.Not.NotInstruction();
				return notInstruction;
			case NodeKind.StringAdd:
				Instructions.StringAdd.StringAddInstruction stringAddInstruction = new Instructions.StringAdd.StringAddInstruction();
				return stringAddInstruction;
			case NodeKind.StringEquals:
				Instructions.StringEquals.StringEqualsInstruction stringEqualsInstruction = new Instructions.StringEquals.StringEqualsInstruction();
				return stringEqualsInstruction;
			case NodeKind.StringExtract:
				Instructions.StringExtract.StringExtractInstruction stringExtractInstruction = new Instructions.StringExtract.StringExtractInstruction();
				return stringExtractInstruction;
			case NodeKind.StringLength:
				Instructions.StringLength.StringLengthInstruction stringLengthInstruction = new Instructions.StringLength.StringLengthInstruction();
				return stringLengthInstruction;
			case NodeKind.StringLess:
				Instructions.StringLess.StringLessInstruction stringLessInstruction = new Instructions.StringLess.StringLessInstruction();
				return stringLessInstruction;
			case NodeKind.MBStringExtract:
				Instructions.MBStringExtract.MBStringExtractInstruction mbStringExtractInstruction = new Instructions.MBStringExtract.MBStringExtractInstruction();
				return mbStringExtractInstruction;
			case NodeKind.MBStringLength:
				Instructions.MBStringLength.MBStringLengthInstruction mbStringLengthInstruction = new Instructions.MBStringLength.MBStringLengthInstruction();
				return mbStringLengthInstruction;
			case NodeKind.AsciiToChar:
				Instructions.AsciiToChar.AsciiToCharInstruction asciiToCharInstruction = new Instructions.AsciiToChar.AsciiToCharInstruction();
				return asciiToCharInstruction;
			case NodeKind.CharToAscii:
				Instructions.CharToAscii.CharToAsciiInstruction charToAsciiInstruction = new Instructions.CharToAscii.CharToAsciiInstruction();
				return charToAsciiInstruction;
			case NodeKind.ToInteger:
				Instructions.ToInteger.ToIntegerInstruction toIntegerInstruction = new Instructions.ToInteger.ToIntegerInstruction();
				return toIntegerInstruction;
			case NodeKind.MBAsciiToChar:
				Instructions.MBAsciiToChar.MBAsciiToCharInstruction mbAsciiToCharInstruction = new Instructions.MBAsciiToChar.MBAsciiToCharInstruction();
				return mbAsciiToCharInstruction;
			case NodeKind.MBCharToAscii:
				Instructions.MBCharToAscii.MBCharToAsciiInstruction mbCharToAsciiInstruction = new Instructions.MBCharToAscii.MBCharToAsciiInstruction();
				return mbCharToAsciiInstruction;
			case NodeKind.Call:
				Instructions.Call.CallInstruction callInstruction = new Instructions.Call.CallInstruction();
				return callInstruction;
			case NodeKind.GetVariable:
				Instructions.GetVariable.GetVariableInstruction getVariableInstruction = new Instructions.GetVariable.GetVariableInstruction();
				return getVariableInstruction;
			case NodeKind.SetVariable:
				Instructions.SetVariable.SetVariableInstruction setVariableInstruction = new Instructions.SetVariable.SetVariableInstruction();
				return setVariableInstruction;
			case NodeKind.GetProperty:
				Instructions.GetProperty.GetPropertyInstruction getPropertyInstruction = new Instructions.GetProperty.GetPropertyInstruction();
				return getPropertyInstruction;
			case NodeKind.RemoveSprite:
				Instructions.RemoveSprite.RemoveSpriteInstruction removeSpriteInstruction = new Instructions.RemoveSprite.RemoveSpriteInstruction();
				return removeSpriteInstruction;
			case NodeKind.SetProperty:
				Instructions.SetProperty.SetPropertyInstruction setPropertyInstruction = new Instructions.SetProperty.SetPropertyInstruction();
				return setPropertyInstruction;
			case NodeKind.SetTarget2:
				Instructions.SetTarget2.SetTarget2Instruction setTarget2Instruction = new Instructions.SetTarget2.SetTarget2Instruction();
				return setTarget2Instruction;
			case NodeKind.StartDrag:
				Instructions.StartDrag.StartDragInstruction startDragInstruction = new Instructions.StartDrag.StartDragInstruction();
				return startDragInstruction;
			case NodeKind.CloneSprite:
				Instructions.CloneSprite.CloneSpriteInstruction cloneSpriteInstruction = new Instructions.CloneSprite.CloneSpriteInstruction();
				return cloneSpriteInstruction;
			case NodeKind.EndDrag:
				Instructions.EndDrag.EndDragInstruction endDragInstruction = new Instructions.EndDrag.EndDragInstruction();
				return endDragInstruction;
			case NodeKind.GetTime:
				Instructions.GetTime.GetTimeInstruction getTimeInstruction = new Instructions.GetTime.GetTimeInstruction();
				return getTimeInstruction;
			case NodeKind.RandomNumber:
				Instructions.RandomNumber.RandomNumberInstruction randomNumberInstruction = new Instructions.RandomNumber.RandomNumberInstruction();
				return randomNumberInstruction;
			case NodeKind.Trace:
				Instructions.Trace.TraceInstruction traceInstruction = new Instructions.Trace.TraceInstruction();
				return traceInstruction;
			case NodeKind.CallFunction:
				Instructions.CallFunction.CallFunctionInstruction callFunctionInstruction = new Instructions.CallFunction.CallFunctionInstruction();
				return callFunctionInstruction;
			case NodeKind.CallMethod:
				Instructions.CallMethod.CallMethodInstruction callMethodInstruction = new Instructions.CallMethod.CallMethodInstruction();
				return callMethodInstruction;
			case NodeKind.DefineLocal:
				Instructions.DefineLocal.DefineLocalInstruction defineLocalInstruction = new Instructions.DefineLocal.DefineLocalInstruction();
				return defineLocalInstruction;
			case NodeKind.DefineLocal2:
				Instructions.DefineLocal2.DefineLocal2Instruction defineLocal2Instruction = new Instructions.DefineLocal2.DefineLocal2Instruction();
				return defineLocal2Instruction;
			case NodeKind.Delete:
				DeleteInstruction deleteInstruction = new DeleteInstruction();
				return deleteInstruction;
			case NodeKind.Delete2:
				Instructions.Delete2.Delete2Instruction delete2Instruction = new Instructions.Delete2.Delete2Instruction();
				return delete2Instruction;
			case NodeKind.Enumerate:
				Instructions.Enumerate.EnumerateInstruction enumerateInstruction = new Instructions.Enumerate.EnumerateInstruction();
				return enumerateInstruction;
			case NodeKind.Equals2:
				Instructions.Equals2.Equals2Instruction equals2Instruction = new Instructions.Equals2.Equals2Instruction();
				return equals2Instruction;
			case NodeKind.GetMember:
				Instructions.GetMember.GetMemberInstruction getMemberInstruction = new Instructions.GetMember.GetMemberInstruction();
				return getMemberInstruction;
			case NodeKind.InitArray:
				Instructions.InitArray.InitArrayInstruction initArrayInstruction = new Instructions.InitArray.InitArrayInstruction();
				return initArrayInstruction;
			case NodeKind.InitObject:
				Instructions.InitObject.InitObjectInstruction initObjectInstruction = new Instructions.InitObject.InitObjectInstruction();
				return initObjectInstruction;
			case NodeKind.NewMethod:
				Instructions.NewMethod.NewMethodInstruction newMethodInstruction = new Instructions.NewMethod.NewMethodInstruction();
				return newMethodInstruction;
			case NodeKind.NewObject:
				Instructions.NewObject.NewObjectInstruction newObjectInstruction = new Instructions.NewObject.NewObjectInstruction();
				return newObjectInstruction;
			case NodeKind.SetMember:
				Instructions.SetMember.SetMemberInstruction setMemberInstruction = new Instructions.SetMember.SetMemberInstruction();
				return setMemberInstruction;
			case NodeKind.TargetPath:
				Instructions.TargetPath.TargetPathInstruction targetPathInstruction = new Instructions.TargetPath.TargetPathInstruction();
				return targetPathInstruction;
			case NodeKind.ToNumber:
				Instructions.ToNumber.ToNumberInstruction toNumberInstruction = new Instructions.ToNumber.ToNumberInstruction();
				return toNumberInstruction;
			case NodeKind.ConvertToString:
				Instructions.UnaryInstruction convertToStringInstruction = new Instructions.UnaryInstruction();
				return convertToStringInstruction;
			case NodeKind.TypeOf:
				Instructions.TypeOf.TypeOfInstruction typeOfInstruction = new Instructions.TypeOf.TypeOfInstruction();
				return typeOfInstruction;
			case NodeKind.Add2:
				AddInstruction add2Instruction = new AddInstruction();
				return add2Instruction;
			case NodeKind.Less2:
				Comparison.LessThanInstruction less2Instruction = new Comparison.LessThanInstruction();
				return less2Instruction;
			case NodeKind.Modulo:
				Instructions.Modulo.ModuloInstruction moduloInstruction = new Instructions.Modulo.ModuloInstruction();
				return moduloInstruction;
			case NodeKind.BitAnd:
				Instructions.BitAnd.BitAndInstruction bitAndInstruction = new Instructions.BitAnd.BitAndInstruction();
				return bitAndInstruction;
			case NodeKind.BitLShift:
				Instructions.BitLShift.BitLShiftInstruction bitLShiftInstruction = new Instructions.BitLShift.BitLShiftInstruction();
				return bitLShiftInstruction;
			case NodeKind.BitOr:
				Instructions.BitOr.BitOrInstruction bitOrInstruction = new Instructions.BitOr.BitOrInstruction();
				return bitOrInstruction;
			case NodeKind.BitRShift:
				Instructions.BitRShift.BitRShiftInstruction bitRShiftInstruction = new Instructions.BitRShift.BitRShiftInstruction();
				return bitRShiftInstruction;
			case NodeKind.BitURShift:
				Instructions.BitURShift.BitURShiftInstruction bitURShiftInstruction = new Instructions.BitURShift.BitURShiftInstruction();
				return bitURShiftInstruction;
			case NodeKind.BitXor:
				BitXorInstruction bitXorInstruction = new BitXorInstruction();
				return bitXorInstruction;
			case NodeKind.Decrement:
				Instructions.Decrement.DecrementInstruction decrementInstruction = new Instructions.Decrement.DecrementInstruction();
				return decrementInstruction;
			case NodeKind.Increment:
				Arithmetic.IncrementInstruction incrementInstruction = new Arithmetic.IncrementInstruction();
				return incrementInstruction;
			case NodeKind.PushDuplicate:
				Instructions.PushDuplicate.PushDuplicateInstruction pushDuplicateInstruction = new Instructions.PushDuplicate.PushDuplicateInstruction();
				return pushDuplicateInstruction;
			case NodeKind.Return:
				Instructions.Return.ReturnInstruction returnInstruction = new Instructions.Return.ReturnInstruction();
				return returnInstruction;
			case NodeKind.StackSwap:
				Instructions.StackSwap.StackSwapInstruction stackSwapInstruction = new Instructions.StackSwap.StackSwapInstruction();
				return stackSwapInstruction;
			case NodeKind.InstanceOf:
				Instructions.InstanceOf.InstanceOfInstruction instanceOfInstruction = new Instructions.InstanceOf.InstanceOfInstruction();
				return instanceOfInstruction;
			case NodeKind.Enumerate2:
				Instructions.Enumerate2.Enumerate2Instruction enumerate2Instruction = new Instructions.Enumerate2.Enumerate2Instruction();
				return enumerate2Instruction;
			case NodeKind.StrictEquals:
				cvs0uldZMDI9HGdMLhd.StrictEqualsAction strictEqualsInstruction = new cvs0uldZMDI9HGdMLhd.StrictEqualsAction();
				return strictEqualsInstruction;
			case NodeKind.Greater:
				Branching.GreaterThanInstruction greaterInstruction = new Branching.GreaterThanInstruction();
				return greaterInstruction;
			case NodeKind.StringGreater:
				Instructions.StringGreater.StringGreaterInstruction stringGreaterInstruction = new Instructions.StringGreater.StringGreaterInstruction();
				return stringGreaterInstruction;
			case NodeKind.Extends:
				Instructions.Extends.ExtendsInstruction extendsInstruction = new Instructions.Extends.ExtendsInstruction();
				return extendsInstruction;
			case NodeKind.CastOp:
				Instructions.Stack.StackBinaryOperation castOpInstruction = new Instructions.Stack.StackBinaryOperation();
				return castOpInstruction;
			case NodeKind.ImplementsOp:
				Instructions.Implements.ImplementsInstruction implementsInstruction = new Instructions.Implements.ImplementsInstruction();
				return implementsInstruction;
			case NodeKind.Throw:
				Instructions.Throw.ThrowInstruction throwInstruction = new Instructions.Throw.ThrowInstruction();
				return throwInstruction;
			// From here on each opcode has a payload, which the matching reader decodes starting
			// right after the opcode byte.
			case NodeKind.ConstantPool:
				return ReadStringArray(reader);
			case NodeKind.GetUrl:
				return ReadQualifiedName(reader);
			case NodeKind.GetUrl2:
				return ReadFlagByte(reader);
			case NodeKind.WaitForFrame:
				return ReadJumpInstruction(reader);
			case NodeKind.WaitForFrame2:
				return ReadSmallByteValue(reader);
			case NodeKind.GotoFrame:
				return ReadShortLiteral(reader);
			case NodeKind.GotoFrame2:
				return ReadByteArrayValue(reader);
			case NodeKind.GoToLabel:
				return ReadNameReference(reader);
			case NodeKind.SetTarget:
				return ReadStringLiteral(reader);
			case NodeKind.With:
				return ReadUShortValue(reader);
			case NodeKind.Try:
				return ReadLocalDescriptor(reader);
			case NodeKind.Push:
				return ReadTaggedValueList(reader);
			case NodeKind.StoreRegister:
				return ReadByteValue(reader);
			case NodeKind.Jump:
				return ReadIntOperand(reader);
			case NodeKind.If:
				return ReadIntValue(reader);
			case NodeKind.DefineFunction:
				return ReadFunctionDefinition(reader);
			case NodeKind.DefineFunction2:
				return ReadClassDefinition(reader);
			// Unlisted opcodes keep their bytes unchanged in a RawInstruction, so the stream stays
			// aligned as long as payload-bearing opcodes (128 and above) carry the 16-bit length
			// that ReadRawInstruction expects.
			default:
				return ReadRawInstruction(opcode, reader);
			}
		}

		/// <summary>
		/// Parses one contiguous block of bytecode, either the top-level data or a definition body,
		/// into a new list, then resolves its jumps and adds block markers. The loop continues
		/// until PeekChar reports that the read-only MemoryStream has no more data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private ArrayList ParseInstructions(byte[] data)
		{
			ArrayList instructions = new ArrayList();
			MemoryStream stream = new MemoryStream(data, false);
			BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
			while (reader.PeekChar() != -1) {
				Instruction instruction = ReadInstruction(reader);
				instructions.Add(instruction);
			}
			// Labels are resolved while the list holds only decoded instructions, so the offset
			// walks sum only their byte counts; the block markers are inserted afterwards.
			ResolveJumpLabels(instructions);
			InsertBlockMarkers(instructions);
			return instructions;
		}

		/// <summary>
		/// Replaces each TaggedValueList in the list with its values, in order, and recurses into
		/// the bodies of function and class definitions. For [A, L(v1, v2), B], v1 and v2 are
		/// inserted after L and L is removed, giving [A, v1, v2, B].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private void FlattenValueLists(ArrayList list)
		{
			for (int index = 0; index < list.Count; index++) {
				// The element is captured before any splicing, so the definition checks below look
				// at the original entry; a value list is never a definition, so they do not fire
				// for it.
				Instruction instruction = (Instruction)list[index];
				TaggedValueList valueList = (list[index]) as TaggedValueList;
				if ((valueList != null)) {
					for (int valueIndex = 0; valueIndex < valueList.GetCount(); valueIndex++) {
						TaggedValue value = valueList.GetItem(valueIndex);
						list.Insert((index + 1) + valueIndex, value);
					}
					list.RemoveAt(index);
				}
				if (instruction is FunctionDefinition) {
					FunctionDefinition functionDefinition = (FunctionDefinition)instruction;
					FlattenValueLists(functionDefinition.Body);
				}
				if (instruction is ClassDefinition) {
					ClassDefinition classDefinition = (ClassDefinition)instruction;
					FlattenValueLists(classDefinition.Body);
				}
			}
		}

		/// <summary>
		/// Converts each JumpTarget's byte offset into a position in the list. Jumps that land on
		/// the same position share one label id, because a SortedList maps each target index to its
		/// id. Label nodes are then placed in front of their target instructions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private void ResolveJumpLabels(ArrayList list)
		{
			SortedList labels = new SortedList();
			int index = 0;
			for (; index < list.Count; index++) {
				Instruction instruction = (Instruction)list[index];
				if (instruction is JumpTarget) {
					JumpTarget jump = (JumpTarget)instruction;
					int offset = jump.Offset;
					int target = index;
					// Negative offsets are measured from the end of the jump, so the jump's own
					// size is added first, then preceding instructions are added while the offset
					// is still below zero. At index 5, size 5 and offset -8, the offset becomes
					// -3; one preceding 3-byte instruction brings it to 0, so the target is index
					// 4.
					if (offset < 0) {
						offset += instruction.ByteCount;
						while (offset < 0) {
							target--;
							// Walking past the start leaves target at -1. That key sorts first and
							// has no instruction, so its label is appended at the end rather than
							// placed at the front.
							if ((target < 0)) {
								break;
							}
							Instruction previous = (Instruction)list[target];
							offset += previous.ByteCount;
						}
						if (!labels.ContainsKey(target)) {
							labelCounter++;
							labels[target] = labelCounter;
							jump.LabelId = labelCounter;
						} else {
							jump.LabelId = (int)labels[target];
						}
					} else if (offset == 0) {
						target++;
						if (!labels.ContainsKey(target)) {
							labelCounter++;
							labels[target] = labelCounter;
							jump.LabelId = labelCounter;
						} else {
							jump.LabelId = (int)labels[target];
						}
					} else {
						do {
							target++;
							// Running off the end leaves a target at or past the list length, and
							// such a label is appended at the end below.
							if (target >= list.Count) {
								break;
							}
							Instruction next = (Instruction)list[target];
							offset -= next.ByteCount;
						} while (offset > 0);
						target++;
						if (!labels.ContainsKey(target)) {
							labelCounter++;
							labels[target] = labelCounter;
							jump.LabelId = labelCounter;
						} else {
							jump.LabelId = (int)labels[target];
						}
					}
				}
			}
			// In-range targets are wrapped in place rather than having a label inserted, so the
			// list length and the remaining target indices stay valid while the loop runs. The
			// label keys are copied before iteration.
			ArrayList targets = new ArrayList(labels.GetKeyList());
			foreach (int target in targets) {
				int labelId = (int)labels[target];
				if ((target >= 0 && target < list.Count)) {
					Instruction instruction = (Instruction)list[target];
					list[target] = new LabelGroup(new Instruction[]{new LabelNode(labelId), instruction});
				} else {
					list.Add(new LabelNode(labelId));
				}
			}
			// Unpacks each LabelGroup into its label and instruction in their original order. The
			// index moves past the inserted items, so they are not examined again.
			index = 0;
			while (index < list.Count) {
				Instruction current = (Instruction)list[index];
				if ((current is LabelGroup)) {
					Instruction[] items = ((LabelGroup)current).GetInstructions();
					list.RemoveAt(index);
					for (int itemIndex = 0; itemIndex < items.Length; itemIndex++) {
						list.Insert(index, items[itemIndex]);
						index++;
					}
				} else {
					index++;
				}
			}
		}

		/// <summary>
		/// Adds marker instructions after Try, With, WaitForFrame and WaitForFrame2 records so
		/// later stages can see where their blocks end. Every insertion lands after the current
		/// index, so entries already visited keep their positions, and the for loop later steps
		/// over the markers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private void InsertBlockMarkers(ArrayList list)
		{
			for (int index = 0; index < list.Count; index++) {
				Instruction instruction = (Instruction)list[index];
				LocalDescriptor tryBlock = instruction as LocalDescriptor;
				if (tryBlock != null) {
					int position = index + 1;
					// The walk sums the byte counts of the following entries until the try size is
					// used up or the list runs out. With a try size of 10 over entries of 5 and 5
					// bytes, it stops two entries past the Try.
					int remaining = tryBlock.TryOffset();
					while (remaining > 0 && position < list.Count) {
						Instruction current = (Instruction)list[position];
						remaining -= current.ByteCount;
						position++;
					}
					// A TryBeginMarker is added only when a catch block exists, and a TryEndMarker
					// only when a finally block exists. A BlockEndMarker is inserted in every
					// case, after whichever of the blocks came last.
					if (tryBlock.CatchOffset() > 0) {
						list.Insert(position, new TryBeginMarker());
						position++;
						remaining = tryBlock.CatchOffset();
						while (remaining > 0 && position < list.Count) {
							Instruction current = (Instruction)list[position];
							remaining -= current.ByteCount;
							position++;
						}
					}
					if (tryBlock.FinallyOffset() > 0) {
						list.Insert(position, new TryEndMarker());
						position++;
						remaining = tryBlock.FinallyOffset();
						while (remaining > 0 && position < list.Count) {
							Instruction current = (Instruction)list[position];
							remaining -= current.ByteCount;
							position++;
						}
					}
					list.Insert(position, new BlockEndMarker());
				}
				UShortValue withBlock = instruction as UShortValue;
				if (withBlock != null) {
					int position = index + 1;
					// The With body length is in bytes, and the EndWithInstruction goes right
					// after the last entry that the walk consumed.
					int remaining = withBlock.GetValue();
					while (remaining > 0 && position < list.Count) {
						Instruction current = (Instruction)list[position];
						remaining -= current.ByteCount;
						position++;
					}
					list.Insert(position, new Instructions.EndWith.EndWithInstruction());
				}
				JumpInstruction waitForFrame = instruction as JumpInstruction;
				if (waitForFrame != null) {
					int position = index + 1;
					// Wait-for-frame skip counts are measured in instructions, not bytes. Entries
					// whose Code is negative, other than -2, are passed over without being
					// counted. With a skip of 2 over Codes 7, -1 and 12, the NopMarker lands after
					// the 12.
					int remaining = waitForFrame.GetSkipCount();
					while (remaining > 0 && position < list.Count) {
						Instruction current = (Instruction)list[position];
						if ((current.Code >= 0) || (current.Code == -2)) {
							remaining--;
						}
						position++;
					}
					list.Insert(position, new NopMarker());
				}
				SmallByteValue waitForFrame2 = instruction as SmallByteValue;
				if (waitForFrame2 != null) {
					int position = index + 1;
					int remaining = waitForFrame2.GetSkipCount();
					while (remaining > 0 && position < list.Count) {
						Instruction current = (Instruction)list[position];
						if ((current.Code >= 0) || (current.Code == -2)) {
							remaining--;
						}
						position++;
					}
					list.Insert(position, new NopMarker());
				}
			}
		}

		/// <summary>
		/// Entry point. It resets the label counter so the ids from this load start at 2, parses
		/// and labels the top level and every nested body, flattens the pushed value lists, then
		/// runs ElementResolver with a ResolverVisitor over the final list. The returned list is
		/// the same object those passes modified.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal ArrayList Load(byte[] data)
		{
			labelCounter = 1;
			ArrayList instructions = ParseInstructions(data);
			// Flattening runs on the finished tree, after all bodies have been parsed and
			// labelled, and recurses into definition bodies on its own.
			FlattenValueLists(instructions);
			ElementResolver resolver = new ElementResolver(instructions);
			resolver.Run(new ResolverVisitor());
			return instructions;
		}

		/// <summary>
		/// Stores the version number passed in by the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal BytecodeLoader(int version)
		{
			this.version = version;
		}
	}
}
