/*
 * A startup component that copies translated labels into the static text fields of the message
 * box, the shortcut registry and the shortcut control. Each label comes from the MiscData language
 * proxy, with an English fallback when there is no translation. It requires the MiscData
 * component, so that argument is ready in Init, and it returns itself as its data.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.Language.Components
{
	public class cFormsLanguage : PreComponent<cFormsLanguage>
	{
		public cFormsLanguage() : base()
		{
			this.RequirePreComponent<MiscData, cMiscData>();
		}

		protected override void Init(out cFormsLanguage data)
		{
			data = this;

			MiscData miscdata = this.GetArgument<MiscData>();
            // These are static fields, so the values apply to every later message box and shortcut
            // control. Anything that read them before this ran keeps the old text.
            MdiMessageBox.Ok = miscdata.LangProxy.EntryString(LanguageIdentifiers.ok, "Ok");
            MdiMessageBox.Cancel = miscdata.LangProxy.EntryString(LanguageIdentifiers.cancel, "Cancel");
            MdiMessageBox.Yes = miscdata.LangProxy.EntryString(LanguageIdentifiers.yes, "Yes");
            MdiMessageBox.No = miscdata.LangProxy.EntryString(LanguageIdentifiers.no, "No");
            MdiMessageBox.Retry = miscdata.LangProxy.EntryString(LanguageIdentifiers.retry, "Retry");

            ShortcutRegistry.duplicateString = miscdata.LangProxy.EntryString(LanguageIdentifiers.shortcuts_duplicate_shortcuts_detected, "Duplicate shortcuts defined");
            ShortcutRegistry.warning = miscdata.LangProxy.EntryString(LanguageIdentifiers.warning, "Warning");

            ShortcutControl.ClearText = miscdata.LangProxy.EntryString(LanguageIdentifiers.shortcut_control_clear, "Clear");
        }
	}
}
