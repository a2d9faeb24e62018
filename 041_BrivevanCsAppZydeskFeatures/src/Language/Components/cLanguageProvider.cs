/*
 * Backend component that builds the LanguageProvider from the SQL handler and MiscData, then
 * passes it to MiscData's language proxy through Save.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Features.Language.Components
{
	public class cLanguageProvider : BackendComponent<LanguageProvider>
	{
		public cLanguageProvider() : base()
		{
			this.RequirePreComponent<MiscData, cMiscData>();
			this.RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
		}

		protected override void Init(out LanguageProvider data)
		{
			MiscData miscdata = this.GetArgument<MiscData>();
			MsSqlHandler hndlr = this.GetArgument<MsSqlHandler>();
			// The provider's constructor already selects a language from
			// MiscData.Environment_Language, so MiscData must be set up before this line runs.
			data = new LanguageProvider(hndlr, miscdata);
			miscdata.LangProxy.Save(data);
		}
	}
}
