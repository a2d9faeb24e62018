/*
 * Serializable enum of six range values, numbered 0 to 5 in order.
 */
using System;

namespace Brivevan.Cs.Lib.Data {
	[Serializable]
	public enum ChangeRange {
		None,
		SenderOnly,
		All,
		Local,
		Global,
		CallerData
	}
}
