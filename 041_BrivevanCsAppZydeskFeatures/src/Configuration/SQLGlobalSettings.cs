/*
 * Keeps a cached Globals record for the user, read from the database. ReadFromDB and the Globals
 * getter read only while the cache still equals Globals.Empty. ReReadFromDB reads every time and
 * raises SettingsReReadFromDB only when the read reports success. ParseGlobals builds a Globals
 * from one reader row through GetFromReader. That helper returns a per-column default for a
 * missing column or DBNull, and writes each value it reads, cut to 150 characters, to the startup
 * log.
 */
using System;
using System.Linq;
using System.Data.Common;

using System.Data.SqlClient;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.ID;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
  public partial class SQLGlobalSettings
  {
    #region public methods

    #region construction/destruction
    /// <summary>
    /// TunnelItemConverter is taken from its shared Instance rather than being passed in.
    /// </summary>
    public SQLGlobalSettings(MsSqlHandler sqlhandler, Brivevan.Cs.Mod.User.User user)
    {
      this.sqlhandler = sqlhandler;
      this.user = user;
      tunnelItemConverter = TunnelItemConverter.Instance ;
    }
    #endregion
    #region public events
    public event EventHandler SettingsReReadFromDB;
    #endregion
    #region public methods
    /// <summary>
    /// Does nothing once globals differs from Globals.Empty; a failed read is only logged, and the
    /// caller is not told.
    /// </summary>
    public void ReadFromDB()
    {
      if (globals == Brivevan.Cs.App.Zydesk.Features.Configuration.Globals.Empty)
      {
        if (!ReadGlobals(user))
        {
          Log.LogWarningLowLevel(logId, "ReadFromDB. Reading Global settings failed");
        }
      }
    }
    /// <summary>
    /// Listeners are notified only when ReadGlobals reports success; a failure is logged and raises
    /// no event.
    /// </summary>
    public void ReReadFromDB()
    {
      if (!ReadGlobals(user))
      {
        Log.LogWarningLowLevel(logId, "ReReadFromDB. Reading Global settings failed");
      }
      else
      {
        if (SettingsReReadFromDB != null)
        {
          SettingsReReadFromDB(this, EventArgs.Empty);
        }
      }
    }

    #endregion
    #region public properties
    /// <summary>
    /// The result of ReadGlobals is ignored here, so a failure is not logged. Every access tries
    /// the read again for as long as globals still equals Empty.
    /// </summary>
    public Brivevan.Cs.App.Zydesk.Features.Configuration.Globals Globals
    {
      get
      {
        if (globals == Brivevan.Cs.App.Zydesk.Features.Configuration.Globals.Empty)
        {
          ReadGlobals(user);
        }
        return globals;
      }
    }
    #endregion

    #endregion
    #region private variables
    private const String logId = "SQLGlobalSettings";
    private MsSqlHandler sqlhandler;
    private Brivevan.Cs.Mod.User.User user;
    private TunnelItemConverter tunnelItemConverter;
    /// <summary>
    /// Globals.Empty serves as the "not yet read" marker that the lazy checks above compare
    /// against.
    /// </summary>
    private Globals globals = Brivevan.Cs.App.Zydesk.Features.Configuration.Globals.Empty;

    #endregion
    #region private methods
    /// <summary>
    /// Retrieves a value from a DbDataReader
    /// </summary>
    /// <typeparam name="TResult">Value type</typeparam>
    /// <param name="reader"></param>
    /// <param name="index"></param>
    /// <param name="nullresult"></param>
    /// <returns></returns>
    private TResult GetFromReader<TResult>(DbDataReader reader, String index, TResult nullresult)
    {
      // A lookup that throws, such as an unknown column name, is mapped to -1 and handled like a
      // missing column.
      int ord = -1;
      try
      {
        ord = reader.GetOrdinal(index);
      }
      catch
      {
        ord = -1;
      }

      if (ord < 0)
      {
        Log.LogErrorTopLevel(logId, $"GetFromReader could not find column {index}");
        return nullresult;
      }
      else
      {
        // The value is read by column name, so the ordinal found above serves only as the
        // existence check.
        var v = reader[index];
        if (v is DBNull)
        {
          Log.LogWarningTopLevel(logId, $"GetFromReader DBNull value read in column {index}");
          return nullresult;
        }
        else
        {

          Log.LogOkLowLevel(logId, $"GetFromReader. column = {index}, value = {v}");
 
          string msgvalue = v.ToString();
          // Shortens only the startup-log copy: a 200-character value is logged as its first 150
          // characters plus "...". The low-level log above still records the full value.
          if(msgvalue.Length > 150)
          {
            msgvalue = msgvalue.Substring(0,150) + "...";
          }

          Program.AddToStartupLog(logId, index +" = " +  msgvalue);
          // TResult is inferred from nullresult, so the boxed column value must be exactly that
          // type. For example, the 5060 default makes SoftphoneServerPort an int read.
          return (TResult)v;
        }
      }
    }

    /// <summary>
    /// Parses and returns a Globals structure from a DbDataReader
    /// </summary>
    /// <param name="reader"></param>
    /// <returns></returns>
    private Globals ParseGlobals(DbDataReader reader)
    {
      // Missing or NULL columns take the defaults given here: port 5060, transport "udp",
      // siptrunkModeId 1, maxCbPostpones -1. usePjsipTransport is always false, not read from the
      // row.
      return new Globals(
          softphoneServerIp: GetFromReader(reader, "SoftphoneServerIP", String.Empty),
          softphoneServerPort: GetFromReader(reader, "SoftphoneServerPort", 5060),
          softphoneOutboundProxy: GetFromReader(reader, "SoftphoneServerProxy", String.Empty),
          queueManagerIp: GetFromReader(reader, "QueueManagerIP", String.Empty),
          queueManagerPort: GetFromReader(reader, "QueueManagerPort", 0),
          internTrunk: GetFromReader(reader, "InternTrunk", String.Empty),
          externTrunk: GetFromReader(reader, "ExternTrunk", String.Empty),
          lyncVmTrunk: GetFromReader(reader, "LyncVmTrunk", String.Empty),
          internPrefix: GetFromReader(reader, "InternPrefix", String.Empty),
          externPrefix: GetFromReader(reader, "ExternPrefix", String.Empty),
          internAlwaysUseANumber: GetFromReader(reader, "InternAlwaysUseANumber", false),
          externAlwaysUseANumber: GetFromReader(reader, "ExternAlwaysUseANumber", false),
          dialLanguage: GetFromReader(reader, "dialLanguage", String.Empty),
          dialMoH: GetFromReader(reader, "dialMoH", String.Empty),
          softphoneServerTransport: GetFromReader(reader, "SoftphoneServerTransport", "udp"),
          usePjsipTransport: false,
          personalQueue: GetFromReader(reader, "personalQueueName", String.Empty),
          personalQueueNumber: GetFromReader(reader, "personalQueueNumber", String.Empty),
          redirectPersonal: GetFromReader(reader, "redirectPersonal", false),
          siptrunkModeId: GetFromReader(reader, "siptrunkModeID", 1),
          emailSignature: GetFromReader(reader, "emailSignature", ""),
          chatDisplayname: GetFromReader(reader, "chatDisplayname", ""),
          overrideSmsText: GetFromReader(reader, "sms_use_custom", false),
          smsOverrideText: GetFromReader(reader, "sms_custom_text", ""),
          maxCbPostpones: GetFromReader(reader, "maxCbPostpones", -1));
    }
    #endregion
  }
}
