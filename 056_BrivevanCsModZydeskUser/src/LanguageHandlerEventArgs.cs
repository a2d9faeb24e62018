/*
 * Event data that carries one Language instance and exposes it read-only through the Language
 * property for handlers of language-related events.
 */
using System;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class LanguageHandlerEventArgs<TIdentifier> : EventArgs
    {
        private Language<TIdentifier> language;


        public Language<TIdentifier> Language
        {
            get
            {
                return this.language;
            }
        }


        public LanguageHandlerEventArgs(Language<TIdentifier> language)
        {
            this.language = language;
        }
    }
}
