/*
 * An exception type that only passes its message to Exception.
 */
using System;

namespace Brivevan.Cs.Mod.Operator
{
	public class UnknownEventTypeException : Exception
	{
    public UnknownEventTypeException(string message)
      : base(message)
    {
    }

	}
}
