/*
 * An IMachineState that ElementResolver drives to recover operand counts. It simulates the operand
 * stack, keeping real objects only for code 150 and nulls for everything else. Call, construction,
 * array, object and implements instructions pop the slot holding their count, read it when it is a
 * TaggedValue, pop that many operands and store the count. Function and class bodies are resolved
 * with a fresh visitor of their own.
 */
using EffectContracts;

namespace Scripting
{
	internal class ResolverVisitor : IMachineState
	{
		private System.Collections.Stack stack;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ResolverVisitor()
		{
			this.stack = new System.Collections.Stack();
			// Five null slots give a margin, so the first pops of a body do not underflow the
			// stack.
			for (int num = 0; num < 5; num++)
			{
				this.stack.Push(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IMachineState Clone()
		{
			// Stack.Clone makes a shallow copy, so each branch gets its own stack but shares the
			// instruction objects in it.
			return new ResolverVisitor((System.Collections.Stack)this.stack.Clone());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private ResolverVisitor(System.Collections.Stack objects)
		{
			this.stack = objects;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Execute(int index, Bytecode.Instruction instruction)
		{
			switch (instruction.Code)
			{
			case 150:
				// This is the only case that stores a real object; later count reads succeed only
				// when that instruction is a TaggedValue.
				this.stack.Push(instruction);

				break;
			// Swaps the top two slots so that the count stays at the depth where later
			// instructions pop it.
			case 77:
			{
				object objB = this.stack.Pop();

				object objA = this.stack.Pop();

				this.stack.Push(objB);

				this.stack.Push(objA);

				break;
			}
			case 76:
			{
				this.stack.Push(this.stack.Peek());

				break;
			}
			case 155:
			{
				FunctionDefinition function = instruction as FunctionDefinition;

				Execution.ElementResolver resolver = new Execution.ElementResolver(function.Body);

				// The body is walked with its own five null slots, and the definition leaves one
				// null on this stack.
				resolver.Run(new ResolverVisitor());

				this.stack.Push(null);

				break;
			}
			case 82:
			{
				Instructions.CallMethod.CallMethodInstruction invoke = instruction as Instructions.CallMethod.CallMethodInstruction;

				this.stack.Pop();
				this.stack.Pop();

				// Unlike the other count cases, this one accepts a non-TaggedValue count: nothing
				// more is popped and the count stays unset.
				TaggedValue argCount = this.stack.Pop() as TaggedValue;

				// Example: with x, y, 2, a, b from the top, all five are popped, one null is
				// pushed, and the count is set to 2; a negative count pops nothing and is not
				// stored.
				for (int i = 0; argCount != null && i < argCount.GetInt(); i++)
				{
					this.stack.Pop();
				}

				if (argCount != null && argCount.GetInt() > -1)
				{
					invoke.SetArgumentCount(argCount.GetInt());
				}

				this.stack.Push(null);

				break;
			}
			case 61:
			{
				Instructions.CallFunction.CallFunctionInstruction labelMarker = instruction as Instructions.CallFunction.CallFunctionInstruction;
				this.stack.Pop();
				TaggedValue argCount = this.stack.Pop() as TaggedValue;

				for (int i = 0; i < argCount.GetInt(); i++)
				{
					this.stack.Pop();
				}

				if (argCount.GetInt() > -1)
				{
					labelMarker.SetArgumentCount(argCount.GetInt());
				}

				this.stack.Push(null);

				break;
			}
			case 66:
			{
				Instructions.InitArray.InitArrayInstruction newArray = instruction as Instructions.InitArray.InitArrayInstruction;
				TaggedValue argCount = this.stack.Pop() as TaggedValue;

				for (int i = 0; i < argCount.GetInt(); i++)
				{
					this.stack.Pop();
				}

				newArray.SetElementCount(argCount.GetInt());

				this.stack.Push(null);

				break;
			}
			case 67:
			{
				Instructions.InitObject.InitObjectInstruction pair = instruction as Instructions.InitObject.InitObjectInstruction;
				TaggedValue argCount = this.stack.Pop() as TaggedValue;

				for (int i = 0; i < argCount.GetInt(); i++)
				{
					// Each pair takes two slots, so a count of 3 pops six values.
					this.stack.Pop();
					this.stack.Pop();
				}

				pair.SetPairCount(argCount.GetInt());

				this.stack.Push(null);

				break;
			}
			case 64:
			{
				Instructions.NewObject.NewObjectInstruction setProperty = instruction as Instructions.NewObject.NewObjectInstruction;
				this.stack.Pop();
				TaggedValue argCount = this.stack.Pop() as TaggedValue;

				for (int i = 0; i < argCount.GetInt(); i++)
				{
					this.stack.Pop();
				}

				setProperty.SetArgumentCount(argCount.GetInt());

				this.stack.Push(null);

				break;
			}
			case 83:
			{
				Instructions.NewMethod.NewMethodInstruction concat = instruction as Instructions.NewMethod.NewMethodInstruction;
				this.stack.Pop();
				this.stack.Pop();
				TaggedValue argCount = this.stack.Pop() as TaggedValue;

				for (int i = 0; i < System.Convert.ToInt32(argCount.GetInt()); i++)
				{
					this.stack.Pop();
				}

				concat.SetArgumentCount(argCount.GetInt());

				this.stack.Push(null);

				break;
			}
			case 44:
			{
				Instructions.Implements.ImplementsInstruction implementsInstruction = instruction as Instructions.Implements.ImplementsInstruction;
				this.stack.Pop();

				TaggedValue argCount = this.stack.Pop() as TaggedValue;

				for (int i = 0; i < argCount.GetInt(); i++)
				{
					this.stack.Pop();
				}

				// No result is pushed here, unlike the other count cases.
				implementsInstruction.SetOperandCount(argCount.GetInt());

				break;
			}
			case 142:
			{
				ClassDefinition classDefinition = instruction as ClassDefinition;

				Execution.ElementResolver resolver = new Execution.ElementResolver(classDefinition.Body);

				resolver.Run(new ResolverVisitor());
				this.stack.Push(null);
				break;
			}
			default:
			{
				// Every other instruction is modelled only by its PopCount and PushCount.
				try
				{
					for (int nPops = 0; nPops < instruction.PopCount; nPops++)
					{
						this.stack.Pop();
					}

					for (int nPushes = 0; nPushes < instruction.PushCount; nPushes++)
					{
						this.stack.Push(null);
					}
				}
				catch (System.InvalidOperationException)
				{
					// Stack.Pop throws InvalidOperationException on an empty stack, and clearing
					// here drops all slots and skips the remaining pushes; only the default case
					// catches this.
					this.stack.Clear();
				}

				break;
			}
			}
		}
	}
}
