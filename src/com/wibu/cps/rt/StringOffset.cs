/*
 * Wraps one int Value, giving string offsets a type of their own.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
namespace com.wibu.cps.rt
{
	internal struct StringOffset
	{
		public int Value;

		public StringOffset(int value)
		{
			Value = value;
		}
	}
}
