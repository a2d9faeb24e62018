/*
 * Value that raises ValueChanged and says whether changes need a restart.
 */
using System;
using System.Data.SqlClient;

namespace Brivevan.Cs.Lib.Configuration
{
    public interface ITerminalValue
    {
        bool RequiresRestart { get; }
        event System.EventHandler ValueChanged;
    }
}
