/*
 * An immutable pair of lowercased strings: an identifier, which is the text a list shows and the
 * text matched against input, and the search string copied into the text box on completion.
 * Equality and hashing use both parts. Empty, made of two empty strings, stands for "no result".
 */
using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public struct AutoCompleteResult
    {
        private string searchidentifier;
        private string searchstring;
        /// <summary>
        /// IsEmpty compares against this with Equals, so any result built from two empty strings
        /// counts as empty.
        /// </summary>
        private static AutoCompleteResult empty = new AutoCompleteResult("", "");

        public static AutoCompleteResult Empty
        {
            get { return empty; }
        }

        public bool IsEmpty
        {
            get { return this.Equals(empty); }
        }
    
        public string SearchIdentifier
        {
            get { return this.searchidentifier; }
        }

        public string SearchString
        {
            get { return this.searchstring; }
        }

        /// <summary>
        /// Both arguments are lowercased here, so comparisons are effectively case-insensitive; a
        /// null argument throws at ToLower.
        /// </summary>
        public AutoCompleteResult(string searchidentifier, string searchstring)
        {
            this.searchidentifier = searchidentifier.ToLower();
            this.searchstring = searchstring.ToLower();
        }

        /// <summary>
        /// True when the input already contains the identifier, after lowercasing and turning '+'
        /// into spaces; for example, identifier "red car" and input "Red+Car" become "red car",
        /// which matches.
        /// </summary>
        public bool IsUsed(string s)
        {
            return s.ToLower ().Replace ("+", " ").Contains (this.searchidentifier);
        }

        public override bool Equals(object obj)
        {
            if (obj is AutoCompleteResult)
            {
                AutoCompleteResult res = (AutoCompleteResult)obj;
                return this.searchidentifier.Equals(res.searchidentifier) && this.searchstring.Equals(res.searchstring);
            }
            else
                return false;
        }

        public override int GetHashCode()
        {
            return (this.searchidentifier + " " + this.searchstring).GetHashCode ();
        }

        /// <summary>
        /// A ListBox shows each item by its ToString, so the identifier is the visible text, and
        /// AutoCompleteResultList.SelectFirst compares against it.
        /// </summary>
        public override string ToString()
        {
            return searchidentifier;
        }
    }
}
