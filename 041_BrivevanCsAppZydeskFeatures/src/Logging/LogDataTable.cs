/*
 * Defines the schema for a table of log entries: five typed columns for timestamp, log type,
 * level, message text and source.
 */
using System;
using System.Data;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Logging
{
  public class LogDataTable : DataTable
  {
    public LogDataTable()
    {
      Columns.Add("DateTime", typeof (DateTime));
      Columns.Add("Type", typeof(LogType));
      Columns.Add("Level", typeof(LogLevel));
      Columns.Add("Message", typeof(string));
      Columns.Add("Source", typeof (string));
    }
  }
}
