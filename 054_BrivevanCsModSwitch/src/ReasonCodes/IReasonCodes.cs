/*
 * Exposes the reason-code view and its wrap-up state: the callback result, whether a callback is
 * being postponed and for how long, plus the reason code list and the next callback time.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Brivevan.Cs.Mod.Switch;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Media;
using System.Diagnostics;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Data.Query;

namespace Brivevan.Cs.Mod.Switch.ReasonCodes {
    public interface IReasonCodes {
        UserControl ReasonCodeViewTest { get; }
        bool ButtonEnabled { get; set; }
        SwitchChannelCallbackStatusResult CurrentWrapUpResult { get; set; }
        bool IsPostponingCallback { get; set; }
        TimeSpan PostponeTime { get; set; }
        List<string> GetReasonCodes();
        TimeSpan GetNextCallbackTime();
    }
}
