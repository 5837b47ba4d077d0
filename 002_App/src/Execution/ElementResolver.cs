/*
 * Walks an instruction list along each control path and hands every reached instruction, with its
 * index, to an IMachineState. The constructor maps label ids to positions, and Run clears the seen
 * labels and starts at index 0. An IntOperand moves the walk to its label, and an IntValue also
 * walks its label's path with a cloned state. A ReturnInstruction or an already seen label ends
 * the current path.
 */
using EffectContracts;
using IntegerValues;

namespace Execution
{
	internal class ElementResolver
	{
		protected System.Collections.ArrayList instructions;

		private System.Collections.ArrayList visitedLabels;

		private System.Collections.SortedList labelIndices;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Walk(int index, IMachineState state)
		{
			for (; index < this.instructions.Count; index++)
			{
				Bytecode.Instruction current = (Bytecode.Instruction)this.instructions[index];

				if (current is LabelNode)
				{
					LabelNode label = (LabelNode)current;

					// Seen labels are shared by all paths in one Run, so each label's code is
					// walked once, which ends loops and merged paths.
					if (this.visitedLabels.Contains(label.Id))
					{
						return;
					}

					this.visitedLabels.Add(label.Id);
				}

				state.Execute(index, current);

				if (current is IntOperand)
				{
					IntOperand jump = (IntOperand)current;
					// The minus one offsets the loop's index++: a label at 3 sets index 2, so the
					// next pass reads the label itself.
					index = (int)this.labelIndices[jump.LabelId] - 1;
				}

				if (current is IntValue)
				{
					IntValue branch = (IntValue)current;

					if (!this.visitedLabels.Contains(branch.LabelId))
					{
						this.Walk((int)this.labelIndices[branch.LabelId], state.Clone());
					}
				}

				if (current is Instructions.Return.ReturnInstruction)
				{
					return;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void Run(IMachineState state)
		{
			this.visitedLabels = new System.Collections.ArrayList();
			this.Walk(0, state);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ElementResolver(System.Collections.ArrayList list)
		{
			this.instructions = list;
			this.labelIndices = new System.Collections.SortedList();

			for (int i = 0; i < list.Count; i++)
			{
				LabelNode label = list[i] as LabelNode;

				if (label != null)
				{
					// A duplicate id keeps its last position, and every id that a jump or branch
					// uses must appear here.
					this.labelIndices[label.Id] = i;
				}
			}
		}
	}
}
