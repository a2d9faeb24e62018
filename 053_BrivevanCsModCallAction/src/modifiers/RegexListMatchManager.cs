/*
 * Answers whether a value is in a configured set, given as a comma-separated list of exact entries
 * plus a list of regexes. BuildRegexAndList loads both from a configuration node and must run
 * before isValueMatched, which subclasses call.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.CallAction.action;
using Brivevan.Cs.Mod.CallAction.configuration;
using Brivevan.Cs.Mod.CallAction.configuration.controls;
using System.Text.RegularExpressions;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.CallAction.modifiers {
    public class RegexListMatchManager {
        #region Fields and Properties

        private List<Regex> regexList = new List<Regex>();
        private List<string> flatList = new List<string>();

        #endregion

        #region Constructor
        public RegexListMatchManager() {

        }
        #endregion

        #region Public methods

        public virtual void BuildRegexAndList(NumberOriginTreeNode node) {
            regexList.Clear();
            flatList.Clear();

            // Entries are not trimmed, so the list "100, 200" stores " 200" with its space, and
            // only that exact string matches it.
            string[] numberList = node.Control.GetData()[NumberOriginControlTags.NumberOriginList.ToString()].Split(',');
            foreach (string number in numberList) {
                flatList.Add(number);
            }

            foreach (NumberOriginRegexTreeNode regexnode in node.Nodes) {
                Dictionary<string, string> nodeData = regexnode.Control.GetData();
                regexList.Add(new Regex(nodeData[NumberOriginRegexControlTags.MatchingRegex.ToString()]));
            }
        }

        #endregion

        #region protected methods

        /// <summary>
        /// The exact list is checked first, then the regexes in configuration order, and the first
        /// hit returns true.
        /// </summary>
        protected bool isValueMatched(string value) {
            if (flatList.Contains(value)) {
                return true;
            }

            // IsMatch finds a match anywhere in the value unless the pattern is anchored, so an
            // unanchored pattern such as 12 also matches 5123.
            foreach (Regex regex in regexList) {
                if (regex.IsMatch(value)) {
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
