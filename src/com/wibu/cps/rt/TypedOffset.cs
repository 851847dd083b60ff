/*
 * Wraps one int Value, tagged by a struct type parameter T.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace com.wibu.cps.rt
{
	internal struct TypedOffset<T> where T : struct
	{
		public int Value;

		public TypedOffset(int value)
		{
			Value = value;
		}
	}
}
