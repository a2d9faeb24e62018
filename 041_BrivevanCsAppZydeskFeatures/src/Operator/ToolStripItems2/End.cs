/*
 * Sets up a call-ending toolbar action: its label, its end-call icon with white made transparent
 * and, when requested, the end-call shortcut from the operator configuration, then hooks its
 * checked-state handler.
 */
using System;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Data;
using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2
{
    partial class End : PhoneAction
    {
        public End(string itemid, string logicalGroup, CallCenter callcenter, IncommingCallsView callsview, OperatorLineStateColumn operatorcolumn, OperatorConfig config, string name, PhoneActionTargetHandler targethandler, bool setShortcut)
            : base(itemid, logicalGroup, callcenter, callsview, operatorcolumn, config, targethandler)
        {
            Text = name;

            Bitmap img = Properties.Resources.phoneend;
            img.MakeTransparent(Color.White);
            
            Image = img;

            if (setShortcut)
            {
                KeyShortcut = config.Shortcuts.EndCall;
            }
            CheckedChanged += new EventHandler(End_CheckedChanged);
        }

        /// <summary>
        /// Returns true only for call-center invalidation and selected-call changes; every other
        /// notification kind yields false.
        /// </summary>
        protected override bool SetEnabled(SetEnabledInvalidte value)
        {
            return (value == SetEnabledInvalidte.CallcenterInvalidated || value == SetEnabledInvalidte.CallSelectedChanged);
        }


    }
}
