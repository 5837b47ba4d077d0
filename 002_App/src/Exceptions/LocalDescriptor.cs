/*
 * Describes a try block with optional catch and finally parts, held as three 16-bit offsets plus
 * either a catch register number or a catch variable name. The constructor stores the flags, then
 * routes sizes through setters that reset hasCatch and hasFinally from whether their offset is
 * nonzero. Compile writes the base data, a flag byte, the three offsets, and then the register or
 * the name.
 */
namespace Exceptions
{
	internal class LocalDescriptor : Bytecode.Instruction
	{
		/// <summary>
		/// When true, Compile writes catchRegister as one byte and sets flag bit 4; when false,
		/// catchName is written as a string.
		/// </summary>
		private bool catchInRegister;

		private bool hasFinally;

		private bool hasCatch;

		private ushort tryOffset;

		private ushort catchOffset;

		private ushort finallyOffset;

		private string catchName;

		private byte catchRegister;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal int TryOffset()
		{
			return System.Convert.ToInt32(this.tryOffset);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetTryOffset(int value)
		{
			// Convert.ToUInt16 throws OverflowException below 0 or above 65535, so every offset
			// must fit in 16 bits.
			this.tryOffset = System.Convert.ToUInt16(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal int CatchOffset()
		{
			return System.Convert.ToInt32(this.catchOffset);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetCatchOffset(int value)
		{
			this.catchOffset = System.Convert.ToUInt16(value);
			// hasCatch follows the offset, not the constructor flag: withCatch true with catchSize
			// 0 ends with hasCatch false.
			this.hasCatch = (this.catchOffset > 0);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal int FinallyOffset()
		{
			return System.Convert.ToInt32(this.finallyOffset);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetFinallyOffset(int value)
		{
			this.finallyOffset = System.Convert.ToUInt16(value);
			this.hasFinally = (this.finallyOffset > 0);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal LocalDescriptor(bool inRegister, bool withFinally, bool withCatch, ushort trySize, ushort catchSize, ushort finallySize, string name, byte register) : base(arisMvrAjO6BaP4wTdI.EffectKind.Try)
		{
			this.hasFinally = withFinally;
			this.hasCatch = withCatch;
			this.catchInRegister = inRegister;
			this.SetTryOffset(trySize);
			// The flags must be assigned first because they choose between 0 and the size; the
			// setters then overwrite both flags from the result.
			this.SetCatchOffset((!this.hasCatch) ? 0 : catchSize);
			this.SetFinallyOffset((!this.hasFinally) ? 0 : finallySize);
			this.catchName = name;
			this.catchRegister = register;
		}

		/// <summary>
		/// Compile writes a flag byte and three 2-byte offsets after base.Compile, so any change to
		/// that layout must also change the fixed 10.
		/// </summary>
		internal override int ByteCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The register form adds one byte. The name form adds the UTF-8 name length plus a
				// terminator, e.g. name "e" gives 12.
				return 10 + (this.catchInRegister ? 1 : StringReader.GetSize(this.catchName));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Example: try 20, catch name "e" at 8 and no finally gives "TryBlock: try[20]
			// catch('e') [8] ", with a trailing space left by the empty finally part.
			string text = this.hasCatch ? string.Format("catch({0}) [{1}]", this.catchInRegister ? ("r:" + this.catchRegister.ToString()) : ("'" + this.catchName + "'"), this.catchOffset) : "";
			string text2 = this.hasFinally ? string.Format("finally [{0}]", this.finallyOffset) : "";
			return string.Format("TryBlock: try[{0}] {1} {2}", this.tryOffset, text, text2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void Compile(System.IO.BinaryWriter writer)
		{
			base.Compile(writer);
			// Flag bits are 4 for the register form, 2 for finally and 1 for catch; a register
			// catch without finally gives 5.
			byte value = 0;

			if (this.catchInRegister)
			{
				value += 4;
			}

			if (this.hasFinally)
			{
				value += 2;
			}

			if (this.hasCatch)
			{
				value += 1;
			}

			writer.Write(value);
			writer.Write(this.tryOffset);
			writer.Write(this.catchOffset);
			writer.Write(this.finallyOffset);

			if (this.catchInRegister)
			{
				writer.Write(this.catchRegister);
			}
			else
			{
				StringReader.WriteString(writer, this.catchName);
			}
		}
	}
}
