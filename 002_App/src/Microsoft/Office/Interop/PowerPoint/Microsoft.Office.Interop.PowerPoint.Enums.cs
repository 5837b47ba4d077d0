namespace Microsoft.Office.Interop.PowerPoint {

	/// <summary>
	/// Slide transition or entry effect (SlideShowTransition.EntryEffect). Complete list up to
	/// PowerPoint 2010: the member names are written into the slide XML and Enum.IsDefined decides
	/// which transitions are supported.
	/// </summary>
	public enum PpEntryEffect {
		ppEffectMixed = -2,
		ppEffectNone = 0,
		ppEffectCut = 257,
		ppEffectCutThroughBlack = 258,
		ppEffectRandom = 513,
		ppEffectBlindsHorizontal = 769,
		ppEffectBlindsVertical = 770,
		ppEffectCheckerboardAcross = 1025,
		ppEffectCheckerboardDown = 1026,
		ppEffectCoverLeft = 1281,
		ppEffectCoverUp = 1282,
		ppEffectCoverRight = 1283,
		ppEffectCoverDown = 1284,
		ppEffectCoverLeftUp = 1285,
		ppEffectCoverRightUp = 1286,
		ppEffectCoverLeftDown = 1287,
		ppEffectCoverRightDown = 1288,
		ppEffectDissolve = 1537,
		ppEffectFade = 1793,
		ppEffectUncoverLeft = 2049,
		ppEffectUncoverUp = 2050,
		ppEffectUncoverRight = 2051,
		ppEffectUncoverDown = 2052,
		ppEffectUncoverLeftUp = 2053,
		ppEffectUncoverRightUp = 2054,
		ppEffectUncoverLeftDown = 2055,
		ppEffectUncoverRightDown = 2056,
		ppEffectRandomBarsHorizontal = 2305,
		ppEffectRandomBarsVertical = 2306,
		ppEffectStripsUpLeft = 2561,
		ppEffectStripsUpRight = 2562,
		ppEffectStripsDownLeft = 2563,
		ppEffectStripsDownRight = 2564,
		ppEffectStripsLeftUp = 2565,
		ppEffectStripsRightUp = 2566,
		ppEffectStripsLeftDown = 2567,
		ppEffectStripsRightDown = 2568,
		ppEffectWipeLeft = 2817,
		ppEffectWipeUp = 2818,
		ppEffectWipeRight = 2819,
		ppEffectWipeDown = 2820,
		ppEffectBoxOut = 3073,
		ppEffectBoxIn = 3074,
		ppEffectFlyFromLeft = 3329,
		ppEffectFlyFromTop = 3330,
		ppEffectFlyFromRight = 3331,
		ppEffectFlyFromBottom = 3332,
		ppEffectFlyFromTopLeft = 3333,
		ppEffectFlyFromTopRight = 3334,
		ppEffectFlyFromBottomLeft = 3335,
		ppEffectFlyFromBottomRight = 3336,
		ppEffectPeekFromLeft = 3337,
		ppEffectPeekFromDown = 3338,
		ppEffectPeekFromRight = 3339,
		ppEffectPeekFromUp = 3340,
		ppEffectCrawlFromLeft = 3341,
		ppEffectCrawlFromUp = 3342,
		ppEffectCrawlFromRight = 3343,
		ppEffectCrawlFromDown = 3344,
		ppEffectZoomIn = 3345,
		ppEffectZoomInSlightly = 3346,
		ppEffectZoomOut = 3347,
		ppEffectZoomOutSlightly = 3348,
		ppEffectZoomCenter = 3349,
		ppEffectZoomBottom = 3350,
		ppEffectStretchAcross = 3351,
		ppEffectStretchLeft = 3352,
		ppEffectStretchUp = 3353,
		ppEffectStretchRight = 3354,
		ppEffectStretchDown = 3355,
		ppEffectSwivel = 3356,
		ppEffectSpiral = 3357,
		ppEffectSplitHorizontalOut = 3585,
		ppEffectSplitHorizontalIn = 3586,
		ppEffectSplitVerticalOut = 3587,
		ppEffectSplitVerticalIn = 3588,
		ppEffectFlashOnceFast = 3841,
		ppEffectFlashOnceMedium = 3842,
		ppEffectFlashOnceSlow = 3843,
		ppEffectAppear = 3844,
		ppEffectCircleOut = 3845,
		ppEffectDiamondOut = 3846,
		ppEffectCombHorizontal = 3847,
		ppEffectCombVertical = 3848,
		ppEffectFadeSmoothly = 3849,
		ppEffectNewsflash = 3850,
		ppEffectPlusOut = 3851,
		ppEffectPushDown = 3852,
		ppEffectPushLeft = 3853,
		ppEffectPushRight = 3854,
		ppEffectPushUp = 3855,
		ppEffectWedge = 3856,
		ppEffectWheel1Spoke = 3857,
		ppEffectWheel2Spokes = 3858,
		ppEffectWheel3Spokes = 3859,
		ppEffectWheel4Spokes = 3860,
		ppEffectWheel8Spokes = 3861,
		ppEffectWheelReverse1Spoke = 3862,
		ppEffectVortexLeft = 3863,
		ppEffectVortexUp = 3864,
		ppEffectVortexRight = 3865,
		ppEffectVortexDown = 3866,
		ppEffectRippleCenter = 3867,
		ppEffectRippleRightUp = 3868,
		ppEffectRippleLeftUp = 3869,
		ppEffectRippleLeftDown = 3870,
		ppEffectRippleRightDown = 3871,
		ppEffectGlitterDiamondLeft = 3872,
		ppEffectGlitterDiamondUp = 3873,
		ppEffectGlitterDiamondRight = 3874,
		ppEffectGlitterDiamondDown = 3875,
		ppEffectGlitterHexagonLeft = 3876,
		ppEffectGlitterHexagonUp = 3877,
		ppEffectGlitterHexagonRight = 3878,
		ppEffectGlitterHexagonDown = 3879,
		ppEffectGalleryLeft = 3880,
		ppEffectGalleryRight = 3881,
		ppEffectConveyorLeft = 3882,
		ppEffectConveyorRight = 3883,
		ppEffectDoorsVertical = 3884,
		ppEffectDoorsHorizontal = 3885,
		ppEffectWindowVertical = 3886,
		ppEffectWindowHorizontal = 3887,
		ppEffectWarpIn = 3888,
		ppEffectWarpOut = 3889,
		ppEffectFlyThroughIn = 3890,
		ppEffectFlyThroughOut = 3891,
		ppEffectFlyThroughInBounce = 3892,
		ppEffectFlyThroughOutBounce = 3893,
		ppEffectRevealSmoothLeft = 3894,
		ppEffectRevealSmoothRight = 3895,
		ppEffectRevealBlackLeft = 3896,
		ppEffectRevealBlackRight = 3897,
		ppEffectHoneycomb = 3898,
		ppEffectFerrisWheelLeft = 3899,
		ppEffectFerrisWheelRight = 3900,
		ppEffectSwitchLeft = 3901,
		ppEffectSwitchUp = 3902,
		ppEffectSwitchRight = 3903,
		ppEffectSwitchDown = 3904,
		ppEffectFlipLeft = 3905,
		ppEffectFlipUp = 3906,
		ppEffectFlipRight = 3907,
		ppEffectFlipDown = 3908,
		ppEffectFlashbulb = 3909,
		ppEffectShredStripsIn = 3910,
		ppEffectShredStripsOut = 3911,
		ppEffectShredRectangleIn = 3912,
		ppEffectShredRectangleOut = 3913,
		ppEffectCubeLeft = 3914,
		ppEffectCubeUp = 3915,
		ppEffectCubeRight = 3916,
		ppEffectCubeDown = 3917,
		ppEffectRotateLeft = 3918,
		ppEffectRotateUp = 3919,
		ppEffectRotateRight = 3920,
		ppEffectRotateDown = 3921,
		ppEffectBoxLeft = 3922,
		ppEffectBoxUp = 3923,
		ppEffectBoxRight = 3924,
		ppEffectBoxDown = 3925,
		ppEffectOrbitLeft = 3926,
		ppEffectOrbitUp = 3927,
		ppEffectOrbitRight = 3928,
		ppEffectOrbitDown = 3929,
		ppEffectPanLeft = 3930,
		ppEffectPanUp = 3931,
		ppEffectPanRight = 3932,
		ppEffectPanDown = 3933
	}

	/// <summary>
	/// Speed of a slide transition.
	/// </summary>
	public enum PpTransitionSpeed {
		ppTransitionSpeedMixed = -2,
		ppTransitionSpeedSlow = 1,
		ppTransitionSpeedMedium = 2,
		ppTransitionSpeedFast = 3
	}

	/// <summary>
	/// How a slide show moves from slide to slide.
	/// </summary>
	public enum PpSlideShowAdvanceMode {
		ppSlideShowMixed = -2,
		ppSlideShowManualAdvance = 1,
		ppSlideShowUseSlideTimings = 2,
		ppSlideShowRehearseNewTimings = 3
	}

	/// <summary>
	/// Format of a sound object (SoundFormat.Type, SoundFormat.Export).
	/// </summary>
	public enum PpSoundFormatType {
		ppSoundFormatMixed = -2,
		ppSoundFormatNone = 0,
		ppSoundFormatWAV = 1,
		ppSoundFormatMIDI = 2,
		ppSoundFormatCDAudio = 3
	}

	/// <summary>
	/// Layout of a slide, as given to Slides.Add.
	/// </summary>
	public enum PpSlideLayout {
		ppLayoutMixed = -2,
		ppLayoutTitle = 1,
		ppLayoutText = 2,
		ppLayoutTwoColumnText = 3,
		ppLayoutTable = 4,
		ppLayoutTextAndChart = 5,
		ppLayoutChartAndText = 6,
		ppLayoutOrgchart = 7,
		ppLayoutChart = 8,
		ppLayoutTextAndClipart = 9,
		ppLayoutClipartAndText = 10,
		ppLayoutTitleOnly = 11,
		ppLayoutBlank = 12,
		ppLayoutTextAndObject = 13,
		ppLayoutObjectAndText = 14,
		ppLayoutLargeObject = 15,
		ppLayoutObject = 16,
		ppLayoutTextAndMediaClip = 17,
		ppLayoutMediaClipAndText = 18,
		ppLayoutObjectOverText = 19,
		ppLayoutTextOverObject = 20,
		ppLayoutTextAndTwoObjects = 21,
		ppLayoutTwoObjectsAndText = 22,
		ppLayoutTwoObjectsOverText = 23,
		ppLayoutFourObjects = 24,
		ppLayoutVerticalText = 25,
		ppLayoutClipArtAndVerticalText = 26,
		ppLayoutVerticalTitleAndText = 27,
		ppLayoutVerticalTitleAndTextOverChart = 28,
		ppLayoutTwoObjects = 29,
		ppLayoutObjectAndTwoObjects = 30,
		ppLayoutTwoObjectsAndObject = 31,
		ppLayoutCustom = 32,
		ppLayoutSectionHeader = 33,
		ppLayoutComparison = 34,
		ppLayoutContentWithCaption = 35,
		ppLayoutPictureWithCaption = 36
	}

	/// <summary>
	/// Format of a date or time inserted into text (TextRange.InsertDateTime).
	/// </summary>
	public enum PpDateTimeFormat {
		ppDateTimeFormatMixed = -2,
		ppDateTimeMdyy = 1,
		ppDateTimeddddMMMMddyyyy = 2,
		ppDateTimedMMMMyyyy = 3,
		ppDateTimeMMMMdyyyy = 4,
		ppDateTimedMMMyy = 5,
		ppDateTimeMMMMyy = 6,
		ppDateTimeMMyy = 7,
		ppDateTimeMMddyyHmm = 8,
		ppDateTimeMMddyyhmmAMPM = 9,
		ppDateTimeHmm = 10,
		ppDateTimeHmmss = 11,
		ppDateTimehmmAMPM = 12,
		ppDateTimehmmssAMPM = 13,
		ppDateTimeFigureOut = 14
	}

	/// <summary>
	/// Kind of media a media shape holds (Shape.MediaType).
	/// </summary>
	public enum PpMediaType {
		ppMediaTypeMixed = -2,
		ppMediaTypeOther = 1,
		ppMediaTypeSound = 2,
		ppMediaTypeMovie = 3
	}

	/// <summary>
	/// Kind of bullet of a paragraph (BulletFormat.Type).
	/// </summary>
	public enum PpBulletType {
		ppBulletMixed = -2,
		ppBulletNone = 0,
		ppBulletUnnumbered = 1,
		ppBulletNumbered = 2,
		ppBulletPicture = 3
	}

	/// <summary>
	/// Numbering style of a numbered bullet (BulletFormat.Style).
	/// </summary>
	public enum PpNumberedBulletStyle {
		ppBulletStyleMixed = -2,
		ppBulletAlphaLCPeriod = 0,
		ppBulletAlphaUCPeriod = 1,
		ppBulletArabicParenRight = 2,
		ppBulletArabicPeriod = 3,
		ppBulletRomanLCParenBoth = 4,
		ppBulletRomanLCParenRight = 5,
		ppBulletRomanLCPeriod = 6,
		ppBulletRomanUCPeriod = 7,
		ppBulletAlphaLCParenBoth = 8,
		ppBulletAlphaLCParenRight = 9,
		ppBulletAlphaUCParenBoth = 10,
		ppBulletAlphaUCParenRight = 11,
		ppBulletArabicParenBoth = 12,
		ppBulletArabicPlain = 13,
		ppBulletRomanUCParenBoth = 14,
		ppBulletRomanUCParenRight = 15,
		ppBulletSimpChinPlain = 16,
		ppBulletSimpChinPeriod = 17,
		ppBulletCircleNumDBPlain = 18,
		ppBulletCircleNumWDWhitePlain = 19,
		ppBulletCircleNumWDBlackPlain = 20,
		ppBulletTradChinPlain = 21,
		ppBulletTradChinPeriod = 22,
		ppBulletArabicAlphaDash = 23,
		ppBulletArabicAbjadDash = 24,
		ppBulletHebrewAlphaDash = 25,
		ppBulletKanjiKoreanPlain = 26,
		ppBulletKanjiKoreanPeriod = 27,
		ppBulletArabicDBPlain = 28,
		ppBulletArabicDBPeriod = 29,
		ppBulletThaiAlphaPeriod = 30,
		ppBulletThaiAlphaParenRight = 31,
		ppBulletThaiAlphaParenBoth = 32,
		ppBulletThaiNumPeriod = 33,
		ppBulletThaiNumParenRight = 34,
		ppBulletThaiNumParenBoth = 35,
		ppBulletHindiAlphaPeriod = 36,
		ppBulletHindiNumPeriod = 37,
		ppBulletKanjiSimpChinDBPeriod = 38,
		ppBulletHindiNumParenRight = 39,
		ppBulletHindiAlpha1Period = 40
	}

	/// <summary>
	/// Mouse action that triggers an action setting (index into ActionSettings).
	/// </summary>
	public enum PpMouseActivation {
		ppMouseClick = 1,
		ppMouseOver = 2
	}

	/// <summary>
	/// What an action setting does when triggered.
	/// </summary>
	public enum PpActionType {
		ppActionMixed = -2,
		ppActionNone = 0,
		ppActionNextSlide = 1,
		ppActionPreviousSlide = 2,
		ppActionFirstSlide = 3,
		ppActionLastSlide = 4,
		ppActionLastSlideViewed = 5,
		ppActionEndShow = 6,
		ppActionHyperlink = 7,
		ppActionRunMacro = 8,
		ppActionRunProgram = 9,
		ppActionNamedSlideShow = 10,
		ppActionOLEVerb = 11,
		ppActionPlay = 12
	}

	/// <summary>
	/// Entry of a colour scheme (index into ColorScheme).
	/// </summary>
	public enum PpColorSchemeIndex {
		ppSchemeColorMixed = -2,
		ppNotSchemeColor = 0,
		ppBackground = 1,
		ppForeground = 2,
		ppShadow = 3,
		ppTitle = 4,
		ppFill = 5,
		ppAccent1 = 6,
		ppAccent2 = 7,
		ppAccent3 = 8
	}

	/// <summary>
	/// Graphic format of Shape.Export.
	/// </summary>
	public enum PpShapeFormat {
		ppShapeFormatGIF = 0,
		ppShapeFormatJPG = 1,
		ppShapeFormatPNG = 2,
		ppShapeFormatBMP = 3,
		ppShapeFormatWMF = 4,
		ppShapeFormatEMF = 5
	}

	/// <summary>
	/// How Shape.Export sizes the picture.
	/// </summary>
	public enum PpExportMode {
		ppRelativeToSlide = 1,
		ppClipRelativeToSlide = 2,
		ppScaleToFit = 3,
		ppScaleXY = 4
	}
}
