/*
 * Keeps one socket connection to a CTI endpoint and runs a single background loop on the thread
 * pool that parses messages from it and raises NewData for each one. StartListen opens a
 * connection only when none is connected and queues the loop only when none is running; both
 * checks sit under _listenLock. When the socket reports it has closed, the listener shuts down,
 * waits up to ten seconds for the loop to signal its end, then raises ConnectionChanged. Send
 * serializes a request with an xsp namespace prefix and writes it to the current connection.
 */
using System.Text;
using System.Threading;
using System;
using System.Xml.Serialization;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
  public class BaseBwCtiEventListner<TBwRequest>
  {
    public delegate void NewDataHandler(BaseBwCtiEventListner<TBwRequest> sender, BaseBwctiMessage broadWorksMessage);
    public event EventHandler ConnectionChanged;
    public event NewDataHandler NewData;

    public int Failures { get; set; }
    public DateTime Expire { get; set; }
    public bool IsListnerStarted { get; private set; }
    public string ChannelName { get; private set; }
    internal string ChannelId { get; set; }
    public int Weight { get; private set; }
    public int Priority { get; private set; }

    #region Start/init

    /// <summary>
    /// Only stores settings; nothing connects until StartListen. The display name joins channel and
    /// address, so channel "Main" on host "cti1" is logged as "Main(cti1)".
    /// </summary>
    internal BaseBwCtiEventListner(string ctiAddress, int ctiPort, BaseCtiProtocolManager protocolManager, int priority, int weight,
      Encoding encoding, bool monitorConnection, string channelName)
    {
      ChannelName = channelName;
      _monitorConnection = monitorConnection;
      _ctiAddress = ctiAddress;
      _ctiPort = ctiPort;
      _protocolManager = protocolManager;
      Weight = weight;
      Priority = priority;
      IsListnerStarted = false;
      _shutdown = false;
      _encoding = encoding;
      _channelDisplayName = channelName + "(" + _ctiAddress + ")";
    }

    /// <summary>
    /// Clears _shutdown so a listener stopped earlier can start again. Because the loop is queued
    /// only while IsListnerStarted is false, repeated calls never run two loops at once. Resetting
    /// _listnerClosed before queuing makes a later OnConnectionChanged wait for this loop's end,
    /// not an earlier one.
    /// </summary>
    public void StartListen()
    {
      lock (_listenLock)
      {
        _shutdown = false;
        if (!IsConnected)
        {
          BwLog.LogOkMiddleLevel(String.Format("Starting BroadWorks Cti connection (Channel = {0})", ChannelName));
          _connection = new XmlSocketConnection(_encoding, _monitorConnection);
          _connection.ConnectToHost(new HostAddress(_ctiAddress), new HostPort(_ctiPort));
          _connection.Closed += connection_Closed;
        }

        if (!IsListnerStarted)
        {
          IsListnerStarted = true;
          _listnerClosed.Reset();
          ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(BeginListen));
        }
      }
    }

    public void StopListen()
    {
      BwLog.LogOkMiddleLevel(String.Format("Closing BroadWorks Cti connection (Channel = {0})", ChannelName));
      ShutDown();
    }

    /// <summary>
    /// _shutdown makes this run once per start. The Closed handler is detached before Close so the
    /// listener gets no Closed event for a connection it closed itself.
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

    #endregion Start/Init
    private XmlSocketConnection _connection;
    private bool _shutdown;
    /// <summary>
    /// Set by BeginListen once its loop has ended; OnConnectionChanged waits on it.
    /// </summary>
    private readonly AutoResetEvent _listnerClosed = new AutoResetEvent(false);
    private readonly object _listenLock = new object();
    private readonly string _ctiAddress;
    private readonly int _ctiPort;
    private readonly BaseCtiProtocolManager _protocolManager;
    private readonly Encoding _encoding;
    private readonly bool _monitorConnection;
    private readonly string _channelDisplayName;

    /// <summary>
    /// Reads _connection again on every pass, so a connection that StartListen swapped in is used
    /// for the next read. Protocol errors are logged and the loop goes on. An
    /// ObjectDisposedException ends it. Other exceptions are only logged while the listener is not
    /// shut down and the socket is connected.
    /// </summary>
    private void BeginListen(Object state)
    {
      IsListnerStarted = true;
      BwLog.LogOkMiddleLevel(String.Format("BroadWorks Cti connection (Channel = {0}) started", ChannelName));
      XmlSocketConnection connection = null;
      while (!_shutdown)
      {
        try
        {
          connection = _connection;
          var message = _protocolManager.ParseMessage(connection.SocketReader, _channelDisplayName);
          // A null parse result is not an error; the loop simply reads again.
          if (message == null)
          {
            BwLog.LogDEBUG("No message parsed");
            continue;
          }
          // The handler is copied first so that an unsubscribe between the null check and the call
          // cannot leave a null delegate.
          var newDataHandler = NewData;
          if (newDataHandler != null)
            newDataHandler(this, message);
        }
        catch (BroadWorksProtocolException unknownMessage)
        {
          BwLog.LogErrorLowLevel("Unknown message received . Error: " + unknownMessage.Message);
        }
        catch (ObjectDisposedException ode)
         {
           BwLog.LogDEBUG("Error receiving message: ODE:", ode);
           if (!_shutdown && IsConnected)
           {
             BwLog.LogExceptionLowLevel("Error receiving message", ode);
           }
           break;
         }
        catch (Exception e)
        {
          BwLog.LogDEBUG("Error receiving message: E:", e);
          if (!_shutdown && IsConnected)
          {
            BwLog.LogErrorLowLevel("Error receiving message. Error: " + e.Message);
          }
          else if (!_connection.IsConnected)
          {
            break;
          }
        }
      }

      // Taken under the same lock as StartListen, so clearing the flag and deciding whether to
      // restart cannot interleave with a concurrent start.
      lock (_listenLock)
      {
        IsListnerStarted = false;
        if (connection != _connection && !_shutdown)
        {
          // The connection was replaced while this loop was finishing; a new loop serves it.
          StartListen();
          return;
        }
        // If ShutDown has already run, this only logs, because _shutdown is already true.
        StopListen();
      }
      BwLog.LogOkMiddleLevel(String.Format("BroadWorks Cti connection (Channel = {0}) closed", ChannelName));
      _listnerClosed.Set();
    }

    private void OnConnectionChanged()
    {
      // Waits at most 10000 ms so that subscribers usually learn of the change after the loop has
      // stopped; after the timeout the event is raised anyway.
      _listnerClosed.WaitOne(10000);
      if (ConnectionChanged != null)
        ConnectionChanged(this, EventArgs.Empty);
    }

    public bool IsConnected
    {
      get { return _connection != null && _connection.IsConnected; }
    }

    private void connection_Closed(object sender, EventArgs e)
    {
      ShutDown();
      OnConnectionChanged();
    }

    internal void Send(TBwRequest request)
    {
      var namespaces = new XmlSerializerNamespaces();
      // Every serialized request uses the xsp prefix for this namespace.
      namespaces.Add("xsp", "http://schema.broadsoft.com/XspXMLInterface");
      var data = SerializeManager.SerializeObject(request, typeof(TBwRequest),
        _encoding, false, namespaces, null);
      Send(data);
    }

    internal void Send(string message)
    {
      BwLog.LogOkcomLowLevel(
        String.Format("CTIDataSend:::::::({0}) Data: {1}", _channelDisplayName, message));
      _connection.Send(message);
    }
  }
}
