/*
 * Builds script byte blocks for slide navigation, key listeners, slideshows, and sound and video
 * playback. Each Build method fills its own ArrayList with instruction, literal, label and
 * function-definition objects in execution order. It then passes the list to ToActionBlock for an
 * EncodedTag or to ToActionPacket for an ActionPacket, and both run a fresh ActionSerializer.
 * Handler and function bodies are built as a second list and added as one FunctionDefinition item.
 * Within a list, values come before the instruction that uses them, and each numbered LabelNode
 * pairs with the items carrying the same label number, so reordering items changes the script.
 */
namespace ActionScript.Compiler
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using EncodedTags;
	using IntegerValues;
	using tlrW5Q4c851LwqUm8D0;

    
	/// <summary>
	/// Builds fixed instruction lists for slide behaviour and serializes each into an EncodedTag
	/// or an ActionPacket. Every call starts from a new list and a new ActionSerializer. No method
	/// writes the fields after construction, so one instance can serve any number of calls.
	/// </summary>
	internal class EventEncoder
	{

        /// <summary>
        /// Stays 1 for the life of every instance, since only the constructors assign it. The
        /// ShortLiteral built from it in BuildNavigationScript (kinds 4 and 7) and
        /// BuildMovieClipScript (kind 4) therefore always carries 1.
        /// </summary>
        private short firstIndex;
        /// <summary>
        /// Zero unless the short-argument constructor is used; that constructor copies its argument
        /// here as given.
        /// </summary>
        private short targetIndex;
		/// <summary>
		/// Sets firstIndex only; targetIndex keeps its default of 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EventEncoder()
		{
			firstIndex = 1;
		}

		/// <summary>
		/// Gives firstIndex the same value as the parameterless constructor, so the two
		/// constructors differ only in targetIndex.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EventEncoder(short index)
		{
			firstIndex = 1;
			targetIndex = index;
		}

		/// <summary>
		/// Returns a short block chosen by kind, each closed by End: 0 gives Stop, 1 gives Play, 3
		/// gives NextFrame, 4 gives the firstIndex literal, and 7 gives that literal followed by
		/// Play. Any other kind value matches no case and leaves the list empty, so ToActionBlock
		/// serializes an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EncodedTag BuildNavigationScript(ElementKind kind)
		{
            ArrayList arrayList = new ArrayList();
			// Boxing and then unboxing with (int) succeeds only while ElementKind's underlying
			// type is int. With any other underlying type this cast throws InvalidCastException at
			// run time; the same holds for the other switches written this way.
			object obj = kind;
			switch ((int)obj)
			{
				
				case 0:
					arrayList.Add(new Basics.StopInstruction());
					arrayList.Add(new Instructions.End.EndInstruction());
					break;
				
				case 1:
					arrayList.Add(new Playback.PlayInstruction());
					arrayList.Add(new Instructions.End.EndInstruction());
					break;
				
				case 3:
					arrayList.Add(new Instructions.NextFrame.NextFrameInstruction());
					arrayList.Add(new Instructions.End.EndInstruction());
					break;
				// Kind 4 places the literal with no Play, while kind 7 below adds Play after the
				// same literal.
				case 4:
                    arrayList.Add(new ShortLiteral(firstIndex));
					arrayList.Add(new Instructions.End.EndInstruction());
                    break;
                case 7:
                    arrayList.Add(new ShortLiteral(firstIndex));
                    arrayList.Add(new Playback.PlayInstruction());
                    arrayList.Add(new Instructions.End.EndInstruction());
                    break;
            }
			return ToActionBlock(arrayList);
		}

		/// <summary>
		/// Works like cases 4 and 7 of BuildNavigationScript, but takes the literal from the index
		/// argument instead of firstIndex. Kind 8 yields literal then End, kind 9 inserts Play
		/// between them, and any other kind yields an empty list. For example, kind 9 with index 5
		/// produces ShortLiteral(5), Play, End.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EncodedTag BuildIndexedScript(ElementKind kind, short index)
		{
            ArrayList arrayList = new ArrayList();
			object obj = kind;
			switch ((int)obj)
			{
				
				case 8:
				
					arrayList.Add(new ShortLiteral(index));
					arrayList.Add(new Instructions.End.EndInstruction());
					break;
				
				case 9:
				
					arrayList.Add(new ShortLiteral(index));
                    arrayList.Add(new Playback.PlayInstruction());
					arrayList.Add(new Instructions.End.EndInstruction());
					break;
                
            }
            return ToActionBlock(arrayList);
		}

		/// <summary>
		/// Produces a block that stops the timeline, defines StartSlideshow, declares the state
		/// variables it reads, and schedules it with setInterval. The (8, n) items select the nth
		/// entry of the names array added first, so reordering that array changes which name every
		/// later item refers to. duration and maxSlides are emitted as given, with no range checks
		/// in this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EncodedTag BuildSlideshowScript(int duration, int maxSlides)
		{
            ArrayList arrayList = new ArrayList();
			String[] strArray0 = new String[]
			{
				"count",
				"maxCount",
				"intervalId",
				"clearInterval",
				"_duration",
				"isPaused",
				"StartSlideshow",
				"this",
				"setInterval"
			};
			// The names array must come first because every (8, n) item after it, including those
			// inside the nested function body, uses its positions. These are 0 count, 1 maxCount,
			// 2 intervalId, 3 clearInterval, 4 _duration, 5 isPaused, 6 StartSlideshow, 7 this and
			// 8 setInterval.
			arrayList.Add(new StringArrayValue(strArray0));
            // Body of StartSlideshow: it increments count, traces it, and tests count < maxCount.
            // The double Not turns the comparison into a plain boolean for the labelled item that
            // follows.
            ArrayList arrayList2 = new ArrayList();
            // count appears twice: the first copy names the target of the SetVariable below, and
            // the second is read by GetVariable and incremented.
            arrayList2.Add(new TaggedValue(8, 0));
            arrayList2.Add(new TaggedValue(8, 0));
            arrayList2.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList2.Add(new Arithmetic.IncrementInstruction());
            arrayList2.Add(new Instructions.SetVariable.SetVariableInstruction());
            arrayList2.Add(new TaggedValue(8, 0));
            arrayList2.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList2.Add(new Instructions.Trace.TraceInstruction());
            arrayList2.Add(new TaggedValue(8, 0));
            arrayList2.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList2.Add(new TaggedValue(8, 1));
            arrayList2.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList2.Add(new Comparison.LessThanInstruction());
            arrayList2.Add(new Instructions.Not.NotInstruction());
            arrayList2.Add(new Instructions.Not.NotInstruction());
            // LabelId 2 ties this item to LabelNode(2), which precedes the NextFrame step, so
            // while count is still below maxCount control goes there. The id and the LabelNode
            // number must stay matched when editing.
            IntValue loopJump = new IntValue(43);
            loopJump.LabelId = 2;
            arrayList2.Add(loopJump);
            // Fall-through path once count has reached maxCount. count is reset to 0,
            // ShortLiteral(0) is emitted, and clearInterval is called with intervalId, which stops
            // the repeating call.
            arrayList2.Add(new TaggedValue(8, 0));
            arrayList2.Add(new TaggedValue(6, 0d));
            arrayList2.Add(new Instructions.SetVariable.SetVariableInstruction());
            arrayList2.Add(new ShortLiteral(0));
            arrayList2.Add(new TaggedValue(8, 2));
            arrayList2.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList2.Add(new TaggedValue(7, 1));
            arrayList2.Add(new TaggedValue(8, 3));
            // The call object is set for one argument, matching the single intervalId value placed
            // before it; Pop then discards the call's result.
            Instructions.CallFunction.CallFunctionInstruction labelMarker = new Instructions.CallFunction.CallFunctionInstruction();
            labelMarker.SetArgumentCount(1);
            arrayList2.Add(labelMarker);
            arrayList2.Add(new Instructions.Pop.PopInstruction());
            // LabelId 3 ties this item to the final LabelNode(3), so the reset path skips the
            // NextFrame step.
            IntOperand exitJump = new IntOperand(1);
            exitJump.LabelId = 3;
            arrayList2.Add(exitJump);
            arrayList2.Add(new LabelNode(2));
            arrayList2.Add(new Instructions.NextFrame.NextFrameInstruction());
            arrayList2.Add(new LabelNode(3));
            // The nested list becomes one FunctionDefinition item, so the whole body serializes
            // inside the outer block rather than as separate items.
            arrayList.Add(new FunctionDefinition("StartSlideshow", new string[0], arrayList2));
            // Stop comes before the variables are set up, so the timeline holds on this frame and
            // only the NextFrame inside StartSlideshow moves it on.
            arrayList.Add(new Basics.StopInstruction());
            // DefineLocal2 takes only a name, declaring intervalId without a value; it is assigned
            // from setInterval at the end of the block.
            arrayList.Add(new TaggedValue(8, 2));
            arrayList.Add(new Instructions.DefineLocal2.DefineLocal2Instruction());
            // Initialises count to 0, maxCount to maxSlides, _duration to duration and isPaused to
            // false, each as name, value, DefineLocal. For example, maxSlides 5 lets
            // StartSlideshow advance on calls one to four, and the fifth call reaches count 5 and
            // takes the reset path.
            arrayList.Add(new TaggedValue(8, 0));
            arrayList.Add(new TaggedValue(6, 0.0));
            arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
            arrayList.Add(new TaggedValue(8, 1));
            arrayList.Add(new TaggedValue(7, maxSlides));
            arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
            arrayList.Add(new TaggedValue(8, 4));
            arrayList.Add(new TaggedValue(7, duration));
            arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
            arrayList.Add(new TaggedValue(8, 5));
            arrayList.Add(new TaggedValue(5, false));
            arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
            // Builds intervalId = setInterval(this, "StartSlideshow", _duration). The three values
            // before (7, 3) match that count, and SetArgumentCount(3) on the call agrees with it.
            // SetVariable then stores the result under intervalId, which was pushed first.
            arrayList.Add(new TaggedValue(8, 2));
            arrayList.Add(new TaggedValue(8, 4));
            arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList.Add(new TaggedValue(8, 6));
            arrayList.Add(new TaggedValue(8, 7));
            arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList.Add(new TaggedValue(7, 3));
            arrayList.Add(new TaggedValue(8, 8));
            Instructions.CallFunction.CallFunctionInstruction labelMarker2 = new Instructions.CallFunction.CallFunctionInstruction();
            labelMarker2.SetArgumentCount(3);
            arrayList.Add(labelMarker2);
            arrayList.Add(new Instructions.SetVariable.SetVariableInstruction());
			arrayList.Add(new Instructions.End.EndInstruction());
			return ToActionBlock(arrayList);
		}

		/// <summary>
		/// Sets _root.slideIndex to slideNo. The names array supplies _root and slideIndex,
		/// GetVariable resolves _root, and SetMember assigns the integer value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EncodedTag BuildSlideIndexScript(int slideNo)
		{
            ArrayList arrayList = new ArrayList();
			String[] strArray0 = new String[]
			{
				"_root",
				"slideIndex"
			};
			arrayList.Add(new StringArrayValue(strArray0));
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(8, 1));
			arrayList.Add(new TaggedValue(7, slideNo));
			arrayList.Add(new Instructions.SetMember.SetMemberInstruction());
			return ToActionBlock(arrayList);
		}

		/// <summary>
		/// Replaces any keyListener on Key with a new object whose onKeyDown compares Key.getCode()
		/// with seven fixed codes in order: 37, 40, 39, 38, 32, 13 and 27. Codes 37 and 40 lead to
		/// newSlideNo, 39, 38, 32 and 27 lead to keyNext, and 13 leads to keyPrevious.
		/// playOnSlideJump adds Play after newSlideNo, and playOnNavigate adds it after the others.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EncodedTag BuildKeyListenerScript(int newSlideNo, int keyNext, int keyPrevious, bool playOnSlideJump, bool playOnNavigate)
		{
            ArrayList arrayList = new ArrayList();
			String[] strArray0 = new String[]
			{
				"keyListener",
				"Key",
				"removeListener",
				"Object",
				"onKeyDown",
				"getCode",
				"addListener"
			};
			// Positions in this array serve both the outer code and the handler: 0 keyListener, 1
			// Key, 2 removeListener, 3 Object, 4 onKeyDown, 5 getCode and 6 addListener.
			arrayList.Add(new StringArrayValue(strArray0));
			// Calls Key.removeListener(keyListener) before the new listener is created, so a
			// listener left by an earlier run of this block is taken off Key first. Pop drops the
			// call's return value.
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(7, 1));
			arrayList.Add(new TaggedValue(8, 1));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(8, 2));
			arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(1));
			arrayList.Add(new Instructions.Pop.PopInstruction());
			// keyListener is defined as a new Object before the handler is attached to it.
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new TaggedValue(6, 0.0));
			arrayList.Add(new TaggedValue(8, 3));
			arrayList.Add(new Instructions.NewObject.NewObjectInstruction());
			arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
			// Places keyListener and the onKeyDown name. The FunctionDefinition added after the
			// handler body supplies the value, and SetMember assigns keyListener.onKeyDown.
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(8, 4));
            // Handler body. getCode is called once, followed by ByteValue(0), and each later (4,
            // 0) item precedes an Equals2, so all seven tests work on that single getCode result
            // instead of calling it again.
            ArrayList arrayList2 = new ArrayList();
            arrayList2.Add(new TaggedValue(6, 0.0));
            arrayList2.Add(new TaggedValue(8, 1));
            arrayList2.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList2.Add(new TaggedValue(8, 5));
            arrayList2.Add(new Instructions.CallMethod.CallMethodInstruction());
            arrayList2.Add(new ByteValue(0));
            arrayList2.Add(new TaggedValue(7, 37));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
            // The first test's item, tied to LabelNode(2), has the same first argument, 101, for
            // every flag combination. The first arguments of the later items differ per flag
            // combination.
            arrayList2.Add(new IntValue(101, 2));
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 40));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			// For the second test the value depends only on playOnSlideJump: 96 when true and 95
			// when false. Each item's second argument names the LabelNode it belongs to, 3 here.
			if (playOnSlideJump)
			{
				arrayList2.Add(new IntValue(96, 3));
			}
			else
			{
				arrayList2.Add(new IntValue(95, 3));
			}
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 39));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			if (playOnSlideJump)
			{
				arrayList2.Add(new IntValue(91, 4));
			}
			else
			{
				arrayList2.Add(new IntValue(89, 4));
			}
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 38));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			// From here the value depends on both flags. On the 38 test, for example, true/true
			// gives 86, true/false 85, false/true 84 and false/false 83. These are the same two
			// flags that later decide whether Play entries are emitted.
			if (playOnSlideJump)
			{
				if (playOnNavigate)
				{
					arrayList2.Add(new IntValue(86, 5));
				}
				else
				{
					arrayList2.Add(new IntValue(85, 5));
				}
			}
			else if (playOnNavigate)
			{
				arrayList2.Add(new IntValue(84, 5));
			}
			else
			{
				arrayList2.Add(new IntValue(83, 5));
			}
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 32));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			if (playOnSlideJump)
			{
				if (playOnNavigate)
				{
					arrayList2.Add(new IntValue(81, 6));
				}
				else
				{
					arrayList2.Add(new IntValue(79, 6));
				}
			}
			else if (playOnNavigate)
			{
				arrayList2.Add(new IntValue(79, 6));
			}
			else
			{
				arrayList2.Add(new IntValue(77, 6));
			}
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 13));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			if (playOnSlideJump)
			{
				if (playOnNavigate)
				{
					arrayList2.Add(new IntValue(76, 7));
				}
				else
				{
					arrayList2.Add(new IntValue(73, 7));
				}
			}
			else if (playOnNavigate)
			{
				arrayList2.Add(new IntValue(74, 7));
			}
			else
			{
				arrayList2.Add(new IntValue(71, 7));
			}
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 27));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			// After the last test, an IntOperand tied to LabelNode(9) follows the item for label
			// 8, giving codes that match none of the seven tests a path that places no literal.
			if (playOnSlideJump)
			{
				if (playOnNavigate)
				{
					arrayList2.Add(new IntValue(71, 8));
					arrayList2.Add(new IntOperand(77, 9));
				}
				else
				{
					arrayList2.Add(new IntValue(67, 8));
					arrayList2.Add(new IntOperand(72, 9));
				}
			}
			else if (playOnNavigate)
			{
				arrayList2.Add(new IntValue(69, 8));
				arrayList2.Add(new IntOperand(75, 9));
			}
			else
			{
				arrayList2.Add(new IntValue(65, 8));
				arrayList2.Add(new IntOperand(70, 9));
			}
            // Targets for labels 2 to 8, in order. Each target except the last ends with an
            // IntOperand tied to LabelNode(9); the label 8 target uses IntOperand(0, 9), which
            // sits directly before LabelNode(9).
            arrayList2.Add(new LabelNode(2));
            // The (short) casts truncate in an unchecked context: newSlideNo 40000 becomes -25536,
            // so slide and key values must stay within -32768 to 32767.
            arrayList2.Add(new ShortLiteral((short)newSlideNo));
			if (playOnSlideJump)
			{
                arrayList2.Add(new Playback.PlayInstruction());
				if (playOnNavigate)
				{
					arrayList2.Add(new IntOperand(66, 9));
				}
				else
				{
					arrayList2.Add(new IntOperand(61, 9));
				}
			}
			else if (playOnNavigate)
			{
				arrayList2.Add(new IntOperand(65, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(60, 9));
			}
            // Label 3 adds Play on playOnSlideJump and picks its IntOperand from playOnNavigate,
            // 55 or 50, so all four flag combinations give a different sequence here.
            arrayList2.Add(new LabelNode(3));
            arrayList2.Add(new ShortLiteral((short)newSlideNo));
			if (playOnSlideJump)
			{
				arrayList2.Add(new Playback.PlayInstruction());
			}
			if (playOnNavigate)
			{
				arrayList2.Add(new IntOperand(55, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(50, 9));
			}
            // Labels 4, 5 and 6 share one shape: keyNext, Play only when playOnNavigate is set,
            // then the IntOperand to label 9.
            arrayList2.Add(new LabelNode(4));
            arrayList2.Add(new ShortLiteral((short)keyNext));
			if (playOnNavigate)
			{
				arrayList2.Add(new Playback.PlayInstruction());
				arrayList2.Add(new IntOperand(44, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(40, 9));
			}
            arrayList2.Add(new LabelNode(5));
            arrayList2.Add(new ShortLiteral((short)keyNext));
			if (playOnNavigate)
			{
				arrayList2.Add(new Playback.PlayInstruction());
				arrayList2.Add(new IntOperand(33, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(30, 9));
			}
            arrayList2.Add(new LabelNode(6));
            arrayList2.Add(new ShortLiteral((short)keyNext));
			if (playOnNavigate)
			{
				arrayList2.Add(new Playback.PlayInstruction());
				arrayList2.Add(new IntOperand(22, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(20, 9));
			}
            // Label 7, reached on the 13 test, is the only target that places keyPrevious.
            arrayList2.Add(new LabelNode(7));
            arrayList2.Add(new ShortLiteral((short)keyPrevious));
			if (playOnNavigate)
			{
				arrayList2.Add(new Playback.PlayInstruction());
				arrayList2.Add(new IntOperand(11, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(10, 9));
			}
            // Label 8, reached on the 27 test, places keyNext again.
            arrayList2.Add(new LabelNode(8));
            arrayList2.Add(new ShortLiteral((short)keyNext));
			if (playOnNavigate)
			{
				arrayList2.Add(new Playback.PlayInstruction());
			}
			arrayList2.Add(new IntOperand(0, 9));
			arrayList2.Add(new LabelNode(9));
			// The handler has an empty name and no parameters; it becomes the value that the
			// SetMember below assigns to keyListener.onKeyDown.
			arrayList.Add(new FunctionDefinition("", new string[0], arrayList2));
			arrayList.Add(new Instructions.SetMember.SetMemberInstruction());
			// Calls Key.addListener(keyListener) and drops its result, mirroring the
			// removeListener call at the start.
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(7, 1));
			arrayList.Add(new TaggedValue(8, 1));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(8, 6));
			arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(1));
			arrayList.Add(new Instructions.Pop.PopInstruction());
			arrayList.Add(new Instructions.End.EndInstruction());
			return ToActionBlock(arrayList);
		}

		/// <summary>
		/// Uses the same listener skeleton, names array and seven tests as BuildKeyListenerScript,
		/// with different targets. Labels 2 and 3 place a NameReference built from shortcutKeys,
		/// labels 4, 5, 6 and 8 place newSlideNo, and label 7 places keyNext. The numeric values
		/// differ from BuildKeyListenerScript only where playOnSlideJump is false, for example 102
		/// instead of 95 on the 40 test.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EncodedTag BuildShortcutKeyListenerScript(String shortcutKeys, int newSlideNo, int keyNext, bool playOnSlideJump, bool playOnNavigate)
		{
            ArrayList arrayList = new ArrayList();
			String[] strArray0 = new String[]
			{
				"keyListener",
				"Key",
				"removeListener",
				"Object",
				"onKeyDown",
				"getCode",
				"addListener"
			};
			arrayList.Add(new StringArrayValue(strArray0));
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(7, 1));
			arrayList.Add(new TaggedValue(8, 1));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(8, 2));
			arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(1));
			arrayList.Add(new Instructions.Pop.PopInstruction());
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new TaggedValue(6, 0.0));
			arrayList.Add(new TaggedValue(8, 3));
			arrayList.Add(new Instructions.NewObject.NewObjectInstruction());
			arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(8, 4));
            ArrayList arrayList2 = new ArrayList();
            arrayList2.Add(new TaggedValue(6, 0.0));
            arrayList2.Add(new TaggedValue(8, 1));
            arrayList2.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList2.Add(new TaggedValue(8, 5));
            arrayList2.Add(new Instructions.CallMethod.CallMethodInstruction());
            arrayList2.Add(new ByteValue(0));
            arrayList2.Add(new TaggedValue(7, 37));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
            arrayList2.Add(new IntValue(101, 2));
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 40));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			if (playOnSlideJump)
			{
				arrayList2.Add(new IntValue(96, 3));
			}
			else
			{
				arrayList2.Add(new IntValue(102, 3));
			}
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 39));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			if (playOnSlideJump)
			{
				arrayList2.Add(new IntValue(91, 4));
			}
			else
			{
				arrayList2.Add(new IntValue(103, 4));
			}
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 38));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			if (playOnSlideJump)
			{
				if (playOnNavigate)
				{
					arrayList2.Add(new IntValue(86, 5));
				}
				else
				{
					arrayList2.Add(new IntValue(85, 5));
				}
			}
			else if (playOnNavigate)
			{
				arrayList2.Add(new IntValue(98, 5));
			}
			else
			{
				arrayList2.Add(new IntValue(83, 5));
			}
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 32));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			if (playOnSlideJump)
			{
				if (playOnNavigate)
				{
					arrayList2.Add(new IntValue(81, 6));
				}
				else
				{
					arrayList2.Add(new IntValue(79, 6));
				}
			}
			else if (playOnNavigate)
			{
				arrayList2.Add(new IntValue(93, 6));
			}
			else
			{
				arrayList2.Add(new IntValue(77, 6));
			}
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 13));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			if (playOnSlideJump)
			{
				if (playOnNavigate)
				{
					arrayList2.Add(new IntValue(76, 7));
				}
				else
				{
					arrayList2.Add(new IntValue(73, 7));
				}
			}
			else if (playOnNavigate)
			{
				arrayList2.Add(new IntValue(88, 7));
			}
			else
			{
				arrayList2.Add(new IntValue(71, 7));
			}
            arrayList2.Add(new TaggedValue(4, 0));
            arrayList2.Add(new TaggedValue(7, 27));
            arrayList2.Add(new Instructions.Equals2.Equals2Instruction());
			if (playOnSlideJump)
			{
				if (playOnNavigate)
				{
					arrayList2.Add(new IntValue(71, 8));
					arrayList2.Add(new IntOperand(77, 9));
				}
				else
				{
					arrayList2.Add(new IntValue(67, 8));
					arrayList2.Add(new IntOperand(72, 9));
				}
			}
			else if (playOnNavigate)
			{
				arrayList2.Add(new IntValue(83, 8));
				arrayList2.Add(new IntOperand(89, 9));
			}
			else
			{
				arrayList2.Add(new IntValue(65, 8));
				arrayList2.Add(new IntOperand(70, 9));
			}
            arrayList2.Add(new LabelNode(2));
            // shortcutKeys goes in as a NameReference rather than a literal, so the short cast
            // does not apply to it. newSlideNo and keyNext at labels 4 onward are still cast to
            // short.
            arrayList2.Add(new NameReference(shortcutKeys));
			if (playOnSlideJump)
			{
                arrayList2.Add(new Playback.PlayInstruction());
				if (playOnNavigate)
				{
					arrayList2.Add(new IntOperand(66, 9));
				}
				else
				{
					arrayList2.Add(new IntOperand(61, 9));
				}
			}
			else if (playOnNavigate)
			{
				// With playOnSlideJump false and playOnNavigate true the value here is 72, where
				// BuildKeyListenerScript uses 65; the other three combinations match it.
				arrayList2.Add(new IntOperand(72, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(60, 9));
			}
            arrayList2.Add(new LabelNode(3));
            arrayList2.Add(new NameReference(shortcutKeys));
			if (playOnSlideJump)
			{
				arrayList2.Add(new Playback.PlayInstruction());
			}
			if (playOnNavigate)
			{
				arrayList2.Add(new IntOperand(55, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(50, 9));
			}
            arrayList2.Add(new LabelNode(4));
            arrayList2.Add(new ShortLiteral((short)newSlideNo));
			if (playOnNavigate)
			{
                arrayList2.Add(new Playback.PlayInstruction());
				arrayList2.Add(new IntOperand(44, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(40, 9));
			}
            arrayList2.Add(new LabelNode(5));
            arrayList2.Add(new ShortLiteral((short)newSlideNo));
			if (playOnNavigate)
			{
                arrayList2.Add(new Playback.PlayInstruction());
				arrayList2.Add(new IntOperand(33, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(30, 9));
			}
            arrayList2.Add(new LabelNode(6));
            arrayList2.Add(new ShortLiteral((short)newSlideNo));
			if (playOnNavigate)
			{
                arrayList2.Add(new Playback.PlayInstruction());
				arrayList2.Add(new IntOperand(22, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(20, 9));
			}
            // Label 7, the 13 test, places keyNext, while every other numeric target in this
            // handler places newSlideNo.
            arrayList2.Add(new LabelNode(7));
            arrayList2.Add(new ShortLiteral((short)keyNext));
			if (playOnNavigate)
			{
                arrayList2.Add(new Playback.PlayInstruction());
				arrayList2.Add(new IntOperand(11, 9));
			}
			else
			{
				arrayList2.Add(new IntOperand(10, 9));
			}
            arrayList2.Add(new LabelNode(8));
            arrayList2.Add(new ShortLiteral((short)newSlideNo));
			if (playOnNavigate)
			{
                arrayList2.Add(new Playback.PlayInstruction());
			}
			arrayList2.Add(new IntOperand(0, 9));
			arrayList2.Add(new LabelNode(9));
			arrayList.Add(new FunctionDefinition("", new string[0], arrayList2));
			arrayList.Add(new Instructions.SetMember.SetMemberInstruction());
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(7, 1));
			arrayList.Add(new TaggedValue(8, 1));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(8, 6));
			arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(1));
			arrayList.Add(new Instructions.Pop.PopInstruction());
			arrayList.Add(new Instructions.End.EndInstruction());
			return ToActionBlock(arrayList);
		}

		/// <summary>
		/// Returns an ActionPacket rather than an EncodedTag, and no case appends an
		/// EndInstruction. Kind 3 stops, stops sounds and moves to the next frame; 0 only stops and
		/// stops sounds; 1 plays; 4 places the firstIndex literal; 10 adds a FillStyleRecord; 15
		/// stops and calls onLastFrameReleased.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ActionPacket BuildMovieClipScript(ElementKind kind)
		{
            ArrayList arrayList = new ArrayList();
			object obj = kind;
			switch ((int)obj)
			{
				
				case 3:
					arrayList.Add(new Basics.StopInstruction());
					arrayList.Add(new Instructions.StopSounds.StopSoundsInstruction());
					arrayList.Add(new Instructions.NextFrame.NextFrameInstruction());
					break;
				
				case 10:
					arrayList.Add(new NorvoLix.Converters.FillStyles.FillStyleRecord());
					break;
				case 4:
                    arrayList.Add(new ShortLiteral(firstIndex));
					break;
				case 1:
					arrayList.Add(new Playback.PlayInstruction());
					break;
				case 0:
					arrayList.Add(new Basics.StopInstruction());
					arrayList.Add(new Instructions.StopSounds.StopSoundsInstruction());
					break;
				
				case 15:
					arrayList.Add(new Basics.StopInstruction());
					arrayList.Add(new Instructions.StopSounds.StopSoundsInstruction());
					// Calls onLastFrameReleased by name, and Pop discards whatever it returns so
					// no value is left for the items that follow.
					arrayList.Add(new TaggedValue(0, "onLastFrameReleased"));
					arrayList.Add(new Instructions.CallFunction.CallFunctionInstruction());
					arrayList.Add(new Instructions.Pop.PopInstruction());
					break;
				// Explicit empty case: kind 2 serializes an empty list, the same as any kind
				// without a case.
				case 2:
                    break;
			}
			return ToActionPacket(arrayList);
		}

		/// <summary>
		/// Every kind starts with StopSounds, and the list is wrapped by ToActionPacket. mediaName
		/// is placed in the names array at position 7 for kind 14 and at position 2 for kind 11, so
		/// it reaches the script as a name string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ActionPacket BuildMediaScript(ElementKind kind, string mediaName)
		{
            ArrayList arrayList = new ArrayList();
			arrayList.Add(new Instructions.StopSounds.StopSoundsInstruction());
			// Kind 14 emits the same sequence as BuildVideoScript; the final Instructions.Pop.PopInstruction and
			// EndInstruction come from after the if. Kind 11 builds the sound sequence. Any other
			// kind leaves only Instructions.StopSounds.StopSoundsInstruction, Instructions.Pop.PopInstruction and EndInstruction.
			if ((int)kind == 14)
			{
                arrayList.Add(new Basics.StopInstruction());
				String[] strArray0 = new String[]
				{
					"netConn",
					"NetConnection",
					"connect",
					"netSrteam",
					"NetStream",
					"videoFile",
					"attachVideo",
					mediaName,
					"play"
				};
                arrayList.Add(new StringArrayValue(strArray0));
                // Runs netConn = new NetConnection(), netConn.connect(null), netSrteam = new
                // NetStream(netConn), videoFile.attachVideo(netSrteam) and
                // netSrteam.play(mediaName). The last call's result is popped by the shared Pop
                // after the if.
                arrayList.Add(new TaggedValue(8, 0));
                arrayList.Add(new TaggedValue(6, 0.0));
                arrayList.Add(new TaggedValue(8, 1));
                arrayList.Add(new Instructions.NewObject.NewObjectInstruction());
                arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
                arrayList.Add(new TaggedValue(3, null));
                arrayList.Add(new TaggedValue(7, 1));
                arrayList.Add(new TaggedValue(8, 0));
                arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
                arrayList.Add(new TaggedValue(8, 2));
                arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(0));
                arrayList.Add(new Instructions.Pop.PopInstruction());
                arrayList.Add(new TaggedValue(8, 3));
                arrayList.Add(new TaggedValue(8, 0));
                arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
                arrayList.Add(new TaggedValue(7, 1));
                arrayList.Add(new TaggedValue(8, 4));
                arrayList.Add(new Instructions.NewObject.NewObjectInstruction());
                arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
                arrayList.Add(new TaggedValue(8, 3));
                arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
                arrayList.Add(new TaggedValue(7, 1));
                arrayList.Add(new TaggedValue(8, 5));
                arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
                arrayList.Add(new TaggedValue(8, 6));
                arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(1));
                arrayList.Add(new Instructions.Pop.PopInstruction());
                arrayList.Add(new TaggedValue(8, 7));
                arrayList.Add(new TaggedValue(7, 1));
                arrayList.Add(new TaggedValue(8, 3));
                arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
                arrayList.Add(new TaggedValue(8, 8));
                arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(1));
			}
			else if ((int)kind == 11)
			{
				String[] strArray2 = new String[]
				{
					"snd",
					"Sound",
					mediaName,
					"attachSound",
					"_root",
					"start"
				};
                arrayList.Add(new StringArrayValue(strArray2));
                // Runs snd = new Sound() and snd.attachSound(mediaName). _root.snd is then fetched
                // through GetMember and its start method is called with the two values 0 and 1,
                // and the shared Pop discards the result.
                arrayList.Add(new TaggedValue(8, 0));
                arrayList.Add(new TaggedValue(6, 0.0));
                arrayList.Add(new TaggedValue(8, 1));
                arrayList.Add(new Instructions.NewObject.NewObjectInstruction());
                arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
                arrayList.Add(new TaggedValue(8, 2));
                arrayList.Add(new TaggedValue(7, 1));
                arrayList.Add(new TaggedValue(8, 0));
                arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
                arrayList.Add(new TaggedValue(8, 3));
                arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(1));
                arrayList.Add(new Instructions.Pop.PopInstruction());
                arrayList.Add(new TaggedValue(7, 1));
                arrayList.Add(new TaggedValue(6, 0.0));
                arrayList.Add(new TaggedValue(7, 2));
                arrayList.Add(new TaggedValue(8, 4));
                arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
                arrayList.Add(new TaggedValue(8, 0));
                arrayList.Add(new Instructions.GetMember.GetMemberInstruction());
                arrayList.Add(new TaggedValue(8, 5));
                arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(2));
			}
            arrayList.Add(new Instructions.Pop.PopInstruction());
			arrayList.Add(new Instructions.End.EndInstruction());
			return ToActionPacket(arrayList);
		}
		
		/// <summary>
		/// Plays the names in arrayList2 one after another on a single Sound. snd is created,
		/// counter starts at 0, sounds holds the names, and the first name is attached and started.
		/// onSoundComplete then advances counter and attaches the next entry until counter reaches
		/// sounds.length, when it stops snd.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EncodedTag BuildSoundCounterScript(ElementKind kind, ArrayList arrayList2)
		{
            ArrayList arrayList = new ArrayList();
			arrayList.Add(new Instructions.StopSounds.StopSoundsInstruction());
            ArrayList arrayList3 = new ArrayList();
			arrayList3.Add("snd");
			arrayList3.Add("Sound");
			arrayList3.Add("counter");
			arrayList3.Add("sounds");
			arrayList3.Add("attachSound");
			arrayList3.Add("onSoundComplete");
			arrayList3.Add("length");
			arrayList3.Add("stop");
			arrayList3.Add("start");
			// Names are appended in reverse, so with arrayList2 = [a, b] position 9 holds b and
			// position 10 holds a. Each element is turned into text with ToString, so a null
			// element throws NullReferenceException.
			for (int i = arrayList2.Count - 1; i >= 0; i--)
			{
				arrayList3.Add(arrayList2[i].ToString());
			}
			string[] strArray = (string[])arrayList3.ToArray(typeof(string));
			arrayList.Add(new StringArrayValue(strArray));
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new TaggedValue(6, 0.0));
			arrayList.Add(new TaggedValue(8, 1));
			arrayList.Add(new Instructions.NewObject.NewObjectInstruction());
			arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
			arrayList.Add(new TaggedValue(8, 2));
			arrayList.Add(new TaggedValue(6, 0.0));
			arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
			arrayList.Add(new TaggedValue(8, 3));
			// Places positions 9 to 8 + Count in ascending order, followed by the count and
			// InitArray, defining sounds from those names. With [a, b] that places 9 and 10, then
			// 2.
			for (int j = 0; j < arrayList2.Count; j++)
			{
				arrayList.Add(new TaggedValue(8, j + 9));
			}
			arrayList.Add(new TaggedValue(7, arrayList2.Count));
			arrayList.Add(new Instructions.InitArray.InitArrayInstruction());
			arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
			// 8 + Count is the last appended position, which holds arrayList2[0] because of the
			// reverse append. With [a, b] it is 10, naming a, so snd.attachSound(a) runs first.
			arrayList.Add(new TaggedValue(8, 8 + arrayList2.Count));
			arrayList.Add(new TaggedValue(7, 1));
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(8, 4));
			arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(1));
			arrayList.Add(new Instructions.Pop.PopInstruction());
			arrayList.Add(new TaggedValue(8, 0));
			arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
			arrayList.Add(new TaggedValue(8, 5));
            // onSoundComplete body: counter is incremented and compared with sounds.length, and
            // the double Not yields a boolean for the item tied to LabelNode(2).
            ArrayList arrayList4 = new ArrayList();
            arrayList4.Add(new TaggedValue(8, 2));
            arrayList4.Add(new TaggedValue(8, 2));
            arrayList4.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList4.Add(new Arithmetic.IncrementInstruction());
            arrayList4.Add(new Instructions.SetVariable.SetVariableInstruction());
            arrayList4.Add(new TaggedValue(8, 2));
            arrayList4.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList4.Add(new TaggedValue(8, 3));
            arrayList4.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList4.Add(new TaggedValue(8, 6));
            arrayList4.Add(new Instructions.GetMember.GetMemberInstruction());
            arrayList4.Add(new Comparison.LessThanInstruction());
            arrayList4.Add(new Instructions.Not.NotInstruction());
            arrayList4.Add(new Instructions.Not.NotInstruction());
            // While counter is still below sounds.length, control moves to LabelNode(2). Otherwise
            // the fall-through calls snd.stop(), and the item tied to LabelNode(3) skips past the
            // attach-and-start path.
            arrayList4.Add(new IntValue(27, 2));
            arrayList4.Add(new TaggedValue(6, 0.0));
            arrayList4.Add(new TaggedValue(8, 0));
            arrayList4.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList4.Add(new TaggedValue(8, 7));
            arrayList4.Add(new Instructions.CallMethod.CallMethodInstruction(0));
            arrayList4.Add(new Instructions.Pop.PopInstruction());
            arrayList4.Add(new IntOperand(53, 3));
            // Attach-and-start path: sounds[counter] is read with GetMember and passed to
            // snd.attachSound, then snd.start() runs with no arguments; each call's result is
            // popped.
            arrayList4.Add(new LabelNode(2));
            arrayList4.Add(new TaggedValue(8, 3));
            arrayList4.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList4.Add(new TaggedValue(8, 2));
            arrayList4.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList4.Add(new Instructions.GetMember.GetMemberInstruction());
            arrayList4.Add(new TaggedValue(7, 1));
            arrayList4.Add(new TaggedValue(8, 0));
            arrayList4.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList4.Add(new TaggedValue(8, 4));
            arrayList4.Add(new Instructions.CallMethod.CallMethodInstruction(1));
            arrayList4.Add(new Instructions.Pop.PopInstruction());
            arrayList4.Add(new TaggedValue(6, 0.0));
            arrayList4.Add(new TaggedValue(8, 0));
            arrayList4.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList4.Add(new TaggedValue(8, 8));
            arrayList4.Add(new Instructions.CallMethod.CallMethodInstruction(0));
            arrayList4.Add(new Instructions.Pop.PopInstruction());
            arrayList4.Add(new LabelNode(3));
            Instructions.CallFunction.CallFunctionInstruction labelMarker = new Instructions.CallFunction.CallFunctionInstruction();
            labelMarker.SetArgumentCount(1);
            arrayList4.Add(labelMarker);
            // The nameless function becomes the value that the following SetMember assigns to
            // snd.onSoundComplete, since snd and the onSoundComplete name were placed before the
            // body was built.
            arrayList.Add(new FunctionDefinition("", new string[0], arrayList4));
            arrayList.Add(new Instructions.SetMember.SetMemberInstruction());
            // Starts the first attached sound at once; later sounds start only from
            // onSoundComplete.
            arrayList.Add(new TaggedValue(6, 0.0));
            arrayList.Add(new TaggedValue(8, 0));
            arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList.Add(new TaggedValue(8, 8));
            arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(0));
            arrayList.Add(new Instructions.Pop.PopInstruction());
			arrayList.Add(new Instructions.End.EndInstruction());
			return ToActionBlock(arrayList);
		}
		
		/// <summary>
		/// Stops sounds and the timeline, connects netConn with null, builds netSrteam on it,
		/// attaches it to videoFile, then calls play with the videoFile argument. That argument
		/// sits at position 7 of the names array, separate from the "videoFile" name at position 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EncodedTag BuildVideoScript(String videoFile)
		{
            ArrayList arrayList = new ArrayList();
			arrayList.Add(new Instructions.StopSounds.StopSoundsInstruction());
			arrayList.Add(new Basics.StopInstruction());
			String[] strArray0 = new String[]
			{
				"netConn",
				"NetConnection",
				"connect",
				"netSrteam",
				"NetStream",
				"videoFile",
				"attachVideo",
				videoFile,
				"play"
			};
            arrayList.Add(new StringArrayValue(strArray0));
            arrayList.Add(new TaggedValue(8, 0));
            arrayList.Add(new TaggedValue(6, 0.0));
            arrayList.Add(new TaggedValue(8, 1));
            arrayList.Add(new Instructions.NewObject.NewObjectInstruction());
            arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
            arrayList.Add(new TaggedValue(3, null));
            arrayList.Add(new TaggedValue(7, 1));
            arrayList.Add(new TaggedValue(8, 0));
            arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList.Add(new TaggedValue(8, 2));
            arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(0));
            arrayList.Add(new Instructions.Pop.PopInstruction());
            arrayList.Add(new TaggedValue(8, 3));
            arrayList.Add(new TaggedValue(8, 0));
            arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList.Add(new TaggedValue(7, 1));
            arrayList.Add(new TaggedValue(8, 4));
            arrayList.Add(new Instructions.NewObject.NewObjectInstruction());
            arrayList.Add(new Instructions.DefineLocal.DefineLocalInstruction());
            arrayList.Add(new TaggedValue(8, 3));
            arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList.Add(new TaggedValue(7, 1));
            arrayList.Add(new TaggedValue(8, 5));
            arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList.Add(new TaggedValue(8, 6));
            arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(1));
            arrayList.Add(new Instructions.Pop.PopInstruction());
            arrayList.Add(new TaggedValue(8, 7));
            arrayList.Add(new TaggedValue(7, 1));
            arrayList.Add(new TaggedValue(8, 3));
            arrayList.Add(new Instructions.GetVariable.GetVariableInstruction());
            arrayList.Add(new TaggedValue(8, 8));
            arrayList.Add(new Instructions.CallMethod.CallMethodInstruction(1));
            arrayList.Add(new Instructions.Pop.PopInstruction());
			arrayList.Add(new Instructions.End.EndInstruction());
			return ToActionBlock(arrayList);
		}
		
		/// <summary>
		/// Defines GetSlidesCount as a function that returns the fixed integer 3. No argument or
		/// field feeds that value, so a different count means editing the literal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EncodedTag BuildGetSlidesCountScript()
		{
            ArrayList arrayList = new ArrayList();
            ArrayList arrayList2 = new ArrayList();
            arrayList2.Add(new TaggedValue(7, 3));
            arrayList2.Add(new Instructions.Return.ReturnInstruction());
            arrayList.Add(new FunctionDefinition("GetSlidesCount", new string[0], arrayList2));
			arrayList.Add(new Instructions.End.EndInstruction());
			return ToActionBlock(arrayList);
		}

		/// <summary>
		/// Packet form for kinds 8 and 9: both stop the timeline and sounds before placing the
		/// index literal, and kind 9 then adds Play. No EndInstruction is added, and other kinds
		/// give an empty packet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ActionPacket BuildPushScript(ElementKind kind, short index)
		{
            ArrayList arrayList = new ArrayList();
			object obj = kind;
			switch ((int)obj)
			{
				
				case 8:
					arrayList.Add(new Basics.StopInstruction());
					arrayList.Add(new Instructions.StopSounds.StopSoundsInstruction());
					arrayList.Add(new ShortLiteral(index));
					break;
				
				case 9:
					arrayList.Add(new Basics.StopInstruction());
					arrayList.Add(new Instructions.StopSounds.StopSoundsInstruction());
					arrayList.Add(new ShortLiteral(index));
                    arrayList.Add(new Playback.PlayInstruction());
					break;
				
			}
			return ToActionPacket(arrayList);
		}

		/// <summary>
		/// Serializes a single QualifiedName item made from owner and name, with no End item after
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ActionPacket BuildCallScript(string owner, string name)
		{
            ArrayList arrayList = new ArrayList();
			arrayList.Add(new QualifiedName(owner, name));

			return ToActionPacket(arrayList);
		}

		/// <summary>
		/// Appends kind to the node's leading items and serializes nothing; the effect depends
		/// entirely on the ChainNode passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void EmitInto(ElementKind kind, Tree.Core.ChainNode node)
		{
			node.GetLeadingItems().AddElement(kind);
		}

		/// <summary>
		/// Returns the raw serializer output without a wrapper; ToActionBlock and ToActionPacket
		/// repeat the same two steps before adding theirs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal byte[] Serialize(ArrayList arrayList)
		{
            ActionSerializer serializer = new ActionSerializer();
            byte[] array = serializer.aoi(arrayList);
            return array;
		}

		/// <summary>
		/// A new ActionSerializer per call keeps each list's serialization independent of the next,
		/// and the bytes go straight to the EncodedTag constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EncodedTag ToActionBlock(ArrayList arrayList)
		{
            ActionSerializer serializer = new ActionSerializer();
            byte[] array = serializer.aoi(arrayList);
            EncodedTag block = new EncodedTag(array);
            return block;

		}

        /// <summary>
        /// Same serialization as ToActionBlock, but the bytes go into an ActionPacket with the
        /// constructor arguments 8 and 0, which are the same for every packet this class builds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ActionPacket ToActionPacket(ArrayList arrayList)
        {
            ActionSerializer serializer = new ActionSerializer();
            byte[] array = serializer.aoi(arrayList);
            ActionPacket packet = new ActionPacket(8, 0, array);
            return packet;
        }
    }
}
