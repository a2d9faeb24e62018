namespace Sydelio
{
	/// <summary>
	/// Values are service status codes, not sequential; ACTIVE_MOBILE equals ACTIVE plus MOBILE.
	/// </summary>
	public enum STStatus
	{
		OFFLINE = 0,
		CONNECTING = 1,
		IN_MEETING = 8,// 메신저 사용 : 미팅중
		ACTIVE = 32,// 메신저 사용 : 있음
		NOT_USING = 64, // 메신저 사용 : 없음
		AWAY = 96, // 메신저 사용 : 자리비움
		DND = 128, //다른 용무 중 (User Status = 5) 일 때, 0x0080 (128) 이 더해진다. 
		MOBILE = 512,
		/// <summary>
		/// 32 + 512 = 544, so mobile bit combines with ACTIVE.
		/// </summary>
		ACTIVE_MOBILE = 544, //(32+512) // 모바일 : 메신저 사용 : 있음
		DONTCARE = 16384,
		UNKNOWN = -32768,
		Other = -1,
		// The names Sametime.dll reads.
		STS_UNANSWERED = OFFLINE,
		STS_CONNECTING = CONNECTING,
		STS_IN_MEETING = IN_MEETING,
		STS_ACTIVE = ACTIVE,
		STS_NOT_USING = NOT_USING,
		STS_AWAY = AWAY,
		STS_DND = DND,
		STS_MOBILE = MOBILE,
		STS_ACTIVE_MOBILE = ACTIVE_MOBILE,
		STS_DONT_CARE = DONTCARE,
		STS_OTHER = Other
	}
}
