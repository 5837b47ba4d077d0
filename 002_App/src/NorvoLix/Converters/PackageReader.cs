namespace NorvoLix.Converters
{
	using System.IO;
	using System.IO.Compression;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Reads a zip package (such as a .pptx) entry by entry: GetNextEntry moves to the next entry
	/// and Read then returns that entry's uncompressed bytes until it gives 0.
	/// </summary>
	internal class PackageReader
	{
		private readonly Stream stream;

		private readonly ZipArchive archive;

		private int nextIndex;

		private Stream entryStream;

		/// <summary>
		/// Opens the package held in <paramref name="stream"/>; Close closes the stream too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PackageReader(Stream stream)
		{
			this.stream = stream;
			this.archive = new ZipArchive(stream, ZipArchiveMode.Read, true);
		}

		/// <summary>
		/// Moves to the next entry, in the order the package lists them, and returns it; null
		/// after the last one. Folder entries are returned as well (their names end in "/").
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PackageEntry GetNextEntry()
		{
			this.CloseEntry();
			if (this.nextIndex >= this.archive.Entries.Count)
			{
				return null;
			}
			ZipArchiveEntry entry = this.archive.Entries[this.nextIndex++];
			this.entryStream = entry.Open();
			return new PackageEntry(entry.FullName);
		}

		/// <summary>
		/// Reads up to <paramref name="count"/> uncompressed bytes of the current entry; 0 at its
		/// end or before the first GetNextEntry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int Read(byte[] buffer, int offset, int count)
		{
			if (this.entryStream == null)
			{
				return 0;
			}
			return this.entryStream.Read(buffer, offset, count);
		}

		/// <summary>
		/// Closes the current entry, the package and its stream.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Close()
		{
			this.CloseEntry();
			this.archive.Dispose();
			this.stream.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseEntry()
		{
			if (this.entryStream != null)
			{
				this.entryStream.Close();
				this.entryStream = null;
			}
		}
	}

	/// <summary>
	/// One entry of a package read by PackageReader.
	/// </summary>
	internal class PackageEntry
	{
		private readonly string name;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PackageEntry(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Path of the entry inside the package, with "/" between folders (for example
		/// "ppt/slides/slide1.xml").
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetEntryName()
		{
			return this.name;
		}
	}
}
