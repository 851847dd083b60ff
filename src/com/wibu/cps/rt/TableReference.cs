/*
 * Pairs a table's position with its buffer; private setters leave the constructor as the only
 * writer.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace com.wibu.cps.rt
{
	internal struct TableReference
	{
		private int position;
		private yuzHwYNkyQD9xVaR buffer;

		public yuzHwYNkyQD9xVaR GetBuffer()
		{
			return buffer;
		}

		/// <summary>
		/// this() zeroes both fields first, which a struct needs before its own methods run.
		/// </summary>
		public TableReference(int tablePosition, yuzHwYNkyQD9xVaR source) : this()
		{
			SetBuffer(source);
			SetPosition(tablePosition);
		}

		private void SetPosition(int value)
		{
			position = value;
		}

		public int GetPosition()
		{
			return position;
		}

		private void SetBuffer(yuzHwYNkyQD9xVaR value)
		{
			buffer = value;
		}
	}
}
