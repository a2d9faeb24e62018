/*
 * Three states numbered from 1, so default 0 names none.
 */
namespace Brivevan.Cs.Lib.Data {
	public enum EventManagerState
	{
		StateReached = 1,
		Waiting = 2,
		StateNotReached = 3
	}

}
