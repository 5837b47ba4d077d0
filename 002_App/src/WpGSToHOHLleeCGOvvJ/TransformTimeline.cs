/*
 * Produces one frame of a shape sliding along one stage edge. Each ApplyTiming call clones the
 * slide's shape frame and scales a translation by how far the current timing frame is through
 * Duration. It puts that translation into a 3x3 matrix and appends the clone to the node's
 * children. Enabled and disabled timelines use the same offset but run in opposite directions.
 */
namespace WpGSToHOHLleeCGOvvJ {
	/// <summary>
	/// Uses the base timeline's frame indices, direction, easing and enabled flag to choose the
	/// shape's per-frame translation.
	/// </summary>
	internal sealed class TransformTimeline : Presentation.Animation.Timeline.TimelineAnimation {
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TransformTimeline(Presentation.Animation.ShapeAnimation animation, JSgOr1t5ergTLo1b61R.ShapeFrame frame, ushort slideIndex, Tree.Core.ChainNode node, int startFrameIndex, int endFrameIndex, PowerPointAnimation.AnimationTimelineBuilder builder, bool isEnabled) : base (animation, frame, slideIndex, node, startFrameIndex, endFrameIndex, builder, isEnabled) {
			// The remaining arguments are handled only by the base constructor.
			Animation = animation;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ApplyTiming(Tree.Core.ChainNode node) {
			// Runs the base timing first; the transformed clone is built and added afterwards.
			base.ApplyTiming (node);
			// The matrix, depth and flags below are set on this clone, not on the object GetSlide
			// returns.
			JSgOr1t5ergTLo1b61R.ShapeFrame frame = GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
			frame.SetDepth (GetSlideIndex ());
			frame.SetIsCopy (true);
			// Only on the first timing frame of an enabled preview: an extra clone with no matrix
			// and no copy flag goes into the timing's children, and the slide index is recorded as
			// a pending value on the node.
			if (GetStartFrameIndex () == GetTimingFrames () && GetIsEnabled () && GetIsPreview ()) {
				JSgOr1t5ergTLo1b61R.ShapeFrame firstFrame = GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
				firstFrame.SetDepth (GetSlideIndex ());
				node.GetPendingValues ().Add ((int)GetSlideIndex ());
				GetTiming ().GetChildren ().Add (firstFrame);
			}
			if (GetStartFrameIndex () == GetTimingFrames ()) {
				frame.SetIsFirst (true);
			}
			float[,] matrix;
			float offset;
			// Enabled: the offset grows with progress. FromTop traces this way: Bottom 100,
			// Duration 10, start 0, timing frame 4 gives fraction (4+1-0)/10 = 0.5 and offset
			// 100*20*0.5 = 1000, so y becomes -1000. At frame 9 it becomes -2000.
			if (GetIsEnabled ()) {
				NikwX8UyHcmooiNTV0I.AnimationDirectionKind direction = GetDirectionKind ();
				switch (direction) {
				case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.FromTop:
					System.Drawing.Rectangle topBounds = frame.pgCjlOVaU ().MA5AoGJ5Q ();
					// The float casts keep the fraction from being truncated by integer division.
					offset = topBounds.Bottom * 20 * (float)(((float)(GetTimingFrames () + 1 - GetStartFrameIndex ())) / ((float)Duration));
					matrix = new float[,] {
						{1,0,0},
						{0,1,0},
						{0,0,1}
					};
					// Element [1,2] is the vertical translation and [0,2] the horizontal one; the
					// rest stays identity.
					matrix [1, 2] = -offset;
					break;
				case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.FromBottom:
					// FromBottom measures from the shape's top down to the stage height and moves
					// downward (positive y).
					System.Drawing.Rectangle bottomStage = GetEasing ().GetPlaybackOptions ().GetStageBounds ();
					int bottomStageHeight = bottomStage.Height;
					System.Drawing.Rectangle bottomBounds = frame.pgCjlOVaU ().MA5AoGJ5Q ();
					offset = ((bottomStageHeight - bottomBounds.Top) * 20) * (float)(((float)(GetTimingFrames () + 1 - GetStartFrameIndex ())) / ((float)Duration));
					float[,] bottomMatrix = new float[,] {
						{1,0,0},
						{0,1,0},
						{0,0,1}
					};
					bottomMatrix [1, 2] = offset;
					matrix = bottomMatrix;
					break;
				// Horizontal cases mirror the vertical ones: FromLeft uses the shape's Right edge
				// and moves in negative x.
				case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.FromLeft:
					System.Drawing.Rectangle leftBounds = frame.pgCjlOVaU ().MA5AoGJ5Q ();
					offset = leftBounds.Right * 20 * (float)(((float)(GetTimingFrames () + 1 - GetStartFrameIndex ())) / ((float)Duration));
					float[,] leftMatrix = new float[,] {
						{1,0,0},
						{0,1,0},
						{0,0,1}
					};
					leftMatrix [0, 2] = -offset;
					matrix = leftMatrix;
					break;
				case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.FromRight:
					System.Drawing.Rectangle rightStage = GetEasing ().GetPlaybackOptions ().GetStageBounds ();
					int rightStageWidth = rightStage.Width;
					System.Drawing.Rectangle rightBounds = frame.pgCjlOVaU ().MA5AoGJ5Q ();
					offset = ((rightStageWidth - rightBounds.Left) * 20) * (float)(((float)(GetTimingFrames () + 1 - GetStartFrameIndex ())) / ((float)Duration));
					float[,] rightMatrix = new float[,] {
						{1,0,0},
						{0,1,0},
						{0,0,1}
					};
					rightMatrix [0, 2] = offset;
					matrix = rightMatrix;
					break;
				default:
					// Any other direction is computed exactly like FromBottom.
					System.Drawing.Rectangle defaultStage = GetEasing ().GetPlaybackOptions ().GetStageBounds ();
					offset = ((defaultStage.Height - frame.pgCjlOVaU ().MA5AoGJ5Q ().Top) * 20) * (float)(((float)(GetTimingFrames () + 1 - GetStartFrameIndex ())) / ((float)Duration));
					float[,] defaultMatrix = new float[,] {
						{1,0,0},
						{0,1,0},
						{0,0,1}
					};
					defaultMatrix [1, 2] = offset;
					matrix = defaultMatrix;
					break;
				}
			} else {
				// Disabled: the same offset is measured against the full distance, so the
				// translation shrinks toward zero. With the FromTop numbers above, frame 4 gives
				// -2000+1000 = -1000, and frame 9 gives 0.
				NikwX8UyHcmooiNTV0I.AnimationDirectionKind direction = GetDirectionKind ();
				switch (direction) {
				case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.FromTop:
					System.Drawing.Rectangle exitTopBounds = frame.pgCjlOVaU ().MA5AoGJ5Q ();
					offset = exitTopBounds.Bottom * 20 * (float)(((float)(GetTimingFrames () + 1 - GetStartFrameIndex ())) / ((float)Duration));
					float[,] exitTopMatrix = new float[,] {
						{1,0,0},
						{0,1,0},
						{0,0,1}
					};
					// Starts at minus the full edge distance (Bottom*20) and adds the progress
					// offset.
					exitTopMatrix [1, 2] = -frame.pgCjlOVaU ().MA5AoGJ5Q ().Bottom * 20 + offset;
					matrix = exitTopMatrix;
					break;
				case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.FromBottom:
					System.Drawing.Rectangle exitBottomStage = GetEasing ().GetPlaybackOptions ().GetStageBounds ();
					int exitBottomStageHeight = exitBottomStage.Height;
					System.Drawing.Rectangle exitBottomBounds = frame.pgCjlOVaU ().MA5AoGJ5Q ();
					offset = ((exitBottomStageHeight - exitBottomBounds.Top) * 20) * (float)(((float)(GetTimingFrames () + 1 - GetStartFrameIndex ())) / ((float)Duration));
					float[,] exitBottomMatrix = new float[,] {
						{1,0,0},
						{0,1,0},
						{0,0,1}
					};
					// Full distance to the stage bottom minus the offset, so frames run from below
					// the stage up to zero.
					exitBottomMatrix [1, 2] = ((GetEasing ().GetPlaybackOptions ().GetStageBounds ().Height - frame.pgCjlOVaU ().MA5AoGJ5Q ().Top) * 20) - offset;
					matrix = exitBottomMatrix;
					break;
				case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.FromLeft:
					System.Drawing.Rectangle exitLeftBounds = frame.pgCjlOVaU ().MA5AoGJ5Q ();
					offset = exitLeftBounds.Right * 20 * (float)(((float)(GetTimingFrames () + 1 - GetStartFrameIndex ())) / ((float)Duration));
					float[,] exitLeftMatrix = new float[,] {
						{1,0,0},
						{0,1,0},
						{0,0,1}
					};
					exitLeftMatrix [0, 2] = -frame.pgCjlOVaU ().MA5AoGJ5Q ().Right * 20 + offset;
					matrix = exitLeftMatrix;
					break;
				case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.FromRight:
					System.Drawing.Rectangle exitRightStage = GetEasing ().GetPlaybackOptions ().GetStageBounds ();
					int exitRightStageWidth = exitRightStage.Width;
					System.Drawing.Rectangle exitRightBounds = frame.pgCjlOVaU ().MA5AoGJ5Q ();
					offset = ((exitRightStageWidth - exitRightBounds.Left) * 20) * (float)(((float)(GetTimingFrames () + 1 - GetStartFrameIndex ())) / ((float)Duration));
					float[,] exitRightMatrix = new float[,] {
						{1,0,0},
						{0,1,0},
						{0,0,1}
					};
					// FromRight works like FromBottom but on the horizontal axis, using the stage
					// width and the shape's Left edge.
					exitRightMatrix [0, 2] = ((GetEasing ().GetPlaybackOptions ().GetStageBounds ().Width - frame.pgCjlOVaU ().MA5AoGJ5Q ().Left) * 20) - offset;
					matrix = exitRightMatrix;
					break;
				default:
					System.Drawing.Rectangle exitDefaultStage = GetEasing ().GetPlaybackOptions ().GetStageBounds ();
					int exitDefaultStageHeight = exitDefaultStage.Height;
					System.Drawing.Rectangle exitDefaultBounds = frame.pgCjlOVaU ().MA5AoGJ5Q ();
					offset = ((exitDefaultStageHeight - exitDefaultBounds.Top) * 20) * (float)(((float)(GetTimingFrames () + 1 - GetStartFrameIndex ())) / ((float)Duration));
					float[,] exitDefaultMatrix = new float[,] {
						{1,0,0},
						{0,1,0},
						{0,0,1}
					};
					// The default case again repeats the FromBottom formula.
					exitDefaultMatrix [1, 2] = (((GetEasing ().GetPlaybackOptions ().GetStageBounds ().Height - frame.pgCjlOVaU ().MA5AoGJ5Q ().Top)) * 20) - offset;
					matrix = exitDefaultMatrix;
					break;
				}
			}
			// The matrix is wrapped in a TransformMatrix and passed to the clone.
			frame.E5Kryth5gw (new LqnXFR2oGF9O3AiCosh.TransformMatrix (matrix));
			// Depth is set again after the matrix is applied, with the same slide index as at the
			// start.
			frame.SetDepth (GetSlideIndex ());
			node.GetChildren ().Add (frame);
			// Only when the timing frame equals EndFrameIndex does the clone get the true flag
			// from ZrggHF33y.
			if (GetTimingFrames () == EndFrameIndex) {
				frame.ZrggHF33y (true);
			}
		}
	}
}
