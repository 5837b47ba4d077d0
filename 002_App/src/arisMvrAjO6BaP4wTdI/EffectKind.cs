namespace arisMvrAjO6BaP4wTdI
{
	/// <summary>
	/// Kind of a script (AVM1) instruction: the non-negative values are the SWF action codes;
	/// the negative ones mark entries of an instruction list that write no action of their own.
	/// Members are not listed in numeric order. Each member without an explicit value takes the
	/// previous member's value plus one.
	/// </summary>
	internal enum EffectKind
	{
		NextFrame = 4,
		/// <summary>
		/// PreviousFrame through StopSounds take the values 5 to 9 from NextFrame.
		/// </summary>
		PreviousFrame,
		Play,
		Stop,
		ToggleQuality,
		StopSounds,
		Pop = 23,
		/// <summary>
		/// Subtract through Not take the values 11 to 18 from here.
		/// </summary>
		Add = 10,
		Subtract,
		Multiply,
		Divide,
		Equal,
		Less,
		And,
		Or,
		Not,
		StringAdd = 33,
		StringEquals = 19,
		StringExtract = 21,
		StringLength = 20,
		StringLess = 41,
		MBStringExtract = 53,
		MBStringLength = 49,
		AsciiToChar = 51,
		CharToAscii = 50,
		ToInteger = 24,
		MBAsciiToChar = 55,
		MBCharToAscii = 54,
		Call = 158,
		GetVariable = 28,
		/// <summary>
		/// SetVariable takes the value 29 because it follows GetVariable.
		/// </summary>
		SetVariable,
		GetProperty = 34,
		RemoveSprite = 37,
		SetProperty = 35,
		SetTarget2 = 32,
		StartDrag = 39,
		CloneSprite = 36,
		EndDrag = 40,
		GetTime = 52,
		RandomNumber = 48,
		Trace = 38,
		CallFunction = 61,
		CallMethod = 82,
		DefineLocal = 60,
		DefineLocal2 = 65,
		Delete = 58,
		Delete2 = 59,
		Enumerate = 70,
		Equals2 = 73,
		GetMember = 78,
		InitArray = 66,
		/// <summary>
		/// InitObject takes the value 67, so moving it would change its number.
		/// </summary>
		InitObject,
		NewMethod = 83,
		NewObject = 64,
		SetMember = 79,
		TargetPath = 69,
		ToNumber = 74,
		ConvertToString = 75,
		TypeOf = 68,
		Add2 = 71,
		Less2 = 72,
		Modulo = 63,
		BitAnd = 96,
		BitLShift = 99,
		BitOr = 97,
		BitRShift = 100,
		BitURShift = 101,
		BitXor = 98,
		Decrement = 81,
		Increment = 80,
		PushDuplicate = 76,
		Return = 62,
		StackSwap = 77,
		InstanceOf = 84,
		/// <summary>
		/// Enumerate2 takes 85, and Greater to Extends below count up from 102.
		/// </summary>
		Enumerate2,
		StrictEquals = 102,
		Greater,
		StringGreater,
		Extends,
		CastOp = 43,
		/// <summary>
		/// ImplementsOp takes the value 44.
		/// </summary>
		ImplementsOp,
		Throw = 42,
		End = 0,
		SetTarget = 139,
		GotoFrame = 129,
		GotoFrame2 = 159,
		GoToLabel = 140,
		GetUrl = 131,
		GetUrl2 = 154,
		StoreRegister = 135,
		ConstantPool = 136,
		If = 157,
		Jump = 153,
		DefineFunction = 155,
		DefineFunction2 = 142,
		Push = 150,
		Try = 143,
		With = 148,
		WaitForFrame = 138,
		WaitForFrame2 = 141,
		/// <summary>
		/// Negative values run from -1 to -9 and stay separate from the action codes. Unknown, the
		/// kind of an undecoded action kept as raw bytes, is the one that still counts as an action.
		/// </summary>
		Instruction_List = -1,
		Unknown = -2,
		Label = -3,
		TryBegin = -4,
		TrycatchFinally = -5,
		BlockEnd = -6,
		EndWith = -7,
		EndWaitForFrame = -8,
		EffectNeg9 = -9
	}
}
