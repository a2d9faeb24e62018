/*
 * Reads and changes user directory data for one signed-in user and one profile. Most queries are
 * built by UserParser, run through msqlHandler.Request with a row-mapping delegate, and any
 * failure is logged and turned into an empty array, null, false, zero or an empty value instead of
 * an exception. Queries scoped to the signed-in user need SetProfileId and SetUsrDnAndIsAdmin to
 * be called first, or the ProfileId and UsrDn getters throw. The list methods that lock or filter
 * on known users also need the UserBaseProvider property assigned first. The SOAP region sends
 * user edits, creation and deletion through GateKeeper, and results come back through callbacks.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.GateKeeper;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.User;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.ID;

using ExtensionFieldName = Brivevan.Cs.Mod.User.ExtendedDirectory.FieldName;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;

namespace Brivevan.Cs.Mod.User {
  public class UserProvider {

    /// <summary>
    /// Receives the EditUserData that GateKeeper passes back from a user lookup by dn.
    /// </summary>
    public delegate void UserFromDnCallback( EditUserData customUserDn );

    /// <summary>
    /// Receives the dn of a custom user once GateKeeper reports the creation.
    /// </summary>
    public delegate void UserCreatedCallback( string customUserDn );

    /// <summary>
    /// Receives the dn that was asked for and whether GateKeeper reported the delete as Ok.
    /// </summary>
    public delegate void CustomUserDeletedCallback( string customUserDn, bool success );


    /// <summary>
    /// Tag passed to every Log call in this class so its entries can be told apart.
    /// </summary>
    static string logId = "UserProvider";
    MsSqlHandler msqlHandler;
    GateKeeper gateKeeper;
    /// <summary>
    /// Zero means no profile has been selected, and the ProfileId getter throws on it.
    /// </summary>
    private int profile_id = 0;
    /// <summary>
    /// Empty means no user has been identified yet, and the UsrDn getter throws on it.
    /// </summary>
    private string usrdn = string.Empty;
    private bool isadmin = false;

    UserParser userParser;
    UserBaseProvider userbaseprovider;


    /// <summary>
    /// Many query methods read this before their try block, so the "Profile is not yet selected"
    /// exception reaches the caller instead of being logged.
    /// </summary>
    private int ProfileId {
      get {
        if ( profile_id == 0 ) {
          throw new Exception( "Profile is not yet selected" );
        }
        return profile_id;
      }
    }
    /// <summary>
    /// Throws on null or empty, so a caller passing an empty dn to SetUsrDnAndIsAdmin still gets
    /// "Usr is not yet identified" on the next scoped query.
    /// </summary>
    private string UsrDn {
      get {
        if ( string.IsNullOrEmpty( usrdn ) ) {
          throw new Exception( "Usr is not yet identified" );
        }
        return usrdn;
      }
    }
    private bool IsAdmin { get { return isadmin; } }


    /// <summary>
    /// There is no check on the value, so passing 0 puts the provider back into the "not yet
    /// selected" state.
    /// </summary>
    public void SetProfileId( int pid ) {
      this.profile_id = pid;
    }

    /// <summary>
    /// The admin flag is only read by GetUserBaseEntriesFromProfile, where it is passed to the
    /// query.
    /// </summary>
    public void SetUsrDnAndIsAdmin( string usrdn, bool isadmin ) {
      this.usrdn = usrdn;
      this.isadmin = isadmin;
    }

    public bool HasBackendConnection {
      get {
        return msqlHandler.IsOpen;
      }
    }

    public UserParser Parser {
      get {
        return userParser;
      }
    }

    /// <summary>
    /// The constructor does not set this, so it stays null until assigned. The locked list methods,
    /// IsCustomUserAvailable, GetUserProxyValues and CreateCustomUserGateKeeper all go through it.
    /// </summary>
    public UserBaseProvider UserBaseProvider {
      get {
        return userbaseprovider;
      }
      set {
        userbaseprovider = value;
      }
    }

    /// <summary>
    /// Raised only through OnUpdate.
    /// </summary>
    public event EventHandler Update;

    /// <summary>
    /// The database version is read here, once, so the parser's version choice is fixed when the
    /// provider is built.
    /// </summary>
    public UserProvider( MsSqlHandler msqlHandler, GateKeeper gateKeeper ) {
      this.msqlHandler = msqlHandler;
      this.userParser = new UserParser();
      this.gateKeeper = gateKeeper;

      SetIsDB17OrGreater();
    }

    /// <summary>
    /// A failure is logged and swallowed, so the parser keeps whatever version setting it had
    /// before.
    /// </summary>
    private void SetIsDB17OrGreater() {
      try {
        int db_version = msqlHandler.DBVersion;
        userParser.SetIsDB17OrGreater( db_version );

      } catch ( Exception ex ) {
        Log.LogExceptionLowLevel( logId, "SetIsDB17OrGreater: Failed", ex );
      }
    }


    /// <summary>
    /// Holds one row of the dn/smtp query: column 0 is the dn and column 1 is the smtp value.
    /// </summary>
    struct DnSmtp {
      public readonly string Dn;
      public readonly string Smtp;
      public DnSmtp( string dn, string smtp ) {
        this.Dn = dn;
        this.Smtp = smtp;
      }
    }

    /// <summary>
    /// Succeeds only when exactly one row matches. For zero rows or for several rows, both out
    /// values are set to empty strings and false is returned. When several rows match, every pair
    /// is logged, for example two rows give "dn1/smtp1, dn2/smtp2".
    /// </summary>
    public bool GetUsrDnSmtp( string username, out string dn, out string smtp ) {
      try {
        Statement stmt = userParser.SelectDnSmt( username );
        DnSmtp[] dnsmtp = msqlHandler.Request<DnSmtp>( stmt,
          ( reader ) => new DnSmtp( reader.GetString( 0 ), reader.GetString( 1 ) ) );

        if ( dnsmtp.Length == 1 ) {
          dn = dnsmtp[ 0 ].Dn;
          smtp = dnsmtp[ 0 ].Smtp;
          return true;
        } else {
          StringBuilder sb = new StringBuilder();

          foreach ( DnSmtp ue in dnsmtp ) {
            if ( sb.Length > 0 ) {
              sb.Append( ", " );
            }

            sb.AppendFormat( "{0}/{1}", ue.Dn, ue.Smtp );
          }

          // The placeholders are numbered in reverse: {1} is filled with the username and {0} with
          // the joined pairs.
          Log.LogErrorTopLevel( logId, string.Format( "GetUsrDnSmtp: Could not locate user from username '{1}'. Result = {0}", sb.ToString(), username ) );
        }

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "GetUsrDn: Could not locate user", ex );
      }
      // Both the row-count path and the exception path end here, so the out parameters are always
      // assigned before returning false.
      dn = string.Empty;
      smtp = string.Empty;
      return false;
    }

    #region User image / extensions

    /// <summary>
    /// A failing delete is only logged; the caller gets no signal that nothing was removed.
    /// </summary>
    public void DelUserExtension( string dn, ExtensionFieldName fname ) {
      try {
        Statement statement = userParser.DeleteUserExtension( dn, fname );
        msqlHandler.Request( statement );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "DelUserExtension: Could not delete extension", ex );
      }
    }

    public UserExtension[] GetUserExtensionsFromDn( string dn ) {
      // Starting with an empty array means a failed query returns zero extensions, never null.
      UserExtension[] ext = new UserExtension[ 0 ];
      try {
        Statement statement = userParser.SelectUsrExtensionsFromDn( dn );
        ext = msqlHandler.Request<UserExtension>( statement, userParser.ParseExtension );
      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "GetMSUserExtensions: Could not read extensions", ex );
      }
      return ext;
    }

    /// <summary>
    /// When the connection is closed, no query is built and an empty array is returned without any
    /// log entry.
    /// </summary>
    public User[] GetUsers() {
      if ( msqlHandler.IsOpen ) {
        Statement statement = userParser.SelectAllUsers();
        try {
          return msqlHandler.Request<User>( statement, userParser.ParseUser );

        } catch ( Exception e ) {
          Log.LogExceptionTopLevel( logId, "getUsers: Could load users: " + statement.Value, e );
        }
      }
      return new User[ 0 ];
    }

    /// <summary>
    /// There is no try block here, so any database error goes to the caller.
    /// </summary>
    internal ExtendedDirectory.ExtendedCol[] EnabledExtendedCols() {
      return msqlHandler.Request<ExtendedDirectory.ExtendedCol>( new Statement( "EXEC zydesk_usr_field_col_get" ), userParser.ParseExtensionCol );
    }

    /// <summary>
    /// There is no try block here either, so a failed write goes to the caller rather than being
    /// logged.
    /// </summary>
    internal void UpdateUserExtensions( string dn, UserExtension[] extensions ) {
      Statement statement = userParser.SetUserExtensions( dn, extensions );
      msqlHandler.Request( statement );
    }

    #endregion


    #region Telphone book


    /// <summary>
    /// A DBNull column becomes an empty string. Any other value is cast straight to string, so a
    /// non-string column throws InvalidCastException.
    /// </summary>
    string GetString( DbDataReader reader, int index ) {
      object value = reader.GetValue( index );
      if ( value is DBNull ) {
        return string.Empty;
      } else {
        return (string)value;
      }
    }


    /// <summary>
    /// Request&lt;bool&gt; is used only to visit each row: every row's ten columns are handed to
    /// map.AddUserInfo, and the bool array that comes back is thrown away. There is no try block,
    /// so errors go to the caller.
    /// </summary>
    public UserCallInfoMap GetAllCallinformation() {
      UserCallInfoMap map = new UserCallInfoMap();

      Statement statement = userParser.SelectAllUserPhoneNumberValues();
      msqlHandler.Request<bool>( statement, ( r ) =>
        map.AddUserInfo( GetString( r, 0 ), GetString( r, 1 ), GetString( r, 2 ), GetString( r, 3 ), GetString( r, 4 ), GetString( r, 5 ), GetString( r, 6 ), GetString( r, 7 ), GetString( r, 8 ), GetString( r, 9 ) ) );

      return map;
    }

    public CallInformation GetCallinformationFromPhonenumber( string number ) {

      // An empty or null number returns CallInformation.Empty without touching the database.
      if ( string.IsNullOrEmpty( number ) ) {

        Log.LogOkLowLevel( logId, "GetCallinformationFromPhonenumber. Empty number. No result found!" );
        return CallInformation.Empty;
      }

      // Calls the stored procedure with @exactSearch set to true, and passes the number as a
      // parameter rather than joining it into the command text.
      SqlCommand stmt = new SqlCommand();
      stmt.CommandText = "sel_user_from_number_2";
      stmt.CommandType = CommandType.StoredProcedure;

      stmt.Parameters.AddWithValue( "@number", number );
      stmt.Parameters.AddWithValue( "@exactSearch", true );

      try {
        CallInformation[] callinfos = msqlHandler.Request<CallInformation>( stmt, userParser.ParseCallInformation );

        // When several rows match, only the first is returned. The rest are ignored, and nothing
        // is logged about them.
        if ( callinfos.Length > 0 ) {

          Log.LogOkLowLevel( logId, "GetCallinformationFromPhonenumber. number = " + number + ". Result: Dn = " + callinfos[ 0 ].Dn + ", Name = " + callinfos[ 0 ].Name );
          return callinfos[ 0 ];
        } else {

          Log.LogOkLowLevel( logId, "GetCallinformationFromPhonenumber. number = " + number + ". No result found!" );
        }

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get callinformation from phonenumber: " + number, ex );
      }

      return CallInformation.Empty;
    }

    #endregion

    #region Search


    /// <summary>
    /// Each dn returned can add up to two entries: the values that User.DnOFromDN and
    /// User.DnOU1FromDN give for it, with empty results skipped. The list is then sorted and
    /// adjacent duplicates are dropped. If the query fails, values stays null and an empty list is
    /// returned.
    /// </summary>
    public IEnumerable<string> GetDnOValues( params UsrTypeName[] usertypes ) {

      List<string> ret = new List<string>();
      string[] values = null;

      // This is built outside the try, so a missing profile or user throws to the caller.
      Statement statement = userParser.SelectDnOValues( UsrDn, ProfileId, usertypes );
      try {
        values = msqlHandler.Request<string>( statement,
          ( r ) => r.GetString( 0 ) );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get DnO values: " + statement.Value, ex );
      }

      if ( values == null )
        return ret;

      foreach ( string dn in values ) {
        string DnO = User.DnOFromDN( dn );
        if ( !string.IsNullOrEmpty( DnO ) ) {
          ret.Add( DnO );
        }
        string DnOU1 = User.DnOU1FromDN( dn );
        if ( !string.IsNullOrEmpty( DnOU1 ) ) {
          ret.Add( DnOU1 );
        }
      }

      ret.Sort();
      // After a removal, i-- keeps the index on the same slot so runs of duplicates fully
      // collapse. For example, ["b","a","b"] sorts to ["a","b","b"]; at i=2 the second "b" is
      // removed, and the loop ends with ["a","b"].
      for ( int i = 1; i < ret.Count; i++ ) {
        if ( ret[ i ].Equals( ret[ i - 1 ] ) ) {
          ret.RemoveAt( i-- );
        }
      }

      return ret;
    }


    /// <summary>
    /// Reads column 0 of the first row. An empty result throws IndexOutOfRangeException inside the
    /// try and gives 0. Because UsrDn and ProfileId are read inside the try here, a missing profile
    /// or user also gives 0 and a log entry instead of an exception.
    /// </summary>
    public int GetRoomsCount() {
      try {
        return msqlHandler.Request<int>( userParser.SelectRoomsCount( UsrDn, ProfileId ), (r) => r.GetInt32(0) )[0];
      }catch( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get room count", ex );
        return 0;
      }
    }

    /// <summary>
    /// This is an iterator, so nothing runs until the result is first enumerated. A missing profile
    /// or user throws at that point, not at the call. The whole array is loaded before the first
    /// room is yielded.
    /// </summary>
    public IEnumerable<Room> GetRooms( string dno ) {

      Statement statement = userParser.SelectRooms( UsrDn, ProfileId, dno );
      Room[] rooms = null;
      try {
        rooms = msqlHandler.Request<Room>( statement, userParser.ParseRoom );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get rooms: " + statement.Value, ex );
      }

      if ( rooms == null ) {
        yield break;
      }

      foreach ( Room room in rooms ) {
        yield return room;
      }
    }

    /// <summary>
    /// Same flow as the dno overload, but with no dno value given to the statement.
    /// </summary>
    public IEnumerable<Room> GetRooms() {

      Statement statement = userParser.SelectRooms( UsrDn, ProfileId );
      Room[] rooms = null;
      try {
        rooms = msqlHandler.Request<Room>( statement, userParser.ParseRoom );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get rooms: " + statement.Value, ex );
      }

      if ( rooms == null ) {
        yield break;
      }

      foreach ( Room room in rooms ) {
        yield return room;
      }
    }

    /// <summary>
    /// Same pattern as GetRoomsCount: an empty result, a failed query or a missing profile all give
    /// 0 and a log entry.
    /// </summary>
    public int GetResourcesCount() {
      try {
        return msqlHandler.Request<int>( userParser.SelectResourcesCount( UsrDn, ProfileId ), ( r ) => r.GetInt32( 0 ) )[ 0 ];
      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get resource count", ex );
        return 0;
      }
    }

    /// <summary>
    /// This is an iterator: the query runs on first enumeration, and a failed query yields nothing.
    /// </summary>
    public IEnumerable<Resource> GetResources( string dno ) {

      Statement statement = userParser.SelectResources( UsrDn, ProfileId, dno );
      Resource[] resources = null;
      try {
        resources = msqlHandler.Request<Resource>( statement, userParser.ParseResource );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get resources: " + statement.Value, ex );
      }

      if ( resources == null ) {
        yield break;
      }

      foreach ( Resource resource in resources ) {
        yield return resource;
      }
    }

    /// <summary>
    /// Same single-value pattern as the other count methods; any failure gives 0.
    /// </summary>
    public int GetHuntGroupsCount() {
      try {
        return msqlHandler.Request<int>( userParser.SelectHuntGroupsCount( UsrDn, ProfileId ), ( r ) => r.GetInt32( 0 ) )[ 0 ];
      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get huntgroup count", ex );
        return 0;
      }
    }

    /// <summary>
    /// This is an iterator: the query runs on first enumeration, and a failed query yields an empty
    /// sequence.
    /// </summary>
    public IEnumerable<HuntGroup> GetHuntGroups( string dno ) {

      Statement statement = userParser.SelectHuntGroups( UsrDn, ProfileId );
      HuntGroup[] hunts = null;
      try {
        hunts = msqlHandler.Request<HuntGroup>( statement, userParser.ParseHuntGroup );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get huntgroups: " + statement.Value, ex );
      }

      if ( hunts == null ) {
        yield break;
      }

      foreach ( HuntGroup hunt in hunts ) {
        yield return hunt;
      }
    }

    /// <summary>
    /// Same single-value pattern as the other count methods; any failure gives 0.
    /// </summary>
    public int GetOrganizationCount() {
      try {
        return msqlHandler.Request<int>( userParser.SelectOrganizationCount( UsrDn, ProfileId ), ( r ) => r.GetInt32( 0 ) )[ 0 ];
      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get organization count", ex );
        return 0;
      }
    }

    /// <summary>
    /// This is an iterator with the same deferred query and the same empty result on failure as
    /// GetRooms.
    /// </summary>
    public IEnumerable<Organization> GetOrganization( string dno ) {

      Statement statement = userParser.SelectOrganization( UsrDn, ProfileId );
      Organization[] organizations = null;
      try {
        organizations = msqlHandler.Request<Organization>( statement, userParser.ParseOrganization );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get organizations: " + statement.Value, ex );
      }

      if ( organizations == null ) {
        yield break;
      }

      foreach ( Organization organization in organizations ) {
        yield return organization;
      }
    }

    /// <summary>
    /// Same single-value pattern as the other count methods; any failure gives 0.
    /// </summary>
    public int GetQueuesCount() {
      try {
        return msqlHandler.Request<int>( userParser.SelectQueuesCount( UsrDn, ProfileId ), ( r ) => r.GetInt32( 0 ) )[ 0 ];
      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get queue count", ex );
        return 0;
      }
    }

    /// <summary>
    /// This is an iterator: the query runs on first enumeration, and a failed query yields nothing.
    /// </summary>
    public IEnumerable<Queue> GetQueues( string dno ) {

      Statement statement = userParser.SelectQueues( UsrDn, ProfileId );
      Queue[] queues = null;
      try {
        queues = msqlHandler.Request<Queue>( statement, userParser.ParseQueue );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not get queues: " + statement.Value, ex );
      }

      if ( queues == null ) {
        yield break;
      }

      foreach ( Queue queue in queues ) {
        yield return queue;
      }
    }
    #endregion Search

    #region SOAP

    /// <summary>
    /// getResult is not checked, so the callback gets whatever userdata GateKeeper passes, even
    /// when the lookup failed. Exceptions are caught here only while GetUser is on the call stack.
    /// </summary>
    public void GetUserFromDnGateKeeper( string dn, UserFromDnCallback callback ) {
      try {
        EditUserData userEditData = null;

        gateKeeper.User.GetUser( dn,
         ( getResult, userdata ) => {
           callback( userdata );
           userEditData = userdata;

         } );
      } catch ( Exception ex ) {
        Log.LogExceptionLowLevel( logId, "GetUserFromDnGateKeeper failed: ", ex );
      }
    }

    /// <summary>
    /// Nothing waits here: the method returns the Ok of whatever result exists when SetUser
    /// returns. If the result callback has not run by then, that is the initial Timeout_VZ result.
    /// </summary>
    public bool EditUserDataGateKeeper( string dn, EditUserData usereditdata, GateKeeper.OnDoneCallback onDoneCallback ) {
      try {
        GateKeeperResult result = new GateKeeperResult( Result.Timeout_VZ );
        gateKeeper.User.SetUser( dn, usereditdata, onDoneCallback, setResult => result = setResult );

        return result.Ok;

      } catch ( Exception ex ) {
        Log.LogExceptionLowLevel( logId, "EditUserDataGateKeeper failed: ", ex );
      }
      return false;
    }

    /// <summary>
    /// Blocks the calling thread for up to 5000 ms on the event. The return value of WaitOne is not
    /// checked, so if the callback arrives after, for example, 6 seconds, the Ok of the initial
    /// Timeout_VZ result is returned.
    /// </summary>
    public bool EditUserDataGateKeeper( string dn, EditUserData usereditdata ) {
      try {
        AutoResetEvent ev = new AutoResetEvent( false );
        GateKeeperResult result = new GateKeeperResult( Result.Timeout_VZ );

        gateKeeper.User.SetUser( dn, usereditdata, setResult => {
          result = setResult;
          ev.Set();
        } );
        ev.WaitOne( 5000 );

        return result.Ok;

      } catch ( Exception ex ) {
        Log.LogExceptionLowLevel( logId, "EditUserDataGateKeeper failed: ", ex );
      }
      return false;
    }

    /// <summary>
    /// setResult is not checked. When GateKeeper calls back, the new dn is first handed to
    /// UserBaseProvider.RequestUserLoad and only then to the caller's callback. Because of that
    /// order, the load request is always made before the caller is notified.
    /// </summary>
    public void CreateCustomUserGateKeeper( UserCreatedCallback userCreated ) {
      try {
        gateKeeper.User.CreateCustomUser( ( setResult, dn ) => {
          UserBaseProvider.RequestUserLoad( dn );
          userCreated( dn );
        } );

      } catch ( Exception ex ) {
        Log.LogExceptionLowLevel( logId, "CreateCustomUserGateKeeper failed: ", ex );
      }
    }

    /// <summary>
    /// Turns setResult.Ok into the bool argument, and always passes back the same dn that was asked
    /// for.
    /// </summary>
    public void DeleteCustomUserGateKeeper( string dn, CustomUserDeletedCallback callback ) {
      try {
        gateKeeper.User.DeleteCustomUser( dn, setResult => {
          if ( setResult.Ok ) {
            callback( dn, true );
          } else {
            callback( dn, false );
          }
        } );
      } catch ( Exception ex ) {
        Log.LogExceptionLowLevel( logId, "DeleteCustomUserGateKeeper failed: ", ex );
      }
    }

    #endregion SOAP



    #region Request By Dn, Id, Smtp, Name


    /// <summary>
    /// Exactly one row gives that user. Zero rows logs a message saying nothing came back, and
    /// several rows logs all their dns; in both cases, and on an exception, null is returned.
    /// </summary>
    public User GetUserFromDn( string dn ) {
      try {
        Statement stmt = userParser.SelectUserFromDn( dn );
        List<User> results = new List<User>( msqlHandler.Request<User>( stmt, userParser.ParseUser ) );

        if ( results.Count == 1 ) {
          return results[ 0 ];
        } else {
          StringBuilder sb = new StringBuilder();
          if ( results.Count > 0 ) {
            foreach ( User ue in results ) {
              if ( sb.Length > 0 ) {
                sb.Append( ", " );
              }
              sb.Append( ue.Dn );
            }

          } else {
            sb.Append( "No records returned from database (probably due to database timeout)" );
          }

          Log.LogErrorTopLevel( logId, string.Format( "UserProvider.GetLocalUser(dn): Could not locate user from dn '{1}'. Result = {0}", sb.ToString(), dn ) );
        }

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "GetLocalUser(dn): Could not locate user", ex );
      }
      return null;
    }

    /// <summary>
    /// Zero rows is logged only as a low-level warning, several rows as an error; any result other
    /// than one row returns null.
    /// </summary>
    public User GetUserFromId( int usr_id ) {
      try {
        Statement stmt = userParser.SelectUserFromId( usr_id );
        List<User> results = new List<User>( msqlHandler.Request<User>( stmt, userParser.ParseUser ) );

        if ( results.Count == 1 ) {
          return results[ 0 ];
        } else {
          if ( results.Count == 0 ) {
            Log.LogWarningLowLevel( logId, string.Format( "UserProvider.GetLocalUser(id): Could not locate user from id {0}. Probably Custom User", usr_id ) );
          } else {
            StringBuilder sb = new StringBuilder();
            foreach ( User ue in results ) {
              if ( sb.Length > 0 ) {
                sb.Append( ", " );
              }
              sb.Append( ue.Dn );
            }

            Log.LogErrorTopLevel( logId, string.Format( "UserProvider.GetLocalUser(id): Could not locate user from id '{1}'. Result = {0}", sb.ToString(), usr_id ) );
          }
        }

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "GetLocalUser(id): Could not locate user", ex );
      }
      return null;
    }


    #endregion Request By Dn, Id, Smtp, Name

    #region User list requests

    /// <summary>
    /// This is an iterator: the statement is built and run on first enumeration, so a missing
    /// profile or user throws then. A failed query ends the sequence with no items.
    /// </summary>
    public IEnumerable<User> GetUsers( string dNo, params UsrTypeName[] usertypes ) {

      Statement statement = userParser.SelectUsers( UsrDn, ProfileId, dNo, usertypes );
      User[] users = null;
      try {
        users = msqlHandler.Request<User>( statement, userParser.ParseUser );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Error getting users", ex );
      }

      if ( users == null ) {
        yield break;
      }

      foreach ( User user in users ) {
        yield return user;
      }
    }

    /// <summary>
    /// Adds every returned row while holding the base-provider lock, with no ContainsDn filter.
    /// There is no try, so errors go to the caller, and the using block still releases the lock.
    /// </summary>
    public List<User> GetQueues( params UsrTypeName[] usertypes ) {
      List<User> ret = new List<User>();
      Statement statement = userParser.SelectUsersNoCustom( UsrDn, ProfileId, usertypes );

      using ( userbaseprovider.RequireLock() ) {
        foreach ( User user in msqlHandler.Request<User>( statement, userParser.ParseUser ) ) {
          ret.Add( user );
        }
      }

      return ret;
    }

    /// <summary>
    /// Keeps only rows whose dn is known to userbaseprovider. The lock is held across the query and
    /// the checks, so the membership check cannot change partway through. Database errors go to the
    /// caller.
    /// </summary>
    public List<User> GetUsersNoCustom( params UsrTypeName[] usertypes ) {
      List<User> ret = new List<User>();
      Statement statement = userParser.SelectUsersNoCustom( UsrDn, ProfileId, usertypes );

      using ( userbaseprovider.RequireLock() ) {
        foreach ( User user in msqlHandler.Request<User>( statement, userParser.ParseUser ) ) {
          if ( userbaseprovider.ContainsDn( user.Dn ) ) {
            ret.Add( user );
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Same locked fetch-and-filter as GetUsersNoCustom, using the statement that includes all user
    /// kinds.
    /// </summary>
    public List<User> GetUsers( params UsrTypeName[] usertypes ) {
      List<User> ret = new List<User>();
      Statement statement = userParser.SelectUsers( UsrDn, ProfileId, usertypes );

      using ( userbaseprovider.RequireLock() ) {
        foreach ( User user in msqlHandler.Request<User>( statement, userParser.ParseUser ) ) {
          if ( userbaseprovider.ContainsDn( user.Dn ) ) {
            ret.Add( user );
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Same locked fetch-and-filter, using the statement that includes queues.
    /// </summary>
    public List<User> GetUsersWithQueues( params UsrTypeName[] usertypes ) {
      List<User> ret = new List<User>();
      Statement statement = userParser.SelectUsersWithQueues( UsrDn, ProfileId, usertypes );

      using ( userbaseprovider.RequireLock() ) {
        foreach ( User user in msqlHandler.Request<User>( statement, userParser.ParseUser ) ) {
          if ( userbaseprovider.ContainsDn( user.Dn ) ) {
            ret.Add( user );
          }
        }
      }

      return ret;
    }


    /// <summary>
    /// Room and Resource use dn as the filter value for their statements. Any other type ignores dn
    /// and fetches all users. For example, UsrTypeName.Room with dn "x" runs SelectRooms(UsrDn,
    /// ProfileId, "x"). Every statement's rows are parsed with ParseUser and filtered by
    /// ContainsDn.
    /// </summary>
    public List<User> GetUsersWithDn( UsrTypeName usrTypeName, string dn ) {
      List<User> ret = new List<User>();
      Statement statement;
      switch ( usrTypeName ) {
        case UsrTypeName.Resource:
          statement = userParser.SelectResources( UsrDn, ProfileId, dn );
          break;
        case UsrTypeName.Room:
          statement = userParser.SelectRooms( UsrDn, ProfileId, dn );
          break;
        default:
          statement = userParser.SelectAllUsers();
          break;
      }

      using ( userbaseprovider.RequireLock() ) {
        foreach ( User user in msqlHandler.Request<User>( statement, userParser.ParseUser ) ) {
          if ( userbaseprovider.ContainsDn( user.Dn ) ) {
            ret.Add( user );
          }
        }
      }

      return ret;
    }


    /// <summary>
    /// A failed query leaves the list empty. Any exception is logged, and the list built so far is
    /// returned.
    /// </summary>
    public IEnumerable<User> GetUsersFromPublicGroups() {
      List<User> ret = new List<User>();
      try {
        // The profile id and the user dn are passed to the resource query as parameters. This
        // reads the backing fields directly, so it does not throw when no profile or user is set yet.
        SqlCommand statement = new SqlCommand( Properties.Resources.SelectUsersFromPublicGroups );
        statement.Parameters.AddWithValue( "@profile_id", profile_id );
        statement.Parameters.AddWithValue( "@usr_dn", usrdn ?? "" );

        using ( userbaseprovider.RequireLock() ) {
          foreach ( User user in msqlHandler.Request<User>( statement, userParser.ParseUser ) ) {
            if ( userbaseprovider.ContainsDn( user.Dn ) ) {
              ret.Add( user );
            }
          }
        }
      } catch ( Exception ee ) {
        Log.LogExceptionTopLevel( logId, "Error getting users from public groups", ee );
      }

      return ret;
    }

    /// <summary>
    /// This is an iterator: the query runs on first enumeration, and a failed query yields nothing.
    /// </summary>
    public IEnumerable<User> GetUsersFromPublicGroupDns( IEnumerable<string> dns ) {

      Statement statement = userParser.SelectUsersFromPublicGroupDns( UsrDn, dns );
      User[] users = null;
      try {
        users = msqlHandler.Request<User>( statement, userParser.ParseUser );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Error getting public group Dns: " + statement.Value, ex );
      }

      if ( users == null ) {
        yield break;
      }

      foreach ( User user in users ) {
        yield return user;
      }
    }

    /// <summary>
    /// Returns an empty array on failure, so callers never get null.
    /// </summary>
    public User[] GetUsersFromDn( IEnumerable<string> dns ) {

      Statement statement = userParser.SelectUsersFromDns( dns );
      try {
        return msqlHandler.Request<User>( statement, userParser.ParseUser );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Error getting users from Dns: " + statement.Value, ex );
      }
      return new User[ 0 ];
    }


    /// <summary>
    /// Returns true only when exactly one row comes back and its first column is not empty. UsrDn
    /// is read before the try, so a missing user throws.
    /// </summary>
    public bool IsOwnCustomUser( string cdn ) {

      Statement stmt = userParser.IsOwnCustomUser( UsrDn, cdn );
      try {
        string[] ret = msqlHandler.Request<string>( stmt, r => r.GetString( 0 ) );
        if ( ret.Length == 1 ) {
          return !string.IsNullOrEmpty( ret[ 0 ] );
        }

      } catch ( Exception e ) {
        Log.LogExceptionTopLevel( logId, "Error performing request: " + stmt.Value, e );
      }
      return false;
    }

    public bool IsCustomUserAvailable( string cdn ) {
      // The signed-in user's id comes from the userbaseprovider cache, not from the database. This
      // happens outside the try, so a failed lookup throws.
      int usr_id = userbaseprovider.GetUserBaseFromDn( UsrDn ).Id;
      Statement stmt = userParser.IsCustomUserAvailable( usr_id, cdn );
      try {
        string[] ret = msqlHandler.Request<string>( stmt, r => r.GetString( 0 ) );
        // Any returned row at all counts as available.
        return ret.Length > 0;

      } catch ( Exception e ) {
        Log.LogExceptionTopLevel( logId, "Error performing request: " + stmt.Value, e );
      }
      return false;
    }

    /// <summary>
    /// This is an iterator: the query runs on first enumeration, and a failed query yields nothing.
    /// </summary>
    public IEnumerable<User> GetUsersFromSmtp( IEnumerable<string> smtpaddresses ) {

      Statement statement = userParser.SelectUsersFromSmtp( smtpaddresses );
      User[] users = null;
      try {
        users = msqlHandler.Request<User>( statement, userParser.ParseUser );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not load Users from smtp: " + statement.Value, ex );
      }

      if ( users == null ) {
        yield break;
      }

      foreach ( User user in users ) {
        yield return user;
      }
    }

    /// <summary>
    /// Returns an empty array on failure.
    /// </summary>
    public string[] GetUserDnsFromDns( IEnumerable<string> dns ) {

      Statement statement = userParser.SelectUserDnsFromGroupDns( UsrDn, dns );
      try {
        return msqlHandler.Request<string>( statement, r => r.GetString( 0 ) );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not load User Dns: " + statement.Value, ex );
        return new string[ 0 ];
      }
    }

    public UserPhoneValues[] GetUserPhoneValues() {
      Statement statement = userParser.SelectUsrPhonenumberValues( UsrDn, ProfileId );
      try {
        // Column 4 is never read, and column 5 is read as a bool. Columns 6 to 8 are read only
        // when the row has them. For example, with FieldCount 7, column 6 is read and the last two
        // values are "".
        return msqlHandler.Request( statement, ( r ) =>
            new UserPhoneValues(
              userParser.StringFromReader( r, 0 ),
              userParser.StringFromReader( r, 1 ),
              userParser.StringFromReader( r, 2 ),
              userParser.StringFromReader( r, 3 ),
              userParser.BoolFromReader( r, 5 ),
              ( r.FieldCount > 6 ) ? userParser.StringFromReader( r, 6 ) : "",
              ( r.FieldCount > 7 ) ? userParser.StringFromReader( r, 7 ) : "",
              ( r.FieldCount > 8 ) ? userParser.StringFromReader( r, 8 ) : ""
            ) );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not load User phone values: " + statement.Value, ex );
        return new UserPhoneValues[ 0 ];
      }
    }


    public UserBase GetUserBaseFromDn( string dn ) {
      Statement statement = userParser.SelectUserBaseFromDn( dn );
      try {
        // This queries the database directly, not the userbaseprovider cache. An empty result
        // throws IndexOutOfRangeException inside the try, which gives UserBase.Empty.
        return msqlHandler.Request<UserBase>( statement, userParser.ParseBaseUser )[ 0 ];

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not load base user: " + statement.Value, ex );
        return UserBase.Empty;
      }
    }

    /// <summary>
    /// Runs the array overload with one dn and returns the first entry whose Dn equals it exactly
    /// by string.Equals; otherwise it returns ProxyValues.Empty.
    /// </summary>
    public User.ProxyValues GetUserProxyValues( string dn ) {
      var up = GetUserProxyValues( new string[] { dn } );

      for ( int i = 0; i < up.Length; i++ ) {
        if ( up[ i ].Dn.Equals( dn ) ) {
          return up[ i ];
        }
      }

      return User.ProxyValues.Empty;
    }


    /// <summary>
    /// Dns with a cached UserBase (Id &gt; 0) are resolved through their id back to the cached Dn.
    /// All other dns are passed on unchanged, and both lists go into one query. For example,
    /// ["a","b"] with only "a" cached at Id 7 gives userdns with the Dn for id 7 and not_cached_dn
    /// ["b"]. Any failure, including a null array, is logged and returns the rows gathered so far,
    /// usually none.
    /// </summary>
    public User.ProxyValues[] GetUserProxyValues( string[] dns ) {
      List<User.ProxyValues> list = new List<User.ProxyValues>();

      try {

        List<string> not_cached_dn = new List<string>();
        List<int> cached_id = new List<int>();
        for ( int i = 0; i < dns.Length; i++ ) {
          var udd = userbaseprovider.GetUserBaseFromDn( dns[ i ] );
          if ( udd.Id > 0 ) {
            cached_id.Add( udd.Id );

          } else //Returns Empty.
              {
            not_cached_dn.Add( dns[ i ] );
          }

        }


        List<string> userdns = new List<string>();
        for ( int i = 0; i < cached_id.Count; i++ ) {
          var usb = userbaseprovider.GetUserBaseFromId( cached_id[ i ] );
          if ( !usb.IsEmpty ) {
            userdns.Add( usb.Dn );
          }
        }

        Statement stmt = userParser.SelectUserProxyValuesFromDn( userdns, not_cached_dn );
        list.AddRange( msqlHandler.Request<User.ProxyValues>( stmt, userParser.ParseProxyValues ) );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not load user proxy", ex );
      }

      return list.ToArray();
    }


    /// <summary>
    /// The admin flag is passed to the query, so admins and other users can get different sets for
    /// the same profile.
    /// </summary>
    public UserBase[] GetUserBaseEntriesFromProfile() {
      Statement statement = userParser.SelectUserBasesFromProfile( UsrDn, ProfileId, IsAdmin );
      try {
        return msqlHandler.Request<UserBase>( statement, userParser.ParseBaseUser );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Could not load base users: " + statement.Value, ex );
        return new UserBase[ 0 ];
      }
    }

    /// <summary>
    /// Copies nothing before the null check; subscribers get this provider as sender.
    /// </summary>
    void OnUpdate( EventArgs e ) {
      if ( Update != null ) {
        Update( this, e );
      }
    }

    /// <summary>
    /// Doubles every single quote, so "O'Neil" becomes "O''Neil"; null is returned as null.
    /// </summary>
    private static string EscapeSqlLiteral( string value ) {
      return value == null ? null : value.Replace( "'", "''" );
    }

    /// <summary>
    /// This is an iterator: the query runs on first enumeration, and a failed query yields nothing.
    /// </summary>
    public IEnumerable<User> GetUsersFromOrganizationGroup() {

      Statement statement = userParser.SelectUsersFromOrganizationGroup();
      User[] users = null;
      try {
        users = msqlHandler.Request<User>( statement, userParser.ParseUser );

      } catch ( Exception ex ) {
        Log.LogExceptionTopLevel( logId, "Error getting organization group Dns: " + statement.Value, ex );
      }

      if ( users == null ) {
        yield break;
      }

      foreach ( User user in users ) {
        yield return user;
      }
    }

    /// <summary>
    /// A null Dn is sent as an empty string. Rows go through the same locked ContainsDn filter as
    /// the other list methods, and errors are logged and return the list gathered so far.
    /// </summary>
    public IEnumerable<User> GetUsersFromOrganizationGroupDn(string Dn) {
      List<User> ret = new List<User>();
      try {
        // The dn is passed to the resource query as a parameter.
        SqlCommand statement = new SqlCommand(Properties.Resources.SelectUsersFromOrganizationGroups);
        statement.Parameters.AddWithValue("@dn", Dn ?? "");
        
        using (userbaseprovider.RequireLock()) {
          foreach (User user in msqlHandler.Request<User>(statement, userParser.ParseUser)) {
            if (userbaseprovider.ContainsDn(user.Dn)) {
              ret.Add(user);
            }
          }
        }
      } catch (Exception ee) {
        Log.LogExceptionTopLevel(logId, "Error getting users from organization", ee);
      }
      
      return ret;
    }
    #endregion
  }
}
