/*
 * Wraps a LanguageListBox for the given handler and exposes it only as a plain Control that a form
 * can host.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Language.Config
{
	public class LanguageAdmin
	{
		private LanguageListBox listbox;

		public Control Control
		{
			get { return this.listbox; }
		}

		public LanguageAdmin(LanguageHandler<LanguageIdentifiers> languageHandler)
		{
			this.listbox = new LanguageListBox(languageHandler);
		}
	}
}
