namespace lp4SNVxX9bHNZ6vBwLH
{
	/// <summary>
	/// Shape tag a record belongs to: colours are RGB in DefineShape and DefineShape2 and RGBA
	/// in DefineShape3; style counts above 254 need DefineShape2 or later.
	/// </summary>
	internal enum SerializationContext
	{
		Shape1 = 1,
		Shape2 = 2,
		Shape3 = 3
	}
}
