/*
 * Walks a list of actions from a start index and hands each one, with its position, to an IEffect.
 * The constructor maps each IntegerValue entry's hQNcnxkdl to its index so that label ids resolve
 * to positions. GenerateNew steps forward until the list ends, a label comes up again, or a
 * uuVeRYdWYKXkSpxCQIx.Xjf7NFdgv3YOF1fDTtA action has been applied. Each
 * l6YZR5471pb3cN4mfw2.uH7quB4JZaTcBlFviqh action starts a recursive walk with a cloned effect and
 * a cloned label list, so each branch keeps its own state.
 */
using System;
using System.Collections;
using EffectContracts;
using IntegerValues;
using Spev20VWmFn0wE4PAGZ;

namespace ControlFlow
{
    internal class PathWalker
    {
        ArrayList actions;
        SortedList labelPositions;

        internal PathWalker(ArrayList actions)
        {
            this.actions = actions;
            this.labelPositions = new SortedList();
            for (int counter = 0; counter < actions.Count; counter++)
            {
                IntegerValue actionLabel = actions[counter] as IntegerValue;
                if (actionLabel != null)
                {
                    // If two entries share a hQNcnxkdl, the later index wins.
                    labelPositions[actionLabel.hQNcnxkdl] = counter;
                }
            }
        }

        private void GenerateNew(int position, IEffect aFacade, ArrayList labelsPassed)
        {
            while (position < actions.Count)
            {
                // Every entry must be a FillStyle, or this cast throws.
                FillStyle action = (FillStyle)actions[position];
                if (action is IntegerValue)
                {
                    IntegerValue actionLabel = action as IntegerValue;
                    // Reaching a label a second time on one path ends that path, which stops
                    // endless loops.
                    if (labelsPassed.Contains(actionLabel.hQNcnxkdl))
                    {
                        return;
                    }
                    else
                    {
                        labelsPassed.Add(actionLabel.hQNcnxkdl);
                    }
                }
                aFacade.ApplyEffect(position, action);
                if (action is S1vNo54FJIFZbbgGn5I.P4lcl84U0qxlg1YAaPR)
                {
                    S1vNo54FJIFZbbgGn5I.P4lcl84U0qxlg1YAaPR actionJump = action as S1vNo54FJIFZbbgGn5I.P4lcl84U0qxlg1YAaPR;
                    // Every LabelId must be in labelPositions, because a null lookup cannot be
                    // unboxed to int. The -1 offsets the position++ below: a label at index 7
                    // gives 6, so the next step reads index 7, the label itself.
                    position = (int)labelPositions[actionJump.LabelId] - 1;
                }
                if (action is l6YZR5471pb3cN4mfw2.uH7quB4JZaTcBlFviqh)
                {
                    l6YZR5471pb3cN4mfw2.uH7quB4JZaTcBlFviqh actionCaseJump = action as l6YZR5471pb3cN4mfw2.uH7quB4JZaTcBlFviqh;
                    if (!labelsPassed.Contains(actionCaseJump.LabelId))
                    {
                        // When the branch returns, this walk carries on after the current action.
                        GenerateNew((int)labelPositions[actionCaseJump.LabelId], aFacade.Clone(), (ArrayList)labelsPassed.Clone());
                    }
                }
                if (action is uuVeRYdWYKXkSpxCQIx.Xjf7NFdgv3YOF1fDTtA)
                {
                    return;
                }
                position++;
            }
        }

        internal void RunFrom(IEffect aFacade, int start)
        {
            ArrayList labelsPassed = new ArrayList();
            GenerateNew(start, aFacade, labelsPassed);
        }

        internal void Run(IEffect aFacade)
        {
            ArrayList labelsPassed = new ArrayList();
            GenerateNew(0, aFacade, labelsPassed);
        }
    }
}
