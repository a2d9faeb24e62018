/*
 * Internal exception type with no message or data of its own, only a parameterless constructor.
 */
using System;

namespace Brivevan.Cs.Mod.Operator
{
	internal class PhoneNumberFormatException : Exception
	{
		public PhoneNumberFormatException()
		{
		}
	}
}
