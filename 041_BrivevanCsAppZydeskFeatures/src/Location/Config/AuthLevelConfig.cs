/*
 * Two choices for the authentication-level setting; AlwaysShow is 0 and so the default.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Location.Config 
{
	public enum AuthLevelConfig 
	{
		AlwaysShow,

		SkipWhenPossible
	}
}
