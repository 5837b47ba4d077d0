namespace App.Extraction
{
	using System;
	using System.IO;

	/// <summary>
	/// Reads entries from an archive stream and extracts them, or writes files into an archive stream.
	/// </summary>
	internal class Extractor
	{
		#region Fields and events

		bool reportEntries;
		bool tolerateEof;
		bool noOverwrite;
		bool convertLineEndings;

		int compressionMethod;
		string comment;
		int level;
		string note;

		/// <summary>
		/// Path prefix stripped off of every entry name when writing
		/// </summary>
		string pathPrefix;

		/// <summary>
		/// Path put in front of every entry name when writing
		/// </summary>
		string rootPath;
		int recordSize;

		byte[] recordBuffer;

		whixIsXeljOgiNAgVXM.EntryReader reader;
		cy.ArchiveWriter writer;
		ObjectEvents.ObjectEventHandler entryProcessedHandler;

		/// <summary>
		/// Notification to the caller for each entry that is listed, extracted or written.
		/// </summary>
		internal event ObjectEvents.ObjectEventHandler EntryProcessed
		{
			// The add and remove accessors retry until CompareExchange finds the handler field
			// unchanged since it was read, so concurrent subscribers neither lose nor double-apply
			// their change.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				ObjectEvents.ObjectEventHandler handler = entryProcessedHandler;
				ObjectEvents.ObjectEventHandler comparand;
				do
				{
					comparand = handler;
					ObjectEvents.ObjectEventHandler value2 = (ObjectEvents.ObjectEventHandler)Delegate.Combine(comparand, value);
					handler = System.Threading.Interlocked.CompareExchange<ObjectEvents.ObjectEventHandler>(ref entryProcessedHandler, value2, comparand);
				}
				while (handler != comparand);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				ObjectEvents.ObjectEventHandler handler = entryProcessedHandler;
				ObjectEvents.ObjectEventHandler comparand;
				do
				{
					comparand = handler;
					ObjectEvents.ObjectEventHandler value2 = (ObjectEvents.ObjectEventHandler)Delegate.Remove(comparand, value);
					handler = System.Threading.Interlocked.CompareExchange<ObjectEvents.ObjectEventHandler>(ref entryProcessedHandler, value2, comparand);
				}
				while (handler != comparand);
			}
		}
		
		/// <summary>
		/// Subclasses overwrite for follow along notification
		/// </summary>
		/// <param name="e"></param>
		/// <param name="why"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void OnEntryProcessed(q8Q7tpx8sTGp75DwiII.ArchiveEntry e, String why)
		{
			if (entryProcessedHandler != null)
			{
				entryProcessedHandler(this, e, why);
			}
		}
		#endregion

		/// <summary>
		/// Default Constructor
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected Extractor()
		{
		}

		/// <summary>
		/// Create a new instance that reads entries from the given stream.
		/// </summary>
		/// <param name="e">Stream to be read</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Extractor OpenReader(Stream e)
		{
			return OpenReaderWithBlockSize(e, WWSgnAdCDqeMkWhOcv8.Defaults.gNEaiWCeg);
		}

		/// <summary>
		/// Create a new instance that reads entries from the given stream with the given block size
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="blockSize"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Extractor OpenReaderWithBlockSize(Stream stream, int blockSize)
		{
			Extractor extractor;

			extractor=new Extractor();
			extractor.reader = new whixIsXeljOgiNAgVXM.EntryReader(stream, blockSize);
			// The record size is the block size scaled by a fixed default factor, passed to
			// Initialize.
			extractor.Initialize(blockSize * WWSgnAdCDqeMkWhOcv8.Defaults.kxGd9oBr1);
			return extractor;
		}

		/// <summary>
		/// Create a new instance that writes entries to the given stream.
		/// </summary>
		/// <param name="e">Stream to be written</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Extractor OpenWriter(Stream e)
		{
			return OpenWriterWithBlockSize(e, WWSgnAdCDqeMkWhOcv8.Defaults.gNEaiWCeg);
		}

		/// <summary>
		/// Create a new instance that writes entries to the given stream with the given block size
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="blockSize"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Extractor OpenWriterWithBlockSize(Stream stream, int blockSize)
		{
			Extractor extractor;

			extractor=new Extractor();
			extractor.writer = new cy.ArchiveWriter(stream, blockSize);
			extractor.Initialize(blockSize * WWSgnAdCDqeMkWhOcv8.Defaults.kxGd9oBr1);
			return extractor;
		}

		/// <summary>
		/// Initialize common instance fields
		/// </summary>
		/// <param name="size"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Initialize(int size)
		{
			recordSize = size;

			pathPrefix = null;
			rootPath = null;

			compressionMethod = 0;
			comment = string.Empty;

			level = 0;
			note = string.Empty;


			tolerateEof=false;
			reportEntries=false;
			noOverwrite=false;


			// GetBlockSize reads the reader or writer, so Initialize must run after one of them is
			// assigned. Otherwise the buffer falls back to the default size.
			recordBuffer = new byte[GetBlockSize()];
		}

		/// <summary>
		/// Sets the end of archive handling, also on the underlying reader or writer.
		/// </summary>
		/// <param name="value"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetTolerateEof(bool value)
		{
			tolerateEof = value;

			if (reader != null) 
			{
				// Passed down so the reader or writer and this object agree on end-of-archive
				// handling.
				reader.avh(value);
			}

			if (writer != null)
			{
				writer.ZlSr3Nk5S(value);
			}
		}

		/// <summary>
		/// Raise a notification for every entry handled?
		/// </summary>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool ReportEntries()
		{
			return reportEntries; 
		}

		/// <summary>
		/// Raise a notification for every entry handled?
		/// </summary>
		/// <param name="value"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReportEntries(bool value)
		{
			reportEntries=value;
		}
		

		/// <summary>
		/// Keep existing files instead of overwriting them?
		/// </summary>
		/// <param name="value"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetNoOverwrite(bool value)
		{
			noOverwrite=value;
		}

		/// <summary>
		/// Convert line ends of text files?
		/// </summary>
		/// <param name="value"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetConvertLineEndings(bool value)
		{
			convertLineEndings=value;
		}

		/// <summary>
		/// Header values.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetHeader(int method,String text, int headerLevel, String headerNote)
		{
			compressionMethod = method;
			comment=text;

			level=headerLevel;
			note=headerNote;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int CompressionMethod()
		{
			return compressionMethod;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal String Comment()
		{
			return comment;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int Level()
		{
			return level;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal String Note()
		{
			return note;
		}

		/// <summary>
		/// Block size of the underlying reader or writer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int GetBlockSize()
		{
			// The reader is checked first. When neither a reader nor a writer is set, the default
			// block size applies.
			if (reader!=null) return reader.X9NdMnKyX();
			if (writer!=null) return writer.Ox37F7ZkJ();
			return WWSgnAdCDqeMkWhOcv8.Defaults.tcVWalVuD;
		}
		

		/// <summary>
		/// Close the underlying stream.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CloseStreams()
		{
			// Only one side is closed, and the reader wins if both are set. The writer is flushed
			// first so buffered data reaches the stream before it closes.
			if (reader!=null) reader.Close();
			else if (writer!=null) 
			{
				writer.Flush();
				writer.Close();
			}
		}
		

		/// <summary>
		/// Read every entry and raise a notification for each.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadAllEntries()
		{
			q8Q7tpx8sTGp75DwiII.ArchiveEntry ret;
			// The loop ends when the reader returns null.
			while ((ret = reader.BP0vSFIlD()) != null) 
			{
				OnEntryProcessed(ret,null);
			}
			if (tolerateEof)
			{
				Console.Error.WriteLine("READ EOF BLOCK");
			}
		}

		/// <summary>
		/// Extract every entry below the given directory.
		/// </summary>
		/// <param name="basedir"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ExtractAll(String basedir)
		{
			q8Q7tpx8sTGp75DwiII.ArchiveEntry ret;
			while ((ret = reader.BP0vSFIlD()) != null) 
			{
				ExtractEntry(basedir,ret);
			}
			if (tolerateEof)
			{
				Console.Error.WriteLine("READ EOF BLOCK");
			}
		}

		/// <summary>
		/// Make sure the path leading up to this file exists.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void EnsureDirectory(String dirname)
		{
			if (!Directory.Exists(dirname)) 
			{
				try 
				{
					Directory.CreateDirectory(dirname);
				} 
				catch (Exception e) 
				{
					// The failure is rethrown with the directory name, keeping only the original
					// message text.
					throw new System.ApplicationException("Exception creating directory '" + dirname + "', " + e.Message);
				}
			}
		}

		/// <summary>
		/// Do a very simple check to see if this file contains binary data.
		/// </summary>
		/// <param name="filename"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool IsBinary(String filename)
		{
			FileStream stream = File.OpenRead(filename);
			// Only the first 4096 bytes at most are examined. An empty file counts as text.
			int length = Math.Min(4096, (int)stream.Length);
			byte[] buffer = new byte[length];

			stream.Read(buffer, 0,length);
			stream.Close();
			return IsBinaryData(buffer, length);
		}

		/// <summary>
		/// The simple binary check, applied to the first bytes of a buffer.
		/// </summary>
		private static bool IsBinaryData(byte[] buffer, int count)
		{
			int length = Math.Min(4096, count);
			for (int idx = 0; idx < length; idx++) 
			{
				byte atom = buffer[idx];
				// Bytes below 8, bytes 14 to 31, and 255 mark binary data. Backspace, tab, LF, VT,
				// FF and CR are allowed. For example, a single 0 byte makes the file binary.
				if (atom < 8 || (atom > 13 && atom < 32) || atom == 255) 
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Check that the given path resolves to the directory itself or a location below it.
		/// </summary>
		/// <param name="basedir"></param>
		/// <param name="fullpath"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool IsInsideDirectory(String basedir, String fullpath)
		{
			String separator = Path.DirectorySeparatorChar.ToString();
			// An empty path stands for the current directory, since GetFullPath rejects an empty
			// string.
			String root = Path.GetFullPath(basedir.Length == 0 ? "." : basedir);
			// The trailing separator stops "C:\out" from matching a sibling such as
			// "C:\outside\x".
			if (!root.EndsWith(separator)) 
			{
				root += separator;
			}
			String target = Path.GetFullPath(fullpath.Length == 0 ? "." : fullpath);
			// The base directory itself counts as inside. For example, target "C:\out" plus a
			// separator equals root "C:\out\".
			if (!target.EndsWith(separator) && (target + separator).Equals(root, StringComparison.OrdinalIgnoreCase)) 
			{
				return true;
			}
			// GetFullPath has already resolved ".." segments, so "a\..\..\x" lands above the root
			// and fails. The comparison ignores case.
			return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Extract one entry below the given directory.
		/// </summary>
		/// <param name="basedir"></param>
		/// <param name="entry"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ExtractEntry(String basedir,q8Q7tpx8sTGp75DwiII.ArchiveEntry entry)
		{
			// The notice is raised before any path checks, so a rejected entry is reported twice:
			// once plain and once with its reason.
			if (reportEntries)
			{
				OnEntryProcessed(entry,null);
			}
			String filepath = entry.s5VKlHG57();
			// On Windows a leading '/' also counts as rooted. The root is dropped so the entry
			// lands below basedir: "/etc/x" becomes "etc/x", and "C:\x" becomes "x".
			if (Path.IsPathRooted(filepath)) 
			{
				filepath = filepath.Substring(Path.GetPathRoot(filepath).Length);
			}

			// Convert unix to windows.
			filepath = filepath.Replace('/', Path.DirectorySeparatorChar);

			String fullpath = Path.Combine(basedir, filepath);

			// Entry names such as "../x" would resolve outside basedir, so they are refused with a
			// notice.
			if (!IsInsideDirectory(basedir, fullpath)) 
			{
				OnEntryProcessed(entry,"Destination path lies outside the target directory");
				return;
			}
		
			if (entry.aax()) 
			{
				EnsureDirectory(fullpath);
			} 
			else 
			{
				String dirname = Path.GetDirectoryName(fullpath);
				EnsureDirectory(dirname);

				bool writeFile = true;
				FileInfo fileobj = new FileInfo(fullpath);
				// If the file exists, noOverwrite takes precedence. Without it, read-only files
				// are still never replaced.
				if (fileobj.Exists) 
				{
					if (noOverwrite) 
					{
						OnEntryProcessed(entry,"Destination file already exists");
						writeFile = false;
					} 
					else if ((fileobj.Attributes & FileAttributes.ReadOnly) != 0) 
					{
						OnEntryProcessed(entry,"Destination file already exists, and is read-only");
						writeFile = false;
					}
				}

				if (writeFile) 
				{
					bool writeDOS = false;
					bool firstBlock = true;
					Stream str = File.Create(fullpath);

					StreamWriter writer = null;

					byte[] buffer = new byte[32768];
					while (true) 
					{
						int byteCount = reader.Read(buffer, 0, buffer.Length);
						if (byteCount <= 0) 
						{
							break;
						}
					
						if (firstBlock) 
						{
							firstBlock = false;
							if (convertLineEndings) 
							{
								writeDOS = ! IsBinaryData(buffer, byteCount);
							}
							if (writeDOS) 
							{
								writer = new StreamWriter(str);
							}
						}

						if (writeDOS) 
						{
							int blockStart = 0;

							// Each LF-terminated run is written with WriteLine, which ends it with
							// Environment.NewLine instead of the bare LF.
							for (int idx=0; idx<byteCount; idx++) 
							{
								if (buffer[idx] == 10) 
								{
									string buff2 = System.Text.Encoding.UTF8.GetString(buffer, blockStart, idx - blockStart);
									writer.WriteLine(buff2);

									blockStart=idx+1;
								}
							}
							if (blockStart < byteCount) 
							{
								writer.Write(System.Text.Encoding.UTF8.GetString(buffer, blockStart, byteCount - blockStart));
							}
						} 
						else 
						{
							str.Write(buffer, 0, byteCount);
						}
					}
					// Closing the StreamWriter also closes str underneath it.
					if (writeDOS) 
					{
						writer.Close();
					} 
					else 
					{
						str.Close();
					}
				}
			}
		}

		/// <summary>
		/// Write one entry, and with recurse set also the entries below a directory, to the archive.
		/// </summary>
		/// <param name="entry"></param>
		/// <param name="recurse"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteEntry(q8Q7tpx8sTGp75DwiII.ArchiveEntry entry, bool recurse)
		{
			bool convert = false;
			String convertFile = null;

			String sourceFile = entry.HuWWbxMyy();
			// With no source file, the entry is rebuilt from its name alone. Otherwise it is
			// rebuilt from the file and then given back its archive name.
			if (sourceFile == null || sourceFile.Length == 0) 
			{
				entry = q8Q7tpx8sTGp75DwiII.ArchiveEntry.aau(entry.s5VKlHG57());
			} 
			else 
			{
				String path = entry.s5VKlHG57();
				entry = q8Q7tpx8sTGp75DwiII.ArchiveEntry.kJ7fMYihP(sourceFile);
				entry.rPbTT2mb2(path);
			}

			// The notice fires before conversion and renaming, so the handler sees the name as
			// given.
			if (reportEntries) 
			{
				OnEntryProcessed(entry,null);
			}

			// Only files are converted. Directories skip this step.
			if (convertLineEndings && ! entry.aax()) 
			{
				/* CONVERT DOS FILES TO UNIX */
				convert = ! IsBinary(sourceFile);
				if (convert) 
				{
					// Write to a temp file
					convertFile = Path.GetTempFileName();
					StreamReader reader = File.OpenText(sourceFile);
					Stream str = File.Create(convertFile);
					while (true) 
					{
						// ReadLine splits on CR, LF or CRLF, and each line is rewritten with a
						// lone LF. For example, "a\r\nb" becomes "a\nb\n".
						String lineToWrite = reader.ReadLine();
						if (lineToWrite == null) 
						{
							break;
						}

						byte[] buffer = System.Text.Encoding.UTF8.GetBytes(lineToWrite);
						str.Write(buffer,0,buffer.Length);
						str.WriteByte((byte)'\n');
					}
			
					reader.Close();
					str.Flush();
					str.Close();

					// The copy's length differs from the source, one byte less per CRLF, so the
					// entry takes the temp file's length.
					entry.gRV1MqpJo(new FileInfo(convertFile).Length);
					sourceFile = convertFile;
				}
			}

			String newFilename = null;
			if (pathPrefix != null) 
			{
				if (entry.s5VKlHG57().StartsWith(pathPrefix) && entry.s5VKlHG57().Length > pathPrefix.Length
					&& (entry.s5VKlHG57()[pathPrefix.Length] == '/' || entry.s5VKlHG57()[pathPrefix.Length] == '\\')) 
				{
					// One extra character after the prefix is skipped, expecting a separator
					// there. For example, prefix "src" and name "src/a.txt" give "a.txt".
					newFilename = entry.s5VKlHG57().Substring(pathPrefix.Length+1);
				}
			}
			if (rootPath!=null) 
			{
				// The root is applied after the prefix. With root "pkg", "src/a.txt" becomes
				// "pkg/a.txt", and a name without the prefix such as "lib/b.txt" becomes
				// "pkg/lib/b.txt".
				newFilename = newFilename == null ? rootPath + "/" + entry.s5VKlHG57() : rootPath + "/" + newFilename;
			}
			// The entry is renamed only if the prefix or the root applied.
			if (newFilename != null) 
			{
				entry.rPbTT2mb2(newFilename);
			}
		
			// The entry goes to the writer before any of its data. For files, the data and the
			// closing call follow.
			writer.yGMUPjqtq(entry);

			if (entry.aax()) 
			{
				if (recurse)
				{
					q8Q7tpx8sTGp75DwiII.ArchiveEntry[] children = entry.EuYgRbxsA();
					for (int idx = 0; idx < children.Length; idx++) 
					{
						// Each child goes through the same rebuild, conversion and renaming as its
						// parent.
						WriteEntry(children[idx],recurse);
					}
				}
			}
			else
			{
				/* SAVE THE FILE */
				int byteCount;
				Stream str = File.OpenRead(sourceFile);

				// Read, then write
				byte[] buffer = new byte[32768];
				while (true) 
				{
					byteCount = str.Read(buffer, 0, buffer.Length);
					if (byteCount <= 0) 
					{
						break;
					}
					
					writer.Write(buffer, 0, byteCount);
				}
				str.Close();

				// The temp file is deleted only after the copy from it is closed.
				if (convertFile != null && convertFile.Length > 0) 
				{
					File.Delete(convertFile);
				}
				// Called once per file, after all of its data has been written.
				writer.MA5AoGJ5Q();
			}
		}
	}
}
