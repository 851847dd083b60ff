/*
 * Wraps one int Value as a distinct type for vector offsets.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
namespace com.wibu.cps.rt
{
	internal struct VectorOffset
	{
		public int Value;

		public VectorOffset(int value)
		{
			Value = value;
		}
	}
}
