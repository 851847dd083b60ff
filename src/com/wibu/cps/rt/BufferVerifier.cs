/*
 * Checks that a FlatBuffers byte buffer is well formed before it is read: each offset, vector,
 * string, table and union must land inside the buffer, aligned, within nesting and table-count
 * limits from options. VerifyBuffer handles the size prefix and VerifyBufferAt the identifier and
 * root offset, then a caller's delegate gets the root table and calls the Verify methods per
 * field. These find fields through the vtable, follow offsets via CheckOffset and
 * GetIndirectPosition, and end in CheckVector, CheckAlignment and CheckBufferBounds. Depth and
 * numTables persist across calls on one instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
namespace com.wibu.cps.rt
{
	internal class BufferVerifier
	{
		public const int SizeOfByte = 1;
		public const int SizeOfInt = 4;
		public const int SizeOfUInt = 4;
		public const int SizeOfUOffset = 4;
		public const int SizeOfVOffset = 2;
		public const int SizeOfSOffset = 4;
		/// <summary>
		/// Equal to int.MaxValue; offsets must stay below it, and vector lengths are capped from
		/// it.
		/// </summary>
		public const int MaxBufferSize = 2147483647;
		public const int FileIdentifierLength = 4;

		public bool VerifyVectorOfTables(uint tablePos, short vOffset, d3TFKSQ9p_4TbGz_npg3EWA verifyAction, bool required)
		{
			var fieldPos = GetFieldPosition(tablePos, vOffset);
			// GetFieldPosition reports an absent field as 0, so it passes unless required; each
			// Verify method below does the same.
			if (fieldPos == default)
				return !required;
			if (!CheckOffset(fieldPos))
				return false;
			var vectorPos = GetIndirectPosition(fieldPos);
			return CheckVectorOfObjects(vectorPos, verifyAction);
		}

		public bool VerifyElement(uint pos, ulong size, ulong alignment)
		{
			return CheckAlignment(pos, alignment) && CheckBufferBounds(pos, size);
		}

		public Fw6n_K8fjH7U5 GetOptions()
		{
			return options;
		}

		/// <summary>
		/// Clearing depth and numTables first keeps counts from an earlier run on this instance
		/// from counting against the limits.
		/// </summary>
		public bool VerifyBuffer(string identifier, bool sizePrefixed, d3TFKSQ9p_4TbGz_npg3EWA verifyAction)
		{
			SetDepth(0);
			SetNumTables(0);
			var start = Convert.ToInt32(buffer.eva4Chbddfuece2iC2());
			// The 4-byte size prefix comes before the root offset and must equal the bytes after
			// it. Example: eva4Chbddfuece2iC2() 0 and pXQ0t85PbUvn4Tmg() 100 give start 4 and
			// require the prefix to read 96.
			if (sizePrefixed)
			{
				start = Convert.ToInt32(buffer.eva4Chbddfuece2iC2() + SizeOfUOffset);
				if (!CheckElement(Convert.ToUInt32(buffer.eva4Chbddfuece2iC2()), SizeOfUOffset))
					return false;
				if ((int)ReadUOffset(buffer, Convert.ToUInt32(buffer.eva4Chbddfuece2iC2())) != buffer.pXQ0t85PbUvn4Tmg() - start)
					return false;
			}

			return VerifyBufferAt(identifier, Convert.ToUInt32(start), verifyAction);
		}

		public bool VerifyString(uint tablePos, short vOffset, bool required)
		{
			var fieldPos = GetFieldPosition(tablePos, vOffset);
			if (fieldPos == default)
				return !required;
			if (!CheckOffset(fieldPos))
				return false;
			var stringPos = GetIndirectPosition(fieldPos);
			return CheckString(stringPos);
		}

		/// <summary>
		/// Both limits are inclusive and checked after VerifyTableStart increments: depth against
		/// options.jbe(), numTables against options.jba().
		/// </summary>
		private bool CheckComplexity()
		{
			return GetDepth() <= GetOptions().jbe() && GetNumTables() <= GetOptions().jba();
		}

		private int ReadSOffset(yuzHwYNkyQD9xVaR source, int pos)
		{
			return source.gg30A22KdJVv(pos);
		}

		/// <summary>
		/// Compares the identifier with the 4 bytes after the root offset at start; each char is
		/// cast to sbyte, so only its low byte counts.
		/// </summary>
		private bool BufferHasIdentifier(yuzHwYNkyQD9xVaR source, uint start, string identifier)
		{
			if (identifier.Length != FileIdentifierLength)
				throw new ArgumentException("FlatBuffers: file identifier must be length" + Convert.ToString(FileIdentifierLength));
			for (var index = 0; index < FileIdentifierLength; index++)
			{
				if ((sbyte)identifier[index] != buffer.izf(Convert.ToInt32(SizeOfUOffset + index + start)))
					return false;
			}

			return true;
		}

		public void SetDepth(int value)
		{
			depth = value;
		}

		/// <summary>
		/// Elements are 4-byte offsets, each checked, followed and handed to verifyAction, stopping
		/// at the first failure; an empty vector passes. Example: vectorPos 40 with count 3 puts
		/// elements at 44, 48 and 52.
		/// </summary>
		private bool CheckVectorOfObjects(uint vectorPos, d3TFKSQ9p_4TbGz_npg3EWA verifyAction)
		{
			if (!CheckVectorValid(vectorPos, SizeOfUOffset))
				return false;
			var count = ReadUOffset(buffer, vectorPos);
			var elementsStart = vectorPos + SizeOfUOffset;
			var elementPos = 0U;
			for (var index = 0U; index < count; index++)
			{
				elementPos = elementsStart + index * SizeOfUOffset;
				if (!CheckOffset(elementPos))
					return false;
				var objectPos = GetIndirectPosition(elementPos);
				if (!verifyAction(this, objectPos))
					return false;
			}

			return true;
		}

		/// <summary>
		/// These setters write into options, which is null after the parameterless constructor
		/// until SetOptions runs.
		/// </summary>
		public BufferVerifier SetMaxDepth(int value)
		{
			options.jbf(value);
			return this;
		}

		public BufferVerifier SetStringEndCheck(bool value)
		{
			options.FG6MtXWseY7NPUNrJG1Mdc7z(value);
			return this;
		}

		/// <summary>
		/// The vtable lies at tablePos minus the signed offset stored there, and its first 2-byte
		/// value is its length; a vOffset at or past that length means the field is absent, giving
		/// 0. Example: 100 holding 12 gives vtable 88; length 8 with vOffset 10 returns 0.
		/// </summary>
		private short GetVTableEntry(int tablePos, short vOffset)
		{
			short entry = default;
			try
			{
				var vtablePos = tablePos - ReadSOffset(buffer, tablePos);
				if (vOffset < ReadVOffset(buffer, vtablePos))
					entry = ReadVOffset(buffer, vtablePos + vOffset);
				else
					entry = default;
			}

			catch (Exception e)
			{
				// A failed read is printed and returned as 0, which callers treat as an absent
				// field.
				Console.WriteLine("Exception: {0}", e);
				return entry;
			}

			return entry;
		}

		private yuzHwYNkyQD9xVaR buffer;
		private Fw6n_K8fjH7U5 options;
		private int depth;
		/// <summary>
		/// Never decremented, so it counts every table started since the last reset.
		/// </summary>
		private int numTables;

		public BufferVerifier(yuzHwYNkyQD9xVaR source, Fw6n_K8fjH7U5 verifierOptions)
		{
			buffer = source;
			options = verifierOptions ?? new Fw6n_K8fjH7U5();
			depth = default;
			numTables = default;
		}

		/// <summary>
		/// verifyAction gets the sub-table's position; depth and numTables change only if it calls
		/// VerifyTableStart and VerifyTableEnd.
		/// </summary>
		public bool VerifyTable(uint tablePos, short vOffset, d3TFKSQ9p_4TbGz_npg3EWA verifyAction, bool required)
		{
			var fieldPos = GetFieldPosition(tablePos, vOffset);
			if (fieldPos == default)
				return !required;
			if (!CheckOffset(fieldPos))
				return false;
			var subTablePos = GetIndirectPosition(fieldPos);
			return InvokeVerifyAction(subTablePos, verifyAction);
		}

		private bool StringCheckAction(BufferVerifier verifier, uint pos)
		{
			return verifier.CheckString(pos);
		}

		public yuzHwYNkyQD9xVaR GetBuffer()
		{
			return buffer;
		}

		public bool VerifyField(uint tablePos, short vOffset, ulong size, ulong alignment, bool required)
		{
			var fieldPos = GetFieldPosition(tablePos, vOffset);
			if (fieldPos != default)
				return CheckAlignment(fieldPos, alignment) && CheckBufferBounds(fieldPos, size);
			return !required;
		}

		private bool VerifyUOffset(uint pos)
		{
			return CheckElement(pos, SizeOfUOffset);
		}

		private uint GetFieldPosition(uint tablePos, short vOffset)
		{
			var fieldPos = default(uint);
			var entry = GetVTableEntry(Convert.ToInt32(tablePos), vOffset);
			if (entry != default)
				fieldPos = Convert.ToUInt32(tablePos + entry);
			else
				fieldPos = default;
			return fieldPos;
		}

		private uint ReadUOffset(yuzHwYNkyQD9xVaR source, uint pos)
		{
			return source.izb(Convert.ToInt32(pos));
		}

		public bool VerifyStringAt(uint pos)
		{
			return CheckString(pos);
		}

		/// <summary>
		/// The 4-byte offset at pos must be aligned, in bounds, nonzero and below MaxBufferSize,
		/// and the byte it leads to must be in the buffer. Example: pos 8 holding 20 needs byte 28
		/// in bounds.
		/// </summary>
		private bool CheckOffset(uint pos)
		{
			if (!CheckElement(pos, SizeOfUOffset))
				return false;
			var offset = ReadUOffset(buffer, pos);
			if (offset == default || offset >= MaxBufferSize)
				return false;
			return CheckBufferBounds(pos + offset, SizeOfByte);
		}

		public bool VerifyUnion(uint tablePos, short typeVOffset, short valueVOffset, apn verifyAction, bool required)
		{
			var fieldPos = GetFieldPosition(tablePos, typeVOffset);
			if (fieldPos == default)
				return !required;
			if (!CheckAlignment(fieldPos, SizeOfByte) || !CheckBufferBounds(fieldPos, SizeOfByte))
				return false;
			var unionType = buffer.ZfDLiTw9Z(Convert.ToInt32(fieldPos));
			fieldPos = GetFieldPosition(tablePos, valueVOffset);
			// With no value field, verifyAction still runs with pXQ0t85PbUvn4Tmg() as the position
			// and decides whether a type alone passes.
			if (fieldPos == default)
				return verifyAction(this, unionType, Convert.ToUInt32(buffer.pXQ0t85PbUvn4Tmg()));
			if (!CheckOffset(fieldPos))
				return false;
			var valuePos = GetIndirectPosition(fieldPos);
			return verifyAction(this, unionType, valuePos);
		}

		public void SetNumTables(int value)
		{
			numTables = value;
		}

		/// <summary>
		/// A string is a byte vector; while options.jbd() is true the byte at its end must exist
		/// and be 0. Example: at 40 with length 5, characters fill 44–48 and byte 49 must be 0.
		/// </summary>
		private bool CheckString(uint pos)
		{
			var vectorCheck = CheckVector(pos, SizeOfByte);
			if (GetOptions().jbd())
			{
				vectorCheck.PYgijf4r3p36feVGtF = vectorCheck.PYgijf4r3p36feVGtF && CheckElement(vectorCheck.HCxsrUtH1HzeBhNcb6q, SizeOfByte);
				vectorCheck.PYgijf4r3p36feVGtF = vectorCheck.PYgijf4r3p36feVGtF && buffer.izf(Convert.ToInt32(vectorCheck.HCxsrUtH1HzeBhNcb6q)) == 0;
			}

			return vectorCheck.PYgijf4r3p36feVGtF;
		}

		/// <summary>
		/// A byte vector of types pairs with a vector of value offsets of the same length; value i
		/// is verified with type i.
		/// </summary>
		public bool VerifyUnionVector(uint tablePos, short typeVOffset, short valueVOffset, apn verifyAction, bool required)
		{
			var fieldPos = GetFieldPosition(tablePos, typeVOffset);
			if (fieldPos == default)
				return !required;
			if (!CheckOffset(fieldPos))
				return false;
			var typesPos = GetIndirectPosition(fieldPos);
			fieldPos = GetFieldPosition(tablePos, valueVOffset);
			if (!CheckOffset(fieldPos))
				return false;
			var valuesPos = GetIndirectPosition(fieldPos);
			if (!CheckVectorValid(typesPos, SizeOfByte) || !CheckVectorValid(valuesPos, SizeOfUOffset))
				return false;
			var typeCount = ReadUOffset(buffer, typesPos);
			var valueCount = ReadUOffset(buffer, valuesPos);
			if (typeCount != valueCount)
				return false;
			var typesStart = typesPos + SizeOfUOffset;
			var valuesStart = valuesPos + SizeOfUOffset;
			for (var index = 0U; index < typeCount; index++)
			{
				var unionType = buffer.ZfDLiTw9Z(Convert.ToInt32(typesStart + index));
				var elementPos = valuesStart + index * SizeOfUOffset;
				if (!CheckOffset(elementPos))
					return false;
				var valuePos = GetIndirectPosition(elementPos);
				if (!verifyAction(this, unionType, valuePos))
					return false;
			}

			return true;
		}

		private short ReadVOffset(yuzHwYNkyQD9xVaR source, int pos)
		{
			return source.e6pMNMzgKYHJLj(pos);
		}

		/// <summary>
		/// Only length and bounds are checked, not contents; elementSize must be nonzero or
		/// CheckVector divides by zero.
		/// </summary>
		public bool VerifyVectorOfData(uint tablePos, short vOffset, ulong elementSize, bool required)
		{
			var fieldPos = GetFieldPosition(tablePos, vOffset);
			if (fieldPos == default)
				return !required;
			if (!CheckOffset(fieldPos))
				return false;
			var vectorPos = GetIndirectPosition(fieldPos);
			return CheckVectorValid(vectorPos, elementSize);
		}

		/// <summary>
		/// Offsets count from where they are stored: pos 8 holding 20 leads to 28. Every caller
		/// runs CheckOffset on pos first, so the result lies in the buffer.
		/// </summary>
		private uint GetIndirectPosition(uint pos)
		{
			return pos + ReadUOffset(buffer, pos);
		}

		public bool VerifyVectorOfStrings(uint tablePos, short vOffset, bool required)
		{
			var fieldPos = GetFieldPosition(tablePos, vOffset);
			if (fieldPos == default)
				return !required;
			if (!CheckOffset(fieldPos))
				return false;
			var vectorPos = GetIndirectPosition(fieldPos);
			return CheckVectorOfObjects(vectorPos, StringCheckAction);
		}

		/// <summary>
		/// Testing size first keeps bound minus size from wrapping, and comparing pos with that
		/// difference avoids overflowing pos plus size. Example: bound 100 and size 4 accept pos up
		/// to 96.
		/// </summary>
		private bool CheckBufferBounds(uint pos, ulong size)
		{
			return size < Convert.ToUInt64(buffer.pXQ0t85PbUvn4Tmg()) && pos <= Convert.ToUInt32(buffer.pXQ0t85PbUvn4Tmg()) - size;
		}

		private bool InvokeVerifyAction(uint pos, d3TFKSQ9p_4TbGz_npg3EWA verifyAction)
		{
			return verifyAction(this, pos);
		}

		public bool VerifyTableEnd(uint tablePos)
		{
			var currentDepth = GetDepth();
			SetDepth(currentDepth - 1);
			return true;
		}

		public int GetNumTables()
		{
			return numTables;
		}

		/// <summary>
		/// PYgijf4r3p36feVGtF holds validity and HCxsrUtH1HzeBhNcb6q the position just past the
		/// last element; both stay false and 0 on an early failure.
		/// </summary>
		private cHZ6EZPEU_m3EdC5C4X56k4B CheckVector(uint vectorPos, ulong elementSize)
		{
			var result = new cHZ6EZPEU_m3EdC5C4X56k4B() { PYgijf4r3p36feVGtF = false, HCxsrUtH1HzeBhNcb6q = default };
			var pos = vectorPos;
			if (!CheckElement(pos, SizeOfUOffset))
				return result;
			var count = ReadUOffset(buffer, pos);
			// Capping count keeps elementSize times count from overflowing; for 4-byte elements it
			// must be below 536870911. Example: pos 40 with three 4-byte elements gives byteSize
			// 16 and end 56.
			var maxCount = MaxBufferSize / elementSize;
			if (count >= maxCount)
				return result;
			var byteSize = SizeOfUOffset + Convert.ToUInt32(elementSize) * count;
			var endPos = pos + byteSize;
			result.PYgijf4r3p36feVGtF = CheckBufferBounds(pos, byteSize);
			result.HCxsrUtH1HzeBhNcb6q = endPos;
			return result;
		}

		/// <summary>
		/// The vector's bytes are verified as a separate buffer with its own verifier and shared
		/// options, positions restarting at 0 and no identifier check. Without a verifyAction only
		/// the offset and the vector bounds are checked.
		/// </summary>
		public bool VerifyNestedBuffer(uint tablePos, short vOffset, d3TFKSQ9p_4TbGz_npg3EWA verifyAction, bool required)
		{
			var fieldPos = GetFieldPosition(tablePos, vOffset);
			if (fieldPos == default)
				return !required;
			if (!CheckOffset(fieldPos))
				return false;
			var vectorPos = GetIndirectPosition(fieldPos);
			if (!CheckVectorValid(vectorPos, SizeOfByte))
				return false;
			if (verifyAction != default)
			{
				var size = ReadUOffset(buffer, vectorPos);
				var dataStart = vectorPos + SizeOfUOffset;
				// The nested verifier starts its own depth and numTables at 0, so its tables add
				// nothing to this verifier's counts.
				var nestedVerifier = new BufferVerifier(new yuzHwYNkyQD9xVaR(buffer.izi(Convert.ToInt32(dataStart), Convert.ToInt32(size))), GetOptions());
				if (!nestedVerifier.VerifyBufferAt("", 0, verifyAction))
					return false;
			}

			return true;
		}

		public BufferVerifier()
		{
			buffer = default;
			options = default;
			depth = default;
			numTables = default;
		}

		public void SetOptions(Fw6n_K8fjH7U5 value)
		{
			options = value;
		}

		private bool CheckVectorValid(uint vectorPos, ulong elementSize)
		{
			return CheckVector(vectorPos, elementSize).PYgijf4r3p36feVGtF;
		}

		public int GetDepth()
		{
			return depth;
		}

		/// <summary>
		/// Minus binds before &amp;, so pos is masked with alignment - 1, giving 0 exactly when pos
		/// is a multiple of a power-of-two alignment. Example: pos 10 with alignment 4 leaves 2,
		/// misaligned. With options.jbb() false every position passes.
		/// </summary>
		private bool CheckAlignment(uint pos, ulong alignment)
		{
			return (pos & alignment - 1U) == default || !GetOptions().jbb();
		}

		/// <summary>
		/// Counts the table before checking it, so a failing table still raises both counts. The
		/// vtable's length field must be aligned and the whole vtable in bounds. Example: table 100
		/// holding 12 with vtable length 8 needs bytes 88–95 in bounds.
		/// </summary>
		public bool VerifyTableStart(uint tablePos)
		{
			depth += 1;
			numTables += 1;
			if (!CheckElement(tablePos, SizeOfSOffset))
				return false;
			var vtablePos = (uint)(tablePos - ReadSOffset(buffer, Convert.ToInt32(tablePos)));
			return CheckComplexity() && CheckElement(vtablePos, SizeOfVOffset) && CheckAlignment(Convert.ToUInt32(ReadVOffset(buffer, Convert.ToInt32(vtablePos))), SizeOfVOffset) && CheckBufferBounds(vtablePos, Convert.ToUInt64(ReadVOffset(buffer, Convert.ToInt32(vtablePos))));
		}

		private bool CheckElement(uint pos, ulong size)
		{
			return CheckAlignment(pos, size) && CheckBufferBounds(pos, size);
		}

		/// <summary>
		/// A null or empty identifier skips the identifier check; otherwise pXQ0t85PbUvn4Tmg() must
		/// be at least 8, room for the root offset and identifier. The root offset at start is then
		/// checked and followed.
		/// </summary>
		private bool VerifyBufferAt(string identifier, uint start, d3TFKSQ9p_4TbGz_npg3EWA verifyAction)
		{
			if (identifier is object)
			{
				if (identifier.Length != default)
				{
					if (buffer.pXQ0t85PbUvn4Tmg() < 8 || !BufferHasIdentifier(buffer, start, identifier))
						return false;
				}
			}

			if (!CheckOffset(start))
				return false;
			var rootPos = GetIndirectPosition(start);
			return InvokeVerifyAction(rootPos, verifyAction);
		}

		public BufferVerifier SetAlignmentCheck(bool value)
		{
			options.jbc(value);
			return this;
		}

		public BufferVerifier SetMaxTables(int value)
		{
			options.FNpvj31JAVbCiq1oZU(value);
			return this;
		}

		public void SetBuffer(yuzHwYNkyQD9xVaR value)
		{
			buffer = value;
		}
	}
}
