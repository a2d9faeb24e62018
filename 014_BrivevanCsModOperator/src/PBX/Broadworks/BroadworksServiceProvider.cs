/*
 * Caches the set of BroadWorks services assigned to each numeric user id, loading entries from SQL
 * Server through a stored procedure. Read is the override that loads the given keys. It groups the
 * returned rows by user id and hands back one set per user found. HasService looks a user up
 * through FromKey and tests whether the set holds a service. Equality goes by service name only,
 * so a well-known service constant matches that user's row.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Brivevan.Cs.Mod.Operator.PBX.Broadworks
{
  using Lib.Data;
  using Lib.Data.Sql;

  public class BroadworksServiceProvider : DataCacheProvider<int, HashSet<BroadworksUserService>>
  {
    /// <summary>
    /// The same set object is returned as the default every time, so adding to it would change the
    /// default for every caller.
    /// </summary>
    private HashSet<BroadworksUserService>
      empty = new HashSet<BroadworksUserService>();

    private MsSqlHandler
      sqlhandler;

    public BroadworksServiceProvider(MsSqlHandler sqlhandler)
    {
      this.sqlhandler = sqlhandler;
    }

    protected override bool IsConnected
    {
      // Cache connectivity follows the state of the SQL handler passed in.
      get { return sqlhandler.IsOpen; }
    }

    protected override HashSet<BroadworksUserService> DefaultValue
    {
      get { return empty; }
    }

    public bool HasService(int usrid, BroadworksUserService service)
    {
      // A failed lookup counts as not having the service, not as an error.
      if (FromKey(usrid, out HashSet<BroadworksUserService> query) == false)
      {
        return false;
      }
      return query.Contains(service);
    }

    protected override KeyValuePair<int, HashSet<BroadworksUserService>>[] Read(int[] keys)
    {
      var
        list = new List<KeyValuePair<int, HashSet<BroadworksUserService>>>();
      StringBuilder
        sb = new StringBuilder();
      // The argument starts with 0 so it is never empty and each key can follow a leading comma;
      // for keys 12 and 34 the procedure receives '0, 12, 34'.
      sb.Append("0");
      for (int i = 0; i < keys.Length; i++)
      {
        sb.AppendFormat(", {0}", keys[i]);
      }
      StringBuilder
          str = new StringBuilder();
      str.AppendLine("exec zydesk_get_key_value_pair '" + sb.ToString() + "'");
      Log.LogOkLowLevel("Broadworks/Services/Subscription", "Subscribing usr ids: " + sb.ToString());
      Dictionary<int, List<BroadworksUserService>>
        usrdict = new Dictionary<int, List<BroadworksUserService>>();
      // Each row becomes one service; rows are grouped by their UsrId, and requested users with no
      // rows produce no pair.
      foreach (var r in sqlhandler.Request<BroadworksUserService>(new Statement(str), reader => BroadworksUserService.FromSqlReader(reader)))
      {
        if (usrdict.ContainsKey(r.UsrId) == false)
        {
          usrdict[r.UsrId] = new List<BroadworksUserService>();
        }
        usrdict[r.UsrId].Add(r);
      }
      foreach (var k in usrdict.Keys)
      {
        // Sorting uses the ServiceName comparison, but the HashSet built next does not keep that
        // order; rows with the same name collapse into one entry.
        usrdict[k].Sort();
        list.Add(new KeyValuePair<int, HashSet<BroadworksUserService>>(k, new HashSet<BroadworksUserService>(usrdict[k])));
      }
      return list.ToArray();
    }
  }
}
