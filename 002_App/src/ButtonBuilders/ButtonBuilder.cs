/*
 * Builds a bottom-centred control panel: a background bitmap plus four buttons whose up, over and
 * down images are the back, pause, play and forward artwork scaled to half size. Buttons are
 * placed left to right by NextLeft, which advances the shared nextLeft cursor, and each is tied to
 * one channel of the ChannelSet: Horizontal, Vertical, Depth, then Alpha. Emit builds everything
 * on first use and hands the background and buttons to a ChainNode once, and Refresh sends them
 * again. ApplyRecords reads the four button fields that only Build sets, so Emit must run before
 * it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using AAyKqtjZ3XEw9xhxxMD;
using App.Effects.Channels;
using ImageProcessing;
using iWnFwQjALplhY0HN7br;
using j6ijDNjxnyarhpxCYDG;
using k9d2g8cgPdBkbKm2TJK;
using kPu9ZXcXMJ1DbaV6HvX;
using App.Resources;
using SlideAnimation;
using Tree.Core;


namespace ButtonBuilders
{
	internal class ButtonBuilder
	{
		/// <summary>
		/// Centres the panel horizontally in the frame and places it 10 pixels above the frame's
		/// bottom edge, using the panel artwork's size. The button cursor starts at the panel's
		/// left edge.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ButtonBuilder(TransitionContext context, ChannelSet channels, bool flag)
		{
			this.context = context;
			this.channels = channels;
			this.buttons = new List<SlideObject>();
			this.left = ButtonBuilder.CenterOffset(context.VRN6yN3Av().GetFrameSize().MA5AoGJ5Q().Width, ButtonArtwork.ControlPanel().Width);
			this.nextLeft = this.left;
			this.top = ButtonBuilder.BottomOffset(context.VRN6yN3Av().GetFrameSize().MA5AoGJ5Q().Height, ButtonArtwork.ControlPanel().Height);
			this.flag = flag;
		}

		/// <summary>
		/// Uses a top-left corner given by the caller instead of one derived from the frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ButtonBuilder(TransitionContext context, ChannelSet channels, int left, int top, bool flag)
		{
			this.context = context;
			this.channels = channels;
			this.buttons = new List<SlideObject>();
			this.left = left;
			this.nextLeft = this.left;
			this.top = top;
			this.flag = flag;
		}

		/// <summary>
		/// Setting Left after construction moves only the background, which reads left when it is
		/// first built. Buttons still advance from nextLeft, which the constructor copied from
		/// left.
		/// </summary>
		internal int Left
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.left;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.left = value;
			}
		}

		/// <summary>
		/// Top is read by the background and by each button creation (top + 3), so a new value
		/// affects anything built afterwards.
		/// </summary>
		internal int Top
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.top;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.top = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EnsureBackground()
		{
			// The background is created at most once, so later calls keep the first shape and its
			// position.
			if (this.background == null)
			{
				this.background = new BitmapShape(
					BitmapKind.NonSmoothedClipped,
					this.context,
					new Rectangle(this.left, this.top, ButtonArtwork.ControlPanel().Width, ButtonArtwork.ControlPanel().Height),
					ButtonArtwork.ControlPanel(),
					this.flag);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateUpButton()
		{
			// Each state image is scaled to half its width and height, with truncation: a 41×30
			// source gives 20×15. The x position comes from NextLeft, and y sits 3 pixels below
			// the panel top.
			this.upButton = new SlideObject(
				ObjectKind.Button,
				this.context,
				ImageResizer.FitImage(ButtonArtwork.BackButtonUp(), new Size((int)(ButtonArtwork.BackButtonUp().Width * 0.5), (int)(ButtonArtwork.BackButtonUp().Height * 0.5))),
				ImageResizer.FitImage(ButtonArtwork.BackButtonOver(), new Size((int)(ButtonArtwork.BackButtonOver().Width * 0.5), (int)(ButtonArtwork.BackButtonOver().Height * 0.5))),
				ImageResizer.FitImage(ButtonArtwork.BackButtonDown(), new Size((int)(ButtonArtwork.BackButtonDown().Width * 0.5), (int)(ButtonArtwork.BackButtonDown().Height * 0.5))),
				this.NextLeft(ButtonArtwork.BackButtonUp()),
				this.top + 3,
				this.flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddUpState(Channel channel)
		{
			// Each call places a new button in the next slot and overwrites the stored field.
			this.CreateUpButton();
			this.RegisterButton(this.upButton, channel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateOverButton()
		{
			// Uses the same layout as CreateUpButton with the pause artwork, and takes the next
			// slot to the right.
			this.overButton = new SlideObject(
				ObjectKind.Button,
				this.context,
				ImageResizer.FitImage(ButtonArtwork.PauseButtonUp(), new Size((int)(ButtonArtwork.PauseButtonUp().Width * 0.5), (int)(ButtonArtwork.PauseButtonUp().Height * 0.5))),
				ImageResizer.FitImage(ButtonArtwork.PauseButtonOver(), new Size((int)(ButtonArtwork.PauseButtonOver().Width * 0.5), (int)(ButtonArtwork.PauseButtonOver().Height * 0.5))),
				ImageResizer.FitImage(ButtonArtwork.PauseButtonDown(), new Size((int)(ButtonArtwork.PauseButtonDown().Width * 0.5), (int)(ButtonArtwork.PauseButtonDown().Height * 0.5))),
				this.NextLeft(ButtonArtwork.PauseButtonUp()),
				this.top + 3,
				this.flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddOverState(Channel channel)
		{
			this.CreateOverButton();
			this.RegisterButton(this.overButton, channel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateDownButton()
		{
			// Uses the play artwork in the slot after the pause button.
			this.downButton = new SlideObject(
				ObjectKind.Button,
				this.context,
				ImageResizer.FitImage(ButtonArtwork.PlayButtonUp(), new Size((int)(ButtonArtwork.PlayButtonUp().Width * 0.5), (int)(ButtonArtwork.PlayButtonUp().Height * 0.5))),
				ImageResizer.FitImage(ButtonArtwork.PlayButtonOver(), new Size((int)(ButtonArtwork.PlayButtonOver().Width * 0.5), (int)(ButtonArtwork.PlayButtonOver().Height * 0.5))),
				ImageResizer.FitImage(ButtonArtwork.PlayButtonDown(), new Size((int)(ButtonArtwork.PlayButtonDown().Width * 0.5), (int)(ButtonArtwork.PlayButtonDown().Height * 0.5))),
				this.NextLeft(ButtonArtwork.PlayButtonUp()),
				this.top + 3,
				this.flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddDownState(Channel channel)
		{
			this.CreateDownButton();
			this.RegisterButton(this.downButton, channel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateHitButton()
		{
			// Uses the forward artwork in the last slot.
			this.hitButton = new SlideObject(
				ObjectKind.Button,
				this.context,
				ImageResizer.FitImage(ButtonArtwork.ForwardButtonUp(), new Size((int)(ButtonArtwork.ForwardButtonUp().Width * 0.5), (int)(ButtonArtwork.ForwardButtonUp().Height * 0.5))),
				ImageResizer.FitImage(ButtonArtwork.ForwardButtonOver(), new Size((int)(ButtonArtwork.ForwardButtonOver().Width * 0.5), (int)(ButtonArtwork.ForwardButtonOver().Height * 0.5))),
				ImageResizer.FitImage(ButtonArtwork.ForwardButtonDown(), new Size((int)(ButtonArtwork.ForwardButtonDown().Width * 0.5), (int)(ButtonArtwork.ForwardButtonDown().Height * 0.5))),
				this.NextLeft(ButtonArtwork.ForwardButtonUp()),
				this.top + 3,
				this.flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddHitState(Channel channel)
		{
			this.CreateHitButton();
			this.RegisterButton(this.hitButton, channel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RegisterButton(SlideObject button, Channel channel)
		{
			// A zero jBHfIelH4 registers qbPrl7uof through AddEvent. Any other value is passed
			// with it to AddShortEvent.
			if (channel.jBHfIelH4 == 0)
			{
				button.AddEvent(channel.qbPrl7uof);
			}
			else
			{
				button.AddShortEvent(channel.qbPrl7uof, channel.jBHfIelH4);
			}
			// List order is the order in which Emit and Refresh pass buttons to the node.
			this.buttons.Add(button);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Build(ChainNode node)
		{
			// The background comes first, then the buttons from left to right. Reordering these
			// calls changes the buttons' x positions, because NextLeft assigns slots by call
			// order.
			this.EnsureBackground();
			this.AddUpState(this.channels.Horizontal);
			this.AddOverState(this.channels.Vertical);
			this.AddDownState(this.channels.Depth);
			this.AddHitState(this.channels.Alpha);
			// This flag keeps Emit from rebuilding, which would add duplicate buttons further to
			// the right.
			this.built = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Emit(ChainNode node)
		{
			// The two flags make Emit run once: the first call builds and emits, and later calls
			// do nothing.
			if (!this.built)
			{
				this.Build(node);
			}
			if (!this.emitted)
			{
				if (this.background != null)
				{
					this.background.bbSr2ibjs(node);
				}
				foreach (SlideObject button in this.buttons)
				{
					button.bbSr2ibjs(node);
				}
				this.emitted = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Refresh(ChainNode node)
		{
			// Before Emit, background is null and the list is empty, so Refresh does nothing.
			if (this.background != null)
			{
				this.background.E8BvwHITUK(node);
			}
			foreach (SlideObject button in this.buttons)
			{
				button.E8BvwHITUK(node);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyRecords(ChannelSet records, ChainNode node)
		{
			// Each button gets the record from the same channel it was registered with in Build.
			this.upButton.HandleEvent(records.Horizontal, node);
			this.overButton.HandleEvent(records.Vertical, node);
			this.downButton.HandleEvent(records.Depth, node);
			this.hitButton.HandleEvent(records.Alpha, node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int CenterOffset(int outer, int inner)
		{
			// Each side is halved with integer division first: outer 801 and inner 301 give 400 -
			// 150 = 250.
			int halfOuter = outer / 2;
			int halfInner = inner / 2;
			return halfOuter - halfInner;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int NextLeft(Image image)
		{
			// Returns the cursor plus a 3-pixel gap, then advances the cursor by half the image
			// width (the scaled button width) plus the same gap. With nextLeft at 250 and a
			// 40-pixel image, the button goes at 253 and nextLeft becomes 273. The next button
			// then starts at 276, 3 pixels after this one ends.
			int result = this.nextLeft;
			this.nextLeft = result + (int)(image.Width * 0.5) + 3;
			return result + 3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int BottomOffset(int outer, int inner)
		{
			// Leaves a 10-pixel margin below the panel: a frame 600 high and a panel 100 high give
			// 490.
			return outer - inner - 10;
		}

		private readonly TransitionContext context;

		private readonly List<SlideObject> buttons;

		private SlideObject upButton;

		private SlideObject overButton;

		private SlideObject downButton;

		private SlideObject hitButton;

		private BitmapShape background;

		private bool emitted;

		private bool built;

		/// <summary>
		/// Passed unchanged to the background and to every button.
		/// </summary>
		private readonly bool flag;

		private readonly ChannelSet channels;

		private int left;

		/// <summary>
		/// Layout cursor holding the x where the next button's slot begins; only NextLeft advances
		/// it.
		/// </summary>
		private int nextLeft;

		private int top;
	}
}
