/*
 * Event data carrying identifiers; the constructor copies the given sequence into its own list, so
 * later changes to the source do not show through Identifiers.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class LanguageIdentifierEventArgs<TIdentifier> : EventArgs
    {
        private List<TIdentifier> identifiers;

        
        public IEnumerable<TIdentifier> Identifiers
        {
            get
            {
                return this.identifiers;
            }
        }


        public LanguageIdentifierEventArgs(IEnumerable<TIdentifier> identifiers)
        {
            this.identifiers = new List<TIdentifier>(identifiers);
        }
    }
}
