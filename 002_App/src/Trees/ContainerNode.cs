/*
 * Gathers the tag lists of a node's children into its own tag list, with branch tags moved to the
 * end. Refresh drives the work. Commit refreshes each child that is not a LeafNode and sorts its
 * tags: BranchNode tags go to a held list and the rest go straight into W4jnc9Ulc(). Initialize
 * then appends the held tags. Each step is skipped when its guard method returns true, and ends by
 * passing true to a setter. Clone builds a sibling node that shares the same child objects.
 */
using System;
using System.Collections;
using nJ5Gr8rZLJ3FosRtCxR;
using Lists;
using ZZ7bpmU53KxldvJUGgq;
using qhCZq8dRV7AYovMq0a;
using Callbacks;
using FontCharacters;
using cTURc7UeyHyldHFlVgX;
using SlideAnimation;

namespace Trees
{
	internal class ContainerNode : ConvertedElement
	{ // Inherits ConvertedElement

		/// <summary>
		/// The Children(value) overload replaces this outright, and Commit and Clone read whatever
		/// collection is current.
		/// </summary>
		private NodeCollection children;
		
		internal ContainerNode(j6ijDNjxnyarhpxCYDG.TransitionContext context, bool flag) : base((mrbMVvrVahCfkbob2Cu.CharacterKind)8, new vcuaMGUgnJaZHa49hVZ.NodeComparer(), context, flag)
		{
			children = new NodeCollection();
			deferredBranches = new EventfulList();
		}

		public NodeCollection Children()
		{
			return children;
		}

		public void Children(NodeCollection value)
		{
			children = value;
		}

		/// <summary>
		/// Filled by Commit and read by Initialize.
		/// </summary>
		private readonly EventfulList deferredBranches;

		public override void Commit()
		{
			if (!NO3xDyheI())
			{
				IEnumerator enumerator = children.GetEnumerator();
				try
				{ 

					ConvertedElement nevLineOfObject;
					while (enumerator.MoveNext())
					{
						nevLineOfObject = (ConvertedElement)enumerator.Current;
						// LeafNode children contribute no tags and are not refreshed.
						if (!(nevLineOfObject is LeafNode))
						{
							// Each child is refreshed before its tag list is read.
							nevLineOfObject.Refresh();
							DefineFontTag nevObjMember;
							foreach (DefineFontTag nevObjMember_loopVariable in nevLineOfObject.W4jnc9Ulc())
							{
								nevObjMember = nevObjMember_loopVariable;
								if (!(nevObjMember is BranchNode))
								{
									W4jnc9Ulc().AddItem(nevObjMember);
								}
								else
								{
									// Branch tags wait here until Initialize appends them after all
									// other tags.
									deferredBranches.AddItem(nevObjMember);
								}
							}
						}
					}
				}
				finally
				{
					IDisposable _IDisposable = enumerator as IDisposable;
					if (_IDisposable != null)
					{
						_IDisposable.Dispose();
					}
				}

				ss3tLVL5R(true);
			}
		}

		public override void Initialize()
		{
			if (!mz())
			{
				W4jnc9Ulc().AddRange(deferredBranches);
				HtKA9gWBw(true);
			}
		}

		public override void Refresh()
		{
			if (OwR0OGwPX())
			{
				return; // bail
			}
			// Commit must come before Initialize, or the deferred branch tags would still be empty
			// when appended.
			Commit();
			Initialize();
            tnsE139gP(true);
		}

		internal override ConvertedElement Clone()
		{
			ContainerNode nevTbl;
			// The copy takes this node's context and flag, and gets its own empty deferred list
			// from the constructor.
			nevTbl = new ContainerNode(nb(), mcXrVZIlhH());
			IEnumerator enumerator = children.GetEnumerator();
			try
			{ 

				ConvertedElement nevLine;
				while (enumerator.MoveNext())
				{
					nevLine = (ConvertedElement)enumerator.Current;
					// SlideObject children are left out of the copy, and the rest are added by
					// reference, not cloned.
					if (!(nevLine is SlideObject))
					{
						nevTbl.children.Add(nevLine);
					}
				}
			}
			finally
			{
				IDisposable _IDisposable = enumerator as IDisposable;
				if (_IDisposable != null)
				{
					_IDisposable.Dispose();
				}
			}
			nevTbl.SetIsCopy(IsCopy());
			nevTbl.ne(E2diGEW88());
			nevTbl.SetDepth(GetDepth());
			nevTbl.eggrNKdSAx(Crqrf4gD5R());
			nevTbl.RarlOIk7g(pgCjlOVaU());
			nevTbl.AcYYTuLfT(jcOSNvp1e());
			nevTbl.CRupW68hj(GyoG03Lu1());
			return nevTbl;
		}
	}
}
