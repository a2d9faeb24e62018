/*
 * Classifies a phone number as internal or external: the configuration names which origin a match
 * means, and a number that matches neither the list nor the regexes of the base class gets the
 * other origin.
 */
using System;
using Brivevan.Cs.Mod.CallAction.action;
using Brivevan.Cs.Mod.CallAction.configuration;
using Brivevan.Cs.Mod.CallAction.configuration.controls;

namespace Brivevan.Cs.Mod.CallAction.modifiers {
    public class NumberOriginManager : RegexListMatchManager {
        #region Fields and properties
        public enum PhoneNumberOrigin { AllOrigins, InternalOrigin, ExternalOrigin };
        /// <summary>
        /// Both fields hold AllOrigins, the enum's first value, until BuildRegexAndList runs.
        /// </summary>
        private PhoneNumberOrigin matched;
        private PhoneNumberOrigin nonMatched;

        #endregion

        #region Constructor

        public NumberOriginManager() {
        }

        #endregion

        #region Public methods

        public override void BuildRegexAndList(NumberOriginTreeNode node) {
            base.BuildRegexAndList(node);
            String matchedString = node.Control.GetData()[NumberOriginControlTags.NumberOriginMatch.ToString()];
            matched = (PhoneNumberOrigin)Enum.Parse(typeof(PhoneNumberOrigin), matchedString);
            // E.g. a matched value of ExternalOrigin gives InternalOrigin, and InternalOrigin or
            // AllOrigins gives ExternalOrigin.
            nonMatched = matched == PhoneNumberOrigin.ExternalOrigin ? PhoneNumberOrigin.InternalOrigin : PhoneNumberOrigin.ExternalOrigin;
        }

        public NumberOriginManager.PhoneNumberOrigin GetPhoneNumberOrigin(string number) {
            if (!isValueMatched(number)) {
                return nonMatched;
            }
            return matched;
        }

        #endregion
    }
}
