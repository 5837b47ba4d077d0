/*
 * Reads, writes and describes as XML a tag that carries an optional password string after a
 * reserved 16-bit zero. UpdateData builds the tag bytes into le for versions 6 and up, sizing the
 * header with GetDataLength, and leaves le untouched for older versions. SetPasswordHash stores a
 * salted MD5 hash of its argument rather than the text itself.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BitIO;
using BinaryIO;
using Hashing;
using qhCZq8dRV7AYovMq0a;
using r;


namespace DebuggerTags
{
	internal class EnableDebugger2Tag : DefineFontTag
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EnableDebugger2Tag()
		{
			// lf is 64 for this tag in both constructors.
			this.lf = 64;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EnableDebugger2Tag(string password)
		{
			this.password = password;
			this.lf = 64;
		}

		internal string Password
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.password;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.password = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetPasswordHash(string password)
		{
			this.password = SaltedHash.ComputeHash(password, "MD5", null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(byte version, BinaryDataReader reader)
		{
			TagWriter header = new TagWriter();
			header.rM8Nd2UCf(reader);
			// Skips the reserved UI16 written before the password.
			reader.ReadUInt16();
			Convert.ToInt32(header.UNrxDuQFX() - 1u);
			this.password = reader.ReadString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetDataLength()
		{
			// The 2 counts the reserved ushort written ahead of the password, the 1 its zero
			// terminator. This is the string's Length, not its encoded byte count.
			int num = 2;
			if (this.password != null)
			{
				num += this.Password.Length + 1;
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void UpdateData(byte version)
		{
			if (version < 6)
			{
				return;
			}
			MemoryStream memoryStream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(memoryStream);
			// For the password "abc" the header declares 2 + 3 + 1 = 6 bytes.
			TagWriter header = new TagWriter(this.lg(), this.GetDataLength());
			header.eUyfPxISj(writer);
			writer.Write((ushort)0);
			// With no password only the reserved zero is written, which matches a length of 2.
			if (this.password != null)
			{
				writer.Write(this.Password);
			}
			writer.Flush();
			this.le = memoryStream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("EnableDebugger2Tag");
			// A null password leaves out the Password element, so the tag element is empty.
			if (this.password != null)
			{
				writer.WriteElementString("Password", this.password);
			}
			writer.WriteEndElement();
		}

		private string password;
	}
}
