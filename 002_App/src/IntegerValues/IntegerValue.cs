using	Spev20VWmFn0wE4PAGZ;
using	arisMvrAjO6BaP4wTdI;
using System.IO;

namespace IntegerValues
{
	internal class IntegerValue : FillStyle
	{
		internal int Value;

		internal IntegerValue( int l )
			: base( iLvd3urts6yFgHpsivY.EffectNeg3 )
		{
			Value = l;
		}

		public override string ToString()
		{
			return string.Format( "> {0}", Value );
		}

		internal override int ByteCount
		{
			get{ return 0; }
		}

		internal override void Compile( System.IO.BinaryWriter memory)
		{
		}
	}

}
