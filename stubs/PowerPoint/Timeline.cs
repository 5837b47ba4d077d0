// Stand-in for PowerPoint: the animation timeline of a slide, read from p:timing. The main sequence is
// the p:seq whose p:cTn has nodeType="mainSeq"; each effect is a p:cTn with presetClass/presetID
// (→ MsoAnimEffect) and presetSubtype (→ direction), nodeType (→ trigger), its start delay, its behaviours'
// duration, and the shape its behaviours target (p:spTgt spid); presetClass="exit" marks an exit effect, a
// p:animMotion its motion path, and a p:animEffect its filter ("wheel(4)": four spokes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace PowerPointStandIn {
	using Microsoft.Office.Interop.PowerPoint;

	internal sealed class PptTimeLine : TimeLine {
		private readonly PptSequence main;

		internal PptTimeLine(PptSlide slide) {
			main = new PptSequence();
			var timing = slide.Context.Root.Plain(e => e.Name == Ns.P + "timing").FirstOrDefault(e => e.Name == Ns.P + "timing");
			var seq = timing?.Descendants(Ns.P + "cTn").FirstOrDefault(c => c.Str("nodeType") == "mainSeq");
			if (seq != null)
				foreach (var cTn in seq.Descendants(Ns.P + "cTn"))
					if (cTn.Str("presetClass") != null)
						main.List.Add(new PptEffect(slide, cTn));
		}

		public Sequence MainSequence => main;
	}

	/// <summary>The effects of a sequence in the order they play; items 1-based.</summary>
	internal sealed class PptSequence : Sequence {
		internal readonly List<PptEffect> List = new List<PptEffect>();

		public int Count => List.Count;

		public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();

		public Effect this[int Index] {
			get {
				if (Index < 1 || Index > List.Count)
					throw new COMException("Sequence.Item : Integer out of range. " + Index + " is not in the valid range of 1 to " + List.Count + ".", unchecked((int)0x80048240));
				return List[Index - 1];
			}
		}
	}

	/// <summary>
	/// One effect of a sequence. Entrance and exit preset ids are MsoAnimEffect values; emphasis, motion
	/// path and media ids are mapped by the tables below.
	/// </summary>
	internal sealed class PptEffect : Effect {
		// presetID of presetClass="emph" → MsoAnimEffect (0: not an emphasis effect PowerPoint names).
		private static readonly int[] emphasis = {
			0, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 0, 0, 0, 64, 65, 66, 0, 67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 0, 78, 79, 80, 81, 82, 0, 52
		};

		// presetSubtype of an entrance or exit → the direction PowerPoint reports: the bits are 1 top, 2 right,
		// 4 bottom, 8 left (a corner is the sum of its sides), 5 vertical, 10 horizontal, 16 in, 32 out, and a
		// split in or out vertically or horizontally. Strips report the way they run, to the corner across from
		// theirs. A wheel's subtype is its number of spokes.
		private static readonly Dictionary<int, MsoAnimDirection> directions = new Dictionary<int, MsoAnimDirection> {
			{ 1, MsoAnimDirection.msoAnimDirectionTop }, { 2, MsoAnimDirection.msoAnimDirectionRight },
			{ 4, MsoAnimDirection.msoAnimDirectionBottom }, { 8, MsoAnimDirection.msoAnimDirectionLeft },
			{ 3, MsoAnimDirection.msoAnimDirectionUpRight }, { 6, MsoAnimDirection.msoAnimDirectionDownRight },
			{ 9, MsoAnimDirection.msoAnimDirectionUpLeft }, { 12, MsoAnimDirection.msoAnimDirectionDownLeft },
			{ 5, MsoAnimDirection.msoAnimDirectionVertical }, { 10, MsoAnimDirection.msoAnimDirectionHorizontal },
			{ 16, MsoAnimDirection.msoAnimDirectionIn }, { 32, MsoAnimDirection.msoAnimDirectionOut },
			{ 21, MsoAnimDirection.msoAnimDirectionVerticalIn }, { 26, MsoAnimDirection.msoAnimDirectionHorizontalIn },
			{ 37, MsoAnimDirection.msoAnimDirectionVerticalOut }, { 42, MsoAnimDirection.msoAnimDirectionHorizontalOut }
		};

		private readonly PptBehaviors behaviors = new PptBehaviors();
		private readonly MsoAnimDirection direction;

		internal PptEffect(PptSlide slide, XElement cTn) {
			int id = cTn.Int("presetID") ?? 0;
			Exit = cTn.Str("presetClass") == "exit" ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
			switch (cTn.Str("presetClass")) {
				case "entr":
				case "exit":
					EffectType = Enum.IsDefined(typeof(MsoAnimEffect), id) && id <= 53 ? (MsoAnimEffect)id : MsoAnimEffect.msoAnimEffectCustom;
					int subtype = cTn.Int("presetSubtype") ?? 0;
					if (EffectType != MsoAnimEffect.msoAnimEffectWheel)
						directions.TryGetValue(EffectType == MsoAnimEffect.msoAnimEffectStrips ? subtype ^ 15 : subtype, out direction);
					break;
				case "emph":
					EffectType = id > 0 && id < emphasis.Length ? (MsoAnimEffect)emphasis[id] : MsoAnimEffect.msoAnimEffectCustom;
					break;
				case "path":
					EffectType = id >= 1 && id <= 64 ? (MsoAnimEffect)(85 + id) : MsoAnimEffect.msoAnimEffectCustom;
					break;
				case "mediacall":
					EffectType = id == 2 ? MsoAnimEffect.msoAnimEffectMediaPause : id == 3 ? MsoAnimEffect.msoAnimEffectMediaStop : MsoAnimEffect.msoAnimEffectMediaPlay;
					break;
				default:
					EffectType = MsoAnimEffect.msoAnimEffectCustom;
					break;
			}
			var timing = new PptTiming();
			switch (cTn.Str("nodeType")) {
				case "clickEffect": timing.TriggerType = MsoAnimTriggerType.msoAnimTriggerOnPageClick; break;
				case "withEffect": timing.TriggerType = MsoAnimTriggerType.msoAnimTriggerWithPrevious; break;
				case "afterEffect": timing.TriggerType = MsoAnimTriggerType.msoAnimTriggerAfterPrevious; break;
				default: timing.TriggerType = MsoAnimTriggerType.msoAnimTriggerNone; break;
			}
			timing.TriggerDelayTime = Millis(cTn.El(Ns.P + "stCondLst")?.Elements(Ns.P + "cond").FirstOrDefault().Str("delay")) / 1000f;
			float dur = 0;
			foreach (var inner in cTn.El(Ns.P + "childTnLst")?.Descendants(Ns.P + "cTn") ?? Enumerable.Empty<XElement>())
				dur = Math.Max(dur, Millis(inner.Str("dur")) + Millis(inner.El(Ns.P + "stCondLst")?.Elements(Ns.P + "cond").FirstOrDefault().Str("delay")));
			timing.Duration = dur / 1000f;
			string repeat = cTn.Str("repeatCount");
			timing.RepeatCount = repeat == null || repeat == "indefinite" ? 1 : Math.Max(1, (int)(Millis(repeat) / 1000));
			Timing = timing;
			var target = cTn.Descendants(Ns.P + "spTgt").FirstOrDefault();
			Shape = target == null ? null : slide.ShapeById(target.Int("spid") ?? -1);
			foreach (var b in cTn.El(Ns.P + "childTnLst")?.Elements() ?? Enumerable.Empty<XElement>())
				behaviors.List.Add(new PptBehavior(b));
		}

		private static float Millis(string v) => v != null && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0;

		public Shape Shape { get; }

		public Timing Timing { get; }

		public MsoAnimEffect EffectType { get; }

		public EffectParameters EffectParameters => new PptEffectParameters { Direction = direction };

		public Microsoft.Office.Core.MsoTriState Exit { get; }

		public AnimationBehaviors Behaviors => behaviors;
	}

	/// <summary>The options of an effect: its direction.</summary>
	internal sealed class PptEffectParameters : EffectParameters {
		public MsoAnimDirection Direction { get; set; }
	}

	/// <summary>Trigger, delay and duration in seconds, repeat count.</summary>
	internal sealed class PptTiming : Timing {
		public float Duration { get; set; }
		public MsoAnimTriggerType TriggerType { get; set; }
		public float TriggerDelayTime { get; set; }
		public int RepeatCount { get; set; }
	}

	internal sealed class PptBehaviors : AnimationBehaviors {
		internal readonly List<PptBehavior> List = new List<PptBehavior>();

		public int Count => List.Count;

		public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();

		public AnimationBehavior this[int Index] {
			get {
				if (Index < 1 || Index > List.Count)
					throw new COMException("AnimationBehaviors.Item : Integer out of range.", unchecked((int)0x80048240));
				return List[Index - 1];
			}
		}
	}

	/// <summary>
	/// One behaviour of an effect (p:set, p:anim, p:animEffect, p:animScale...). Only a p:animScale has a
	/// ScaleEffect and only a p:animEffect a FilterEffect; PowerPoint refuses them for the others.
	/// </summary>
	internal sealed class PptBehavior : AnimationBehavior {
		private readonly XElement element;

		internal PptBehavior(XElement element) {
			this.element = element;
		}

		public MotionEffect MotionEffect {
			get {
				if (element.Name != Ns.P + "animMotion")
					throw new COMException("AnimationBehavior.MotionEffect : This behavior is not a motion behavior.", unchecked((int)0x80048240));
				return new PptMotionEffect { Path = element.Str("path") ?? string.Empty };
			}
		}

		public ScaleEffect ScaleEffect {
			get {
				if (element.Name != Ns.P + "animScale")
					throw new COMException("AnimationBehavior.ScaleEffect : This behavior is not a scale behavior.", unchecked((int)0x80048240));
				var by = element.El(Ns.P + "by");
				return new PptScaleEffect { ByX = (by.Int("x") ?? 100000) / 1000f };
			}
		}

		public FilterEffect FilterEffect {
			get {
				if (element.Name != Ns.P + "animEffect")
					throw new COMException("AnimationBehavior.FilterEffect : This behavior is not a filter behavior.", unchecked((int)0x80048240));
				return new PptFilterEffect(element.Str("filter"));
			}
		}
	}

	/// <summary>Motion path of a p:animMotion, as the file gives it.</summary>
	internal sealed class PptMotionEffect : MotionEffect {
		public string Path { get; set; }
	}

	/// <summary>
	/// The filter of a p:animEffect: a wheel's spokes in brackets as the subtype ("wheel(4)" is Spokes4); any
	/// other filter has 0, a value of none of the subtypes read.
	/// </summary>
	internal sealed class PptFilterEffect : FilterEffect {
		internal PptFilterEffect(string filter) {
			if (filter != null && filter.StartsWith("wheel(") && Enum.TryParse("msoAnimFilterEffectSubtypeSpokes" + filter.Substring(6).TrimEnd(')'), out MsoAnimFilterEffectSubtype subtype))
				Subtype = subtype;
		}

		public MsoAnimFilterEffectSubtype Subtype { get; }
	}

	/// <summary>Scale of a p:animScale in percent (p:by x, 1/1000 percent in the file).</summary>
	internal sealed class PptScaleEffect : ScaleEffect {
		public float ByX { get; set; }
	}
}
