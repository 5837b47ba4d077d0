namespace arisMvrAjO6BaP4wTdI
{
	/// <summary>
	/// Members are not listed in numeric order. Each member without an explicit value takes the
	/// previous member's value plus one.
	/// </summary>
	internal enum EffectKind
	{
		Effect4 = 4,
		/// <summary>
		/// Effect5 through Effect9 take the values 5 to 9 from Effect4.
		/// </summary>
		Effect5,
		Effect6,
		Effect7,
		Effect8,
		Effect9,
		Effect23 = 23,
		/// <summary>
		/// Effect11 through Effect18 take the values 11 to 18 from here.
		/// </summary>
		Effect10 = 10,
		Effect11,
		Effect12,
		Effect13,
		Effect14,
		Effect15,
		Effect16,
		Effect17,
		Effect18,
		Effect33 = 33,
		Effect19 = 19,
		Effect21 = 21,
		Effect20 = 20,
		Effect41 = 41,
		Effect53 = 53,
		Effect49 = 49,
		Effect51 = 51,
		Effect50 = 50,
		Effect24 = 24,
		Effect55 = 55,
		Effect54 = 54,
		Effect158 = 158,
		Effect28 = 28,
		/// <summary>
		/// Effect29 takes the value 29 because it follows Effect28.
		/// </summary>
		Effect29,
		Effect34 = 34,
		Effect37 = 37,
		Effect35 = 35,
		Effect32 = 32,
		Effect39 = 39,
		Effect36 = 36,
		Effect40 = 40,
		Effect52 = 52,
		Effect48 = 48,
		Effect38 = 38,
		Effect61 = 61,
		Effect82 = 82,
		Effect60 = 60,
		Effect65 = 65,
		Effect58 = 58,
		Effect59 = 59,
		Effect70 = 70,
		Effect73 = 73,
		Effect78 = 78,
		Effect66 = 66,
		/// <summary>
		/// Effect67 takes the value 67, so moving it would change its number.
		/// </summary>
		Effect67,
		Effect83 = 83,
		Effect64 = 64,
		Effect79 = 79,
		Effect69 = 69,
		Effect74 = 74,
		Effect75 = 75,
		Effect68 = 68,
		Effect71 = 71,
		Effect72 = 72,
		Effect63 = 63,
		Effect96 = 96,
		Effect99 = 99,
		Effect97 = 97,
		Effect100 = 100,
		Effect101 = 101,
		Effect98 = 98,
		Effect81 = 81,
		Effect80 = 80,
		Effect76 = 76,
		Effect62 = 62,
		Effect77 = 77,
		Effect84 = 84,
		/// <summary>
		/// Effect85 takes 85, and Effect103 to Effect105 below count up from 102.
		/// </summary>
		Effect85,
		Effect102 = 102,
		Effect103,
		Effect104,
		Effect105,
		Effect43 = 43,
		/// <summary>
		/// Effect44 takes the value 44.
		/// </summary>
		Effect44,
		Effect42 = 42,
		Effect0 = 0,
		Effect139 = 139,
		Effect129 = 129,
		Effect159 = 159,
		Effect140 = 140,
		Effect131 = 131,
		Effect154 = 154,
		Effect135 = 135,
		Effect136 = 136,
		Effect157 = 157,
		Effect153 = 153,
		Effect155 = 155,
		Effect142 = 142,
		Effect150 = 150,
		Effect143 = 143,
		Effect148 = 148,
		Effect138 = 138,
		Effect141 = 141,
		/// <summary>
		/// Negative values run from -1 to -9 and stay separate from the positive effect numbers.
		/// </summary>
		EffectNeg1 = -1,
		EffectNeg2 = -2,
		EffectNeg3 = -3,
		EffectNeg4 = -4,
		EffectNeg5 = -5,
		EffectNeg6 = -6,
		EffectNeg7 = -7,
		EffectNeg8 = -8,
		EffectNeg9 = -9
	}
}
