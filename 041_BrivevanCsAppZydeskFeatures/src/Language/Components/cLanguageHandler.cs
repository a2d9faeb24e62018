/*
 * Backend component that creates the shared LanguageHandler over the SQL handler from
 * cMsSqlHandler; dependent components receive this one instance through GetArgument.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Language.Components
{
	public class cLanguageHandler : BackendComponent<LanguageHandler<LanguageIdentifiers>>
	{
		public cLanguageHandler() : base()
		{
			this.RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
		}

		protected override void Init(out LanguageHandler<LanguageIdentifiers> data)
		{
			MsSqlHandler hndlr = this.GetArgument<MsSqlHandler>();
			data = new LanguageHandler<LanguageIdentifiers>(hndlr);
		}
	}
}
