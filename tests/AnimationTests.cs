using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using hVF43nNKKIEr4WYj7ur;
using j6ijDNjxnyarhpxCYDG;
using JSgOr1t5ergTLo1b61R;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using NorvoLix.Converters;
using PowerPointAnimation;
using Presentation.Animation;
using tlrW5Q4c851LwqUm8D0;
using Tree.Core;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>Shape animations: the frames the timeline builder makes from a slide's click groups of effects.</summary>
	public class AnimationTests
	{
		/// <summary>Slide 1 of the fixture: a fade (or the given) entrance on the rectangle, then on the next click an Ease In (fly-in) on the text box.</summary>
		static Slide OpenSlide(string effect = PptxFixture.Fade)
		{
			Environment.SetEnvironmentVariable("windir", TestPaths.Windir);
			string file = PptxFixture.Write(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pptx"), PptxFixture.Wipe, effect);
			var app = (Application)Microsoft.VisualBasic.Interaction.CreateObject("PowerPoint.Application");
			return app.Presentations.Open(file, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse).Slides[1];
		}

		/// <summary>
		/// Builds the slide's animation as the slide renderer does: its effects as the renderer reads them, a layer from each
		/// click, one builder per layer after the slide's frame (frame 1), each starting where the one before ended. <paramref name="type"/> may replace an effect's type, and the slide
		/// renderer may be given another slide (<paramref name="rendered"/>) to read.
		/// </summary>
		static List<AnimationTimelineBuilder> Build(Slide slide, bool automated, Func<MsoAnimEffect, MsoAnimEffect> type = null, Slide rendered = null)
		{
			Rectangle stage = new Rectangle(0, 0, 720, 540);
			FenviTecConverter converter = new FenviTecConverter(Path.GetTempPath()) { IsAnimationAutomated = automated };
			typeof(FenviTecConverter).GetField("tempFiles", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(converter, new NorvoLix.Utils.TemporaryFiles());
			TransitionContext movie = new TransitionContext(stage, true, automated, false);
			ConversionContext conversion = new ConversionContext(converter, movie, rendered ?? slide, stage, true, false, 1, 25);
			ChainNode slideFrame = new ChainNode(movie, false, 1);
			List<List<ShapeAnimation>> layers = new List<List<ShapeAnimation>>();
			object effects = typeof(ConversionContext).GetMethod("ReadEffects", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(new ConversionContext(converter, movie, slide, stage, true, false, 1, 25), new object[] { new Dictionary<Shape, PowerPointShapeIds.ShapeIdAssigner>() });
			foreach (ShapeAnimation animation in (List<ShapeAnimation>)effects)
			{
				animation.SetEffect(type == null ? animation.GetEffect() : type(animation.GetEffect()));
				animation.SetTarget(new PowerPointShapeIds.ShapeIdAssigner(movie.yk(), animation.GetTargetShape(), true));
				if (layers.Count == 0 || animation.GetTriggerType() == MsoAnimTriggerType.msoAnimTriggerOnPageClick)
					layers.Add(new List<ShapeAnimation>());
				layers[layers.Count - 1].Add(animation);
			}
			List<AnimationTimelineBuilder> builders = new List<AnimationTimelineBuilder>();
			int before = 0;
			foreach (List<ShapeAnimation> layer in layers)
			{
				AnimationTimelineBuilder builder = new AnimationTimelineBuilder(layer, movie, slideFrame, conversion, before, converter.AudioProperties);
				before += builder.GetFrames().Count;
				builders.Add(builder);
			}
			return builders;
		}

		/// <summary>The placements the effects made on a frame.</summary>
		static List<ShapeFrame> Placed(ChainNode frame)
		{
			return frame.GetChildren().Cast<nJ5Gr8rZLJ3FosRtCxR.ConvertedElement>().OfType<ShapeFrame>().ToList();
		}

		static int Alpha(ShapeFrame frame)
		{
			StringBuilder xml = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment }))
				frame.Crqrf4gD5R().Serialize(writer);
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml.ToString());
			return int.Parse(document.DocumentElement.GetAttribute("AlphaMultiplier"));
		}

		static byte[] Data(qhCZq8dRV7AYovMq0a.DefineFontTag tag)
		{
			tag.UpdateData(8);
			return tag.GetData();
		}

		[Fact]
		public void FadeChangesTheColourTransformAndFlyInThePositionOverTheEffectsFrames()
		{
			List<AnimationTimelineBuilder> builders = Build(OpenSlide(), false);
			Assert.Equal(2, builders.Count);
			Assert.IsType<FadeEffects2.FadeEffect>(builders[0].Animations.Single());
			Assert.IsType<EntranceEffects.FlyInEffect>(builders[1].Animations.Single());

			// Fade: 0.5 s at 25 frames a second (12 frames) after its 0.25 s delay (6 frames); the
			// shape's alpha rises over its frames to full.
			List<ChainNode> fade = builders[0].GetFrames();
			Assert.Equal(18, fade.Count);
			List<int> alphas = fade.Skip(6).Select(f => Alpha(Placed(f).Single())).ToList();
			Assert.Equal(12, alphas.Count);
			Assert.True(alphas.Zip(alphas.Skip(1), (a, b) => a < b).All(rising => rising));
			Assert.Equal(255, alphas.Last());
			Assert.All(fade.Take(6), f => Assert.Empty(Placed(f)));

			// Fly-in: the next frames, the text box moving right onto its place (the last
			// frame's translation is 0), each under a mask that widens.
			List<ChainNode> fly = builders[1].GetFrames();
			Assert.Equal(12, fly.Count);
			Assert.Equal(fade.Last().GetDepth() + 1, fly.First().GetDepth());
			List<int> xs = fly.Select(f => Placed(f).Single(p => p.jcOSNvp1e() == 0).RRAznZ0eK().TransformPoint(0, 0)[0]).ToList();
			Assert.True(xs.Zip(xs.Skip(1), (a, b) => a < b).All(moving => moving));
			Assert.True(xs.First() < 0);
			Assert.InRange(xs.Last(), -20, 0);
			Assert.All(fly, f => Assert.Single(Placed(f), p => p.jcOSNvp1e() != 0));
		}

		[Fact]
		public void FlyInFromTheLeftMovesTheShapeRightOntoItsPlace()
		{
			List<ChainNode> fly = Build(OpenSlide("presetID=\"2\" presetClass=\"entr\" presetSubtype=\"8\""), false)[0].GetFrames().Skip(6).ToList();
			List<int[]> offsets = fly.Select(f => Placed(f).Single().RRAznZ0eK().TransformPoint(0, 0)).ToList();
			Assert.All(offsets, o => Assert.Equal(0, o[1]));
			Assert.True(offsets.Zip(offsets.Skip(1), (a, b) => a[0] < b[0]).All(moving => moving));
			Assert.True(offsets.First()[0] < 0);
			Assert.Equal(0, offsets.Last()[0]);
		}

		[Fact]
		public void MotionPathNumbersReadAlikeWhereTheDecimalMarkIsAComma()
		{
			System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
			System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				List<double> points = PathParsing.PathParser.ParsePath("M 0 0 L 0.5 0.25 E");
				Assert.InRange(points.Max(), 0.4, 0.5);
			}
			finally
			{
				System.Globalization.CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void EffectTheBuilderDoesNotSupportHoldsForTwoFrames()
		{
			List<AnimationTimelineBuilder> builders = Build(OpenSlide(), false, type => type == MsoAnimEffect.msoAnimEffectFade ? MsoAnimEffect.msoAnimEffectChangeFillColor : type);
			Assert.False(AnimationTimelineBuilder.IsSupportedEffect(MsoAnimEffect.msoAnimEffectChangeFillColor));
			Assert.IsType<HoldTransitions2.HoldEffect>(builders[0].Animations.Single());
			// Two frames after the delay's six, whatever the effect's speed.
			Assert.Equal(8, builders[0].GetFrames().Count);
		}

		[Fact]
		public void GrowShrinkEndsAtTheSizeOfItsOwnEffect()
		{
			Slide slide = OpenSlide();
			Shape rectangle = slide.TimeLine.MainSequence[1].Shape;
			Func<Shape, float, Effect> growShrink = (shape, size) => Fake.Of<Effect>("Shape", shape, "EffectType", MsoAnimEffect.msoAnimEffectGrowShrink,
				"Behaviors", Fake.Of<AnimationBehaviors>("Item", (Func<object[], object>)(a => Fake.Of<AnimationBehavior>("ScaleEffect", Fake.Of<ScaleEffect>("ByX", size)))));
			// The slide's first effect grows another shape to 300%; the rectangle's own grows it to 150%.
			Effect[] effects = { growShrink(slide.TimeLine.MainSequence[2].Shape, 300f), growShrink(rectangle, 150f) };
			Slide rendered = Fake.Of<Slide>("TimeLine", Fake.Of<TimeLine>("MainSequence", Fake.Of<Sequence>("Count", effects.Length, "Item", (Func<object[], object>)(a => effects[(int)a[0] - 1]))));
			ChainNode last = Build(slide, false, type => type == MsoAnimEffect.msoAnimEffectFade ? MsoAnimEffect.msoAnimEffectGrowShrink : type, rendered)[0].GetFrames().Last();
			LqnXFR2oGF9O3AiCosh.TransformMatrix matrix = Placed(last).Single().RRAznZ0eK();
			Assert.Equal(1500, matrix.TransformPoint(1000, 0)[0] - matrix.TransformPoint(0, 0)[0]);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ByClickTheLastFrameOfEachClickGroupStops(bool automated)
		{
			byte[] stop = Data(new ActionScript.Compiler.EventEncoder().BuildNavigationScript(ElementKind.Stop));
			foreach (AnimationTimelineBuilder builder in Build(OpenSlide(), automated))
			{
				List<ChainNode> frames = builder.GetFrames();
				ChainNode end = frames.Last();
				Assert.True(end.IsMarked());
				bool stops = end.GetLeadingItems().Cast<qhCZq8dRV7AYovMq0a.DefineFontTag>().Any(t => Data(t).SequenceEqual(stop));
				Assert.Equal(!automated, stops);
				// A click goes on to the frame after the group.
				if (!automated)
				{
					Assert.Equal(ElementKind.Action, end.GetNextNode().qbPrl7uof);
					Assert.Equal(end.GetDepth() + 1, end.GetNextNode().jBHfIelH4);
				}
				Assert.DoesNotContain(frames.Take(frames.Count - 1), f => f.GetLeadingItems().Cast<qhCZq8dRV7AYovMq0a.DefineFontTag>().Any(t => Data(t).SequenceEqual(stop)));
			}
		}
	}
}
