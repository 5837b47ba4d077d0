/*
 * Builds one frame's output for a node in a depth-indexed chain kept by its owning
 * TransitionContext. Render runs in a fixed order: it first hands the node to the owner's two
 * handlers, then appends to its writer the character references inherited from ancestor nodes, its
 * leading items, whatever its children write, an optional label, a ShowFrameTag and an optional
 * summary reference. Ancestors are looked up by depth through the owner. Their isVisiting flags
 * are set here, so an ancestor's children are copied at most once until something clears the flag.
 */
using System.Collections.Generic;
using j6ijDNjxnyarhpxCYDG;
using iWnFwQjALplhY0HN7br;
using ElementCollections;
using App.Effects.Channels;

namespace Tree.Core
{
	internal class ChainNode
	{
		/// <summary>
		/// Raw values appended as character references after the inherited ones; each is truncated
		/// to ushort, so 70000 becomes 4464.
		/// </summary>
		private readonly List<int> pendingValues;

		private ElementCollections.ElementCollection leadingItems;

		/// <summary>
		/// Together with siblingIndex, this is the only route by which a backward node that is a
		/// sibling match can inherit: its parent must also be a sibling match with an equal index.
		/// </summary>
		private bool isSiblingMatch;

		private int siblingIndex;

		/// <summary>
		/// Position in the owner's chain. Depth 0 changes how the two handlers are called, and
		/// depth - 1 names the parent whose children may be inherited.
		/// </summary>
		private int depth;

		private bool isForward;

		private bool emitsSummary;

		/// <summary>
		/// Set on an ancestor while its children are copied into a descendant's writer, so later
		/// descendants skip copying them again.
		/// </summary>
		private bool isVisiting;

		private readonly TransitionContext owner;

		private Channel nextNode;

		private ChannelSet previousNode;

		private ZZ7bpmU53KxldvJUGgq.NodeCollection children;

		private Lists.EventfulList writer;

		private bool isLocked;

		private bool hasLabel;

		private string label;

		private bool isMarked;

		private ushort code;

		/// <summary>
		/// Starts with empty children, writer, leading items and pending values. previousNode and
		/// nextNode stay null until set, and while they are null the non-root notifications do
		/// nothing.
		/// </summary>
		internal ChainNode(TransitionContext context, bool forward, int nodeDepth)
		{
			owner = context;
			depth = nodeDepth;
			isForward = forward;
			SetChildren(new ZZ7bpmU53KxldvJUGgq.NodeCollection());
			writer = new Lists.EventfulList();
			leadingItems = new ElementCollections.ElementCollection();
			pendingValues = new List<int>();
		}

		internal bool IsForward()
		{
			return this.isForward;
		}

		internal void SetIsForward(bool value)
		{
			this.isForward = value;
		}

		public bool EmitsSummary()
		{
			return this.emitsSummary;
		}

		public void SetEmitsSummary(bool value)
		{
			this.emitsSummary = value;
		}

		internal bool IsLocked()
		{
			return this.isLocked;
		}

		internal void SetIsLocked(bool value)
		{
			this.isLocked = value;
		}

		internal bool HasLabel()
		{
			return this.hasLabel;
		}

		internal void SetHasLabel(bool value)
		{
			this.hasLabel = value;
		}

		internal string GetLabel()
		{
			return this.label;
		}

		internal void SetLabel(string value)
		{
			this.label = value;
		}

		internal bool IsVisiting()
		{
			return this.isVisiting;
		}

		internal void SetIsVisiting(bool value)
		{
			this.isVisiting = value;
		}

		internal bool IsSiblingMatch()
		{
			return this.isSiblingMatch;
		}

		internal void SetIsSiblingMatch(bool value)
		{
			this.isSiblingMatch = value;
		}

		internal int GetSiblingIndex()
		{
			return this.siblingIndex;
		}

		internal void SetSiblingIndex(int value)
		{
			this.siblingIndex = value;
		}

		internal TransitionContext GetOwner()
		{
			return this.owner;
		}

		internal int GetDepth()
		{
			return this.depth;
		}

		internal void SetDepth(int value)
		{
			this.depth = value;
		}

		internal ZZ7bpmU53KxldvJUGgq.NodeCollection GetChildren()
		{
			return this.children;
		}

		internal void SetChildren(ZZ7bpmU53KxldvJUGgq.NodeCollection value)
		{
			this.children = value;
		}

		internal List<int> GetPendingValues()
		{
			return this.pendingValues;
		}

		internal ElementCollections.ElementCollection GetLeadingItems()
		{
			return this.leadingItems;
		}

		internal void SetLeadingItems(ElementCollections.ElementCollection value)
		{
			this.leadingItems = value;
		}

		internal Lists.EventfulList GetWriter()
		{
			return this.writer;
		}

		internal void SetWriter(Lists.EventfulList value)
		{
			this.writer = value;
		}

		internal bool IsMarked()
		{
			return this.isMarked;
		}

		internal void SetIsMarked(bool value)
		{
			this.isMarked = value;
		}

		internal ushort GetCode()
		{
			return this.code;
		}

		internal void SetCode(ushort value)
		{
			this.code = value;
		}

		internal ChannelSet GetPreviousNode()
		{
			return this.previousNode;
		}

		internal void SetPreviousNode(ChannelSet value)
		{
			this.previousNode = value;
		}

		internal Channel GetNextNode()
		{
			return this.nextNode;
		}

		internal void SetNextNode(Channel value)
		{
			this.nextNode = value;
		}

		/// <summary>
		/// When a handler is present, a root node is passed to Emit on its own. A deeper node is
		/// passed to ApplyRecords together with previousNode, and is skipped if previousNode is
		/// null.
		/// </summary>
		private void NotifyPrevious()
		{
			if (this.owner.I9WxYD69o() != null)
			{
				if (this.depth == 0)
				{
					this.owner.I9WxYD69o().Emit(this);
				}
				else if (this.previousNode != null)
				{
					this.owner.I9WxYD69o().ApplyRecords(this.previousNode, this);
				}
			}
		}

		/// <summary>
		/// Mirrors NotifyPrevious for the owner's other handler, pairing deeper nodes with nextNode
		/// instead.
		/// </summary>
		private void NotifyNext()
		{
			if (this.owner.tevO0Rl9s() != null)
			{
				if (this.depth == 0)
				{
					this.owner.tevO0Rl9s().bbSr2ibjs(this);
				}
				else if (this.nextNode != null)
				{
					this.owner.tevO0Rl9s().HandleEvent(this.nextNode, this);
				}
			}
		}

		/// <summary>
		/// Runs after the ShowFrameTag in Render, so the reference to the owner's current id
		/// follows the frame.
		/// </summary>
		private void WriteSummary()
		{
			if (this.emitsSummary)
			{
				this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(this.owner.yk().GetCurrentId()));
			}
		}

		/// <summary>
		/// Only nodes below the root inherit anything; a root node writes nothing here, not even
		/// its pending values.
		/// </summary>
		private void WriteInheritedItems()
		{
			if (this.depth > 0)
			{
				// The first and third alternatives together cover every forward node. The test
				// therefore reduces to: the node is forward, or both it and its parent are
				// backward and it is not a sibling match, or both are sibling matches with the
				// same index.
				if ((this.isForward && this.GetOwner().pYXb10A1g().BP0vSFIlD(this.depth - 1).IsForward()) || ((!this.isForward && !this.GetOwner().pYXb10A1g().BP0vSFIlD(this.depth - 1).IsForward() && !this.isSiblingMatch) || ((this.isForward && !this.GetOwner().pYXb10A1g().BP0vSFIlD(this.depth - 1).IsForward()) || (this.isSiblingMatch && this.GetOwner().pYXb10A1g().BP0vSFIlD(this.depth - 1).IsSiblingMatch() && this.siblingIndex == this.GetOwner().pYXb10A1g().BP0vSFIlD(this.depth - 1).GetSiblingIndex()))))
				{
					// Marking the parent before the loop keeps its children from being copied into
					// any later node until the flag is cleared.
					if (!this.GetOwner().pYXb10A1g().BP0vSFIlD(this.depth - 1).IsVisiting())
					{
						this.GetOwner().pYXb10A1g().BP0vSFIlD(this.depth - 1).isVisiting = true;
						foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement current in this.GetOwner().pYXb10A1g().BP0vSFIlD(this.depth - 1).GetChildren())
						{
							// For a backward node, a child for which kBNoVKQ6o holds is not copied
							// and clears the parent's flag, but the loop still goes on with the
							// remaining children.
							if (!this.isForward && current.kBNoVKQ6o())
							{
								this.GetOwner().pYXb10A1g().BP0vSFIlD(this.depth - 1).isVisiting = false;
							}
							else if (current.mcXrVZIlhH())
							{
								// A SwfMovieWriter does not add its own depth; it adds the depths
								// of its effects first, then those of its children when it has
								// any.
								if (current is PptShapes.SwfMovieWriter)
								{
									foreach (SwfDisplay.GroupElement current2 in (current as PptShapes.SwfMovieWriter).GetEffects())
									{
										this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current2.GetDepth()));
									}
									if ((current as PptShapes.SwfMovieWriter).GetChildren() != null)
									{
										foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement current3 in (current as PptShapes.SwfMovieWriter).GetChildren())
										{
											this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current3.GetDepth()));
										}
									}
								}
								else if (current is Trees.ContainerNode)
								{
									// A ContainerNode is opened one level only. Each
									// SwfMovieWriter inside it is expanded as above, and any other
									// element, including a nested container, adds its own depth.
									foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement current4 in (current as Trees.ContainerNode).Children())
									{
										if (current4 is PptShapes.SwfMovieWriter)
										{
											foreach (SwfDisplay.GroupElement current5 in (current4 as PptShapes.SwfMovieWriter).GetEffects())
											{
												this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current5.GetDepth()));
											}
											if ((current4 as PptShapes.SwfMovieWriter).GetChildren() != null)
											{
												foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement current6 in (current4 as PptShapes.SwfMovieWriter).GetChildren())
												{
													this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current6.GetDepth()));
												}
											}
										}
										else
										{
											this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current4.GetDepth()));
										}
									}
								}
								else
								{
									this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current.GetDepth()));
								}
							}
						}
					}
				}
				// A forward node under a backward parent also pulls from older ancestors, but only
				// when the chain holds more than two nodes.
				if (this.isForward && !this.GetOwner().pYXb10A1g().BP0vSFIlD(this.depth - 1).IsForward() && this.GetOwner().pYXb10A1g().Count > 2)
				{
					// Walks from the grandparent toward the root, copying each ancestor not yet
					// visited; with depth 3 it checks depths 1 and then 0.
					for (int i = this.depth - 2; i >= 0; i--)
					{
						if (!this.GetOwner().pYXb10A1g().BP0vSFIlD(i).IsVisiting())
						{
							this.GetOwner().pYXb10A1g().BP0vSFIlD(i).SetIsVisiting(true);
							foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement current7 in this.GetOwner().pYXb10A1g().BP0vSFIlD(i).GetChildren())
							{
								if (current7.mcXrVZIlhH())
								{
									if (current7 is PptShapes.SwfMovieWriter)
									{
										foreach (SwfDisplay.GroupElement current8 in (current7 as PptShapes.SwfMovieWriter).GetEffects())
										{
											this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current8.GetDepth()));
										}
										if ((current7 as PptShapes.SwfMovieWriter).GetChildren() != null)
										{
											foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement current9 in (current7 as PptShapes.SwfMovieWriter).GetChildren())
											{
												this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current9.GetDepth()));
											}
										}
									}
									else if (current7 is Trees.ContainerNode)
									{
										foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement current10 in (current7 as Trees.ContainerNode).Children())
										{
											if (current10 is PptShapes.SwfMovieWriter)
											{
												foreach (SwfDisplay.GroupElement current11 in (current10 as PptShapes.SwfMovieWriter).GetEffects())
												{
													this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current11.GetDepth()));
												}
												if ((current10 as PptShapes.SwfMovieWriter).GetChildren() != null)
												{
													foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement current12 in (current10 as PptShapes.SwfMovieWriter).GetChildren())
													{
														this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current12.GetDepth()));
													}
												}
											}
											else
											{
												this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current10.GetDepth()));
											}
										}
									}
									else
									{
										this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(current7.GetDepth()));
									}
								}
							}
							// The walk stops after copying the first forward ancestor it reaches;
							// ancestors already visited are passed over without stopping it.
							if (this.GetOwner().pYXb10A1g().BP0vSFIlD(i).IsForward())
							{
								break;
							}
						}
					}
				}
				foreach (int current13 in this.pendingValues)
				{
					ushort num = (ushort)current13;
					this.writer.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(num));
				}
			}
		}

		/// <summary>
		/// Appended after the inherited references and before the children's output, in the
		/// collection's order.
		/// </summary>
		private void WriteLeadingItems()
		{
			foreach (qhCZq8dRV7AYovMq0a.DefineFontTag current in this.leadingItems)
			{
				this.writer.AddItem(current);
			}
		}

		private void RenderChildren()
		{
			foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement current in this.children)
			{
				current.bbSr2ibjs(this);
			}
		}

		/// <summary>
		/// Entry point for one node. The order of the steps sets the order of items in the writer,
		/// which ends each frame with the ShowFrameTag and then the optional summary reference.
		/// </summary>
		internal void Render()
		{
			this.NotifyPrevious();
			this.NotifyNext();
			this.WriteInheritedItems();
			this.WriteLeadingItems();
			this.RenderChildren();
			if (this.HasLabel())
			{
				this.writer.AddItem(new HBqjvdUTbXuyFWZaNjk.bTqKbYUORwwo4Fm3sOS(this.GetLabel()));
			}
			this.writer.AddItem(new DedwNbVS9x8XLcNuKe1.ShowFrameTag());
			this.WriteSummary();
		}
	}
}
