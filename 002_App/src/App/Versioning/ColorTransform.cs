namespace App.Versioning
{
	/// <summary>
	/// Holds four byte components.
	/// </summary>
	internal class ColorTransform
	{
		byte major;
		byte minor;
		byte build;
		byte revision;

		/// <summary>
		/// Create a new object with the given values
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ColorTransform(byte major, byte minor, byte build, byte revision)
		{
			// The constructor goes through the setters, so any check added to them also covers
			// construction.
			Major(major);
			Minor(minor);
			Build(build);
			Revision(revision);
		}

		/// <summary>
		/// The major component.
		/// </summary>
		/// <returns>0-255</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal byte Major()
		{ 
			// Each component is a byte, so the type itself holds it to 0–255 and no range check is
			// made.
			return major; 
		}
		/// <summary>
		/// The major component.
		/// </summary>
		/// <param name="value">0-255</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void Major(byte value) 
		{ 
			major=value; 
		}
	
		/// <summary>
		/// The minor component.
		/// </summary>
		/// <returns>0-255</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal byte Minor() 
		{ 
			return minor; 
		}

		/// <summary>
		/// The minor component.
		/// </summary>
		/// <param name="value">0-255</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void Minor(byte value)
		{
			minor=value;
		}

		/// <summary>
		/// The build component.
		/// </summary>
		/// <returns>0-255</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal byte Build() 
		{ 
			return build; 
		}

		/// <summary>
		/// The build component.
		/// </summary>
		/// <param name="value">0-255</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void Build(byte value) 
		{
			build=value;
		}
	
		/// <summary>
		/// The revision component.
		/// </summary>
		/// <returns>0-255</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal byte Revision() 
		{ 
			return revision; 
		}
	
		/// <summary>
		/// The revision component.
		/// </summary>
		/// <param name="value">0-255</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void Revision(byte value)
		{ 
			revision=value; 
		}
	}
}
