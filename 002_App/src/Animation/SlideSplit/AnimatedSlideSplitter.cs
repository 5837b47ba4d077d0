/*
 * Splits each slide that has animated shapes into a series of blank-layout slides, one per
 * animated shape, and reports which slide numbers the resulting slides stand for. The constructor
 * must run before any slides change: it sorts every slide's shapes into a static list and, where
 * any exist, an animated list, and both dictionaries are keyed by those slide objects.
 * GetSlideMapping then inserts the copies, deletes each split source slide and returns the
 * mapping. Each copy is built by copying and pasting shapes through ComInvoker.Invoke.
 */
namespace Animation.SlideSplit
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using o2LkYZ4FFG7urLASZNf;
	using PowerPoint = Microsoft.Office.Interop.PowerPoint;
	using Core = Microsoft.Office.Core;

	class AnimatedSlideSplitter
	{
		private readonly PowerPoint.Presentation presentation;

		/// <summary>
		/// Holds an entry for every slide present at construction, even when its list is empty.
		/// </summary>
		private readonly Dictionary<PowerPoint.Slide, List<PowerPoint.Shape>> staticShapes;

		/// <summary>
		/// Holds entries only for slides with at least one shape whose Animate is msoTrue; shapes
		/// in any other state fall into neither list.
		/// </summary>
		private readonly Dictionary<PowerPoint.Slide, List<PowerPoint.Shape>> animatedShapes;

		public AnimatedSlideSplitter(PowerPoint.Presentation presentation)
		{
			this.presentation = presentation;
			this.staticShapes = new Dictionary<PowerPoint.Slide, List<PowerPoint.Shape>>();
			this.animatedShapes = new Dictionary<PowerPoint.Slide, List<PowerPoint.Shape>>();
			this.presentation.Slides.Cast<PowerPoint.Slide>()
				.ToList()
				.ForEach(delegate(PowerPoint.Slide slide)
					{
						this.staticShapes.Add(slide, GetShapesByAnimation(slide, Core.MsoTriState.msoFalse));
						if (HasAnimatedShapes(slide))
						{
							this.animatedShapes.Add(slide, GetShapesByAnimation(slide, Core.MsoTriState.msoTrue));
						}
					});
		}

		private static bool HasAnimatedShapes(PowerPoint.Slide slide)
		{
			foreach (PowerPoint.Shape shape in slide.Shapes)
			{
				if (shape.AnimationSettings.Animate == Core.MsoTriState.msoTrue)
				{
					return true;
				}
			}
			return false;
		}

		private static List<PowerPoint.Shape> GetShapesByAnimation(PowerPoint.Slide slide, Core.MsoTriState animateState)
		{
			return (from shape in slide.Shapes.Cast<PowerPoint.Shape>()
					where shape.AnimationSettings.Animate == animateState
					select shape).ToList<PowerPoint.Shape>();
		}

		public Dictionary<PowerPoint.Slide, int> GetSlideMapping()
		{
			Dictionary<PowerPoint.Slide, int> dictionary = new Dictionary<PowerPoint.Slide, int>();
			int num = 1;
			// ToList takes a snapshot first, so slides inserted during the loop are not visited
			// again.
			this.presentation.Slides.Cast<PowerPoint.Slide>().ToList<PowerPoint.Slide>().ForEach(delegate(PowerPoint.Slide sourceSlide)
			{
				if (this.animatedShapes.ContainsKey(sourceSlide))
				{
					List<PowerPoint.Shape> list = this.animatedShapes[sourceSlide];
					// One new slide per animated shape: a slide with three animated shapes becomes
					// three slides.
					for (int i = 1; i <= list.Count; i++)
					{
						// Inserting at SlideIndex + i places copy i right after copy i-1. For a
						// source at index 3 the copies land at 4, 5 and 6, and deleting the source
						// later moves them to 3, 4 and 5.
						PowerPoint.Slide slide = this.presentation.Slides.Add(sourceSlide.SlideIndex + i, PowerPoint.PpSlideLayout.ppLayoutBlank);
						// All copies of one source share the source's number. For slides A
						// (static), B (two animated) and C, the result is A→1, both B copies→2 and
						// C→3.
						dictionary.Add(slide, num);
						// Static shapes are pasted first, so the animated shapes stack above them.
						if (this.staticShapes.ContainsKey(sourceSlide))
						{
							this.staticShapes[sourceSlide].ForEach(delegate(PowerPoint.Shape shape)
							{
								ComInvoker.Invoke(new Action(delegate
								{
									shape.Copy();
									slide.Shapes.Paste();
								}));
							});
						}
						try
						{
							// Step i keeps the first i-1 animated shapes with animation turned
							// off; the i-th shape is pasted with its animation, then the throw
							// ends the loop and the empty catch swallows that stop. So step 1
							// animates the first animated shape over the static ones, and step 2
							// shows it still and animates the second.
							int pastedCount = 0;
							list.ForEach(delegate(PowerPoint.Shape shape)
							{
								ComInvoker.Invoke(new Action(delegate
								{
									shape.Copy();
									slide.Shapes.Paste();
								}));
								// The COM collection is 1-based, so index Count is the shape that
								// was just pasted.
								PowerPoint.Shape shape2 = slide.Shapes[slide.Shapes.Count];
								if (++pastedCount + 1 > i)
								{
									throw new Exception();
								}
								shape2.AnimationSettings.Animate = Core.MsoTriState.msoFalse;
							});
						}
						catch
						{
						}
					}
					// The counter advances once per source slide, however many copies it produced.
					num++;
					sourceSlide.Delete();
					return;
				}
				// A slide with no animated shapes maps to itself with the current number, which is
				// then incremented.
				Dictionary<PowerPoint.Slide, int> mapping = dictionary;
				PowerPoint.Slide key = sourceSlide;
				int num2 = num;
				num = num2 + 1;
				mapping.Add(key, num2);
			});
			return dictionary;
		}
	}
}
