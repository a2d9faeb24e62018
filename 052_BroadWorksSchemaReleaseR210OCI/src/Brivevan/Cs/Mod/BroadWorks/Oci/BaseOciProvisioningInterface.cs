/*
 * Holds one socket connection to an OCI endpoint, a session id that is new for each instance, and
 * a list of interface objects for subclasses to fill. Connect opens a connection only when none is
 * connected. When the socket closes, ShutDown disposes it once and ConnectionChanged is raised.
 * Send serializes a message of the generic type using the encoding given at construction, with no
 * namespaces, and writes it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.BroadWorks.Oci
{
  public abstract class BaseOciProvisioningInterface<TOCIMessage>
  {
    #region Stert/init

    protected BaseOciProvisioningInterface(string address, int port, string userId, Encoding encoding, bool monitorConnection)
    {
      SessionId = Guid.NewGuid().ToString();
      UserId = userId;
      Encoding = encoding;
      InterfaceList = new List<object>();
      _address = address;
      _port = port;
      _encoding = encoding;
      _monitorConnection = monitorConnection;
    }

    #endregion Start/Init

    //Public

    public event EventHandler ConnectionChanged;
    public Encoding Encoding { get; set; }

    /// <summary>
    /// Returns the first entry in InterfaceList that is a TInter. Find yields null when nothing
    /// matches; for a value-type TInter the cast of null throws, is caught, and default(TInter) is
    /// returned.
    /// </summary>
    public TInter GetInterface<TInter>()
    {
      try
      {
        return (TInter) InterfaceList.Find(p => p is TInter);
      }
      catch
      {}
      return default(TInter);
    }

    #region Connection related

    /// <summary>
    /// Returns true every time; any exception from ConnectToHost goes to the caller.
    /// </summary>
    public bool Connect()
    {
      if (!IsConnected)
      {
        BwLog.LogOkMiddleLevel(String.Format("Connecting to BroadWorks OCI interface ({0}:{1})", _address, _port));
        _connection = new XmlSocketConnection(_encoding, _monitorConnection);
        _connection.ConnectToHost(new HostAddress(_address), new HostPort(_port));
        _connection.Closed += connection_Closed;
      }
      return true;
    }

    /// <summary>
    /// Runs once, guarded by _shutdown. The handler is detached before Close so this object gets no
    /// Closed event for its own close.
    /// </summary>
    private void ShutDown()
    {
      if (!_shutdown)
      {
        _shutdown = true;
        if (_connection != null)
        {
          _connection.Closed -= connection_Closed;
          _connection.Close();
          _connection.Dispose();
        }
      }
    }

    private void connection_Closed(object sender, EventArgs e)
    {
      ShutDown();
      OnConnectionChanged();
    }

    private void OnConnectionChanged()
    {
      if (ConnectionChanged != null)
        ConnectionChanged(this, EventArgs.Empty);
    }

    #endregion Connection related

    protected string SessionId { get; private set; }
    protected string UserId { get; private set; }
    protected List<object> InterfaceList;
    private XmlSocketConnection _connection;
    private bool _shutdown;

    public bool IsConnected
    {
      get { return _connection != null && _connection.IsConnected; }
    }

    private readonly string _address;
    private readonly int _port;
    /// <summary>
    /// Send reads this field, not the public Encoding property, so assigning Encoding later does
    /// not change how messages are serialized.
    /// </summary>
    private Encoding _encoding;
    private readonly bool _monitorConnection;

    internal void Send(TOCIMessage ociMessage)
    {
      var data = SerializeManager.SerializeObject(ociMessage, typeof(TOCIMessage),
        _encoding, false, null, null);
      Send(data);
    }

    /// <summary>
    /// The log line carries an empty channel label.
    /// </summary>
    private void Send(string message)
    {
      BwLog.LogOkcomLowLevel(
        String.Format("OCIDataSend:::::::({0}) Data: {1}", "", message));
      _connection.Send(message);
    }
  }
}
