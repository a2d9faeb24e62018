/*
 * Rewrites phone numbers with a tree of configured regex replacements. BuildRegexMap turns the
 * configuration tree into top-level ZyRegex rules, each holding child rules.
 * ProcessNumberTransformation walks that tree, and at each level the first matching pattern is
 * applied and its children are then tried on the result. Only the other party's number of a call
 * is changed, chosen by the CallType already stored in the action data.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.CallAction.action;
using Brivevan.Cs.Mod.CallAction.configuration;
using Brivevan.Cs.Mod.CallAction.configuration.controls;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.CallAction.modifiers {
    internal class NumberTransformationManager {
        #region Fields and Properties
        /// <summary>
        /// Top-level rules in configuration order, rebuilt by each BuildRegexMap call.
        /// </summary>
        private List<ZyRegex> regexList = new List<ZyRegex>();

        #endregion

        #region Constructor

        public NumberTransformationManager() {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Incoming calls get the From number transformed and outgoing calls the To number; data
        /// with any other CallType is left as is, so CallType must be set before this runs.
        /// </summary>
        public void ProcessNumberTransformation(ActionData actionData) {
            if (actionData[ActionData.ParameterID.CallType] == CallStateInfo.CallTypeInfo.IncommingCall.ToString()) {
                actionData[ActionData.ParameterID.CallFromNumber] = ProcessNumberTransformation(actionData[ActionData.ParameterID.CallFromNumber]);
            }
            else if (actionData[ActionData.ParameterID.CallType] == CallStateInfo.CallTypeInfo.OutgoingCall.ToString()) {
                actionData[ActionData.ParameterID.CallToNumber] = ProcessNumberTransformation(actionData[ActionData.ParameterID.CallToNumber]);
            }
        }

        public string ProcessNumberTransformation(string phoneNumber) {
            string transformedPhoneNumber = phoneNumber;

            transformedPhoneNumber = ProcessNumberTransformation(phoneNumber, regexList);
            if(phoneNumber != transformedPhoneNumber)
                Logger.WriteToLog(string.Format("Phone number \"{0}\" transformed into \"{1}\"", phoneNumber, transformedPhoneNumber), Logger.LogLevel.Finest);
            return transformedPhoneNumber;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Regex.Replace substitutes every match of the pattern, and the replacement may refer to
        /// groups. E.g. the pattern ^9(\d+)$ with the replacement $1 turns 9123 into 123, and then
        /// only that rule's children are tried on 123, because later rules at the same level are
        /// skipped once one matches.
        /// </summary>
        private string ProcessNumberTransformation(String phoneNumber, List<ZyRegex> regexList) {
            foreach (ZyRegex regex in regexList) {
                if (regex.IsMatch(phoneNumber)) {
                    string transformedPhoneNumber = regex.Replace(phoneNumber, regex.ReplaceRegex);
                    if (regex.RegexChildren.Count > 0)
                        transformedPhoneNumber = ProcessNumberTransformation(transformedPhoneNumber, regex.RegexChildren);
                    return transformedPhoneNumber;
                }
            }
            return phoneNumber;
        }


        /// <summary>
        /// An error while building, such as an invalid pattern or a child that is not a
        /// RegexTreeNode, is logged and leaves the list empty, so no number is transformed instead
        /// of only some rules being applied.
        /// </summary>
        public void BuildRegexMap(NumberTranslationTreeNode node, Boolean useNestedRegex) {
            regexList.Clear();
            try {
                BuildRegexMap(null, node, useNestedRegex);
            } catch (Exception ex) {
                Log.LogExceptionLowLevel("NumberTransformationManager", "BuildRegexMap error: ", ex);
                regexList.Clear();
            }

        }

        private void BuildRegexMap(ZyRegex parrentRegex, NumberTranslationTreeNode node, Boolean useNestedRegex) {
            // This is an exact type check: only a root that is itself a RegexTreeNode becomes a
            // top-level rule and the parent of its children.
            if (parrentRegex == null && node.GetType().Equals(typeof(NumberTranslationTreeNode.RegexTreeNode))) {
                Dictionary<string, string> ndodeData = ((NumberTranslationTreeNode.RegexTreeNode)node).Control.GetData();
                regexList.Add(new ZyRegex(ndodeData[regexControlTags.MatchingRegex.ToString()],
                                         ndodeData[regexControlTags.ReplaceRegex.ToString()]));
                parrentRegex = regexList[regexList.Count - 1];
            }

            // With useNestedRegex false, only such a root rule is added and its subtree is
            // ignored.
            if (useNestedRegex) {
                foreach (NumberTranslationTreeNode child in node.Nodes) {
                    Dictionary<string, string> ndodeData = ((NumberTranslationTreeNode.RegexTreeNode)child).Control.GetData();

                    // Without a parent, children become top-level rules; with a parent, they
                    // become its children, and their own children recurse under the rule just
                    // added.
                    if (parrentRegex == null) {
                        regexList.Add(new ZyRegex(ndodeData[regexControlTags.MatchingRegex.ToString()],
                                                ndodeData[regexControlTags.ReplaceRegex.ToString()]));
                        if (child.Nodes.Count > 0)
                            BuildRegexMap(regexList[regexList.Count - 1], child, useNestedRegex);
                    }
                    else {
                        parrentRegex.RegexChildren.Add(new ZyRegex(ndodeData[regexControlTags.MatchingRegex.ToString()],
                                                                 ndodeData[regexControlTags.ReplaceRegex.ToString()]));
                        if (child.Nodes.Count > 0)
                            BuildRegexMap(parrentRegex.RegexChildren[parrentRegex.RegexChildren.Count - 1], child, useNestedRegex);
                    }
                }
            }
        }


        #endregion
    }

    /// <summary>
    /// A Regex with default options that also carries its replacement string and the rules to try
    /// on its output.
    /// </summary>
    class ZyRegex : System.Text.RegularExpressions.Regex {

        private String replaceRegex;
        private List<ZyRegex> regexChildren = new List<ZyRegex>();

        public ZyRegex(string matchRegex, string replaceRegex) : base(matchRegex) {
            this.replaceRegex = replaceRegex;
        }

        public string ReplaceRegex {
            get { return replaceRegex; }
            set { replaceRegex = value; }
        }

        public List<ZyRegex> RegexChildren {
            get { return regexChildren; }
            set { regexChildren = value; }
        }

    }
}
