/*
 * Keeps two SignalR connections, "out" and "in", to the same server and hub, each sending an
 * Authorization header built from the access token. The constructor builds and starts both at
 * once. On each successful start, the hub is told to start listening for that direction, and
 * incoming SendMessage and Message calls go to AddMessage. Connection events and errors are added
 * to SignalRCore.HubConnectionEvents and written to the logger with a timestamp. Closing the out
 * connection rebuilds both unless Disconnect(true) marked a deliberate shutdown or the last build
 * failed.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNet.SignalR.Client;

namespace CyleNo.Client.SignalR
{
  /// <summary>
  /// Handles a SignalR Hub that can be used to communicate with other applications.
  /// </summary>
  public class SignalRExternalClientHub : SignalRBaseClient
  {
    /// <summary>
    /// Created empty and passed as the query string of both connections; nothing shown adds
    /// entries.
    /// </summary>
    private readonly Dictionary<string, string> _querystringData;
    /// <summary>
    /// Set by Disconnect and read by ExternalClientHubClosed: true suppresses the automatic
    /// rebuild.
    /// </summary>
    private bool _disconnecting;

    public SignalRExternalClientHub(SignalRCore signalRCore, string hubName, EventHandlerCore eventHandlerCore)
      : base(signalRCore, hubName, eventHandlerCore)
    {
      _querystringData = new Dictionary<string, string>();

      // Connects during construction; Created holds whether both connections started.
      CreateConnectionsAndProxies();
    }

    public IHubProxy ExternalClientHubProxyOut { get; private set; }

    public IHubProxy ExternalClientHubProxyIn { get; private set; }

    public HubConnection ExternalClientHubOut { get; private set; }

    public HubConnection ExternalClientHubIn { get; private set; }

    /// <summary>
    /// Pass true for a deliberate shutdown so no later close rebuilds; the close handler passes
    /// false because it rebuilds right after.
    /// </summary>
    public void Disconnect(bool disconnecting)
    {
      try
      {
        _disconnecting = disconnecting;

        // Handlers come off before Dispose, so closing during disposal does not reach
        // ExternalClientHubClosed.
        ExternalClientHubOut.Reconnected -= ExternalClientHubReconnected;
        ExternalClientHubOut.Reconnecting -= ExternalClientHubReconnecting;
        ExternalClientHubOut.Closed -= ExternalClientHubClosed;
        ExternalClientHubOut.Error -= ExternalClientHubError;
        ExternalClientHubOut.Received -= ExternalClientHubReceived;
        ExternalClientHubOut.ConnectionSlow -= ExternalClientHubConnectionSlow;
        ExternalClientHubOut.StateChanged -= ExternalClientHubStateChanged;
        ExternalClientHubOut.Dispose();
        ExternalClientHubOut = null;
        ExternalClientHubIn.Dispose();
        ExternalClientHubIn = null;

        ExternalClientHubProxyOut = null;
        ExternalClientHubProxyIn = null;
      }
      catch (Exception exception)
      {
        // Exceptions are recorded, not thrown; a second call, with connections already null, ends
        // here.
        SignalRCore.HubConnectionEvents.Add(exception.Message);
        SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), exception.Message));
      }
    }

    private void ExternalClientHubReconnected()
    {
      var state = "ExternalClientHubReconnected";
      SignalRCore.HubConnectionEvents.Add(state);
      SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), state));
    }

    private void ExternalClientHubReconnecting()
    {
      var state = "ExternalClientHubReconnecting";
      SignalRCore.HubConnectionEvents.Add(state);
      SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), state));
    }

    private void ExternalClientHubClosed()
    {
      var state = "ExternalClientHubClosed";
      SignalRCore.HubConnectionEvents.Add(state);
      SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), state));

      // Only a close of started channels is rebuilt; a close raised by a failed start inside
      // CreateProxies rebuilds nothing, so the rebuild never runs inside itself.
      if (!_disconnecting && Created)
      {
        // Teardown, then Created reset; Created stays false unless CreateProxies reports both
        // connections started.
        Disconnect(false);
        Created = false;
        CreateConnectionsAndProxies();
      }
    }

    private void ExternalClientHubError(Exception exception)
    {
      // With a null exception the entry is only the label followed by a space.
      var state = "ExternalClientHubError " + exception?.Message;
      SignalRCore.HubConnectionEvents.Add(state);
      SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), state));
    }

    private void ExternalClientHubReceived(string message)
    {
      var state = "ExternalClientHubReceived " + message;
      SignalRCore.HubConnectionEvents.Add(state);
      SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), state));
    }

    private void ExternalClientHubConnectionSlow()
    {
      var state = "ExternalClientHubConnectionSlow";
      SignalRCore.HubConnectionEvents.Add(state);
      SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), state));
    }

    private void ExternalClientHubStateChanged(StateChange stateChange)
    {
      var state = $"ExternalClientHubStateChanged {stateChange?.NewState}";
      SignalRCore.HubConnectionEvents.Add(state);
      SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), state));
    }

    private void ExternalClientHubInReceived(string message)
    {
      SignalRCore.HubConnectionEvents.Add(message);
      SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), message));
    }

    /// <summary>
    /// Returns true only when both connections started; exceptions are logged and give false.
    /// </summary>
    private bool CreateProxies()
    {
      try
      {
        // A connection fresh from CreateHubConnections is not connected, so its proxy and handlers
        // are set up once per connection.
        if (ExternalClientHubOut.State != ConnectionState.Connected)
        {
          ExternalClientHubProxyOut = ExternalClientHubOut.CreateHubProxy(HubName);
          ExternalClientHubOut.Reconnected += ExternalClientHubReconnected;
          ExternalClientHubOut.Reconnecting += ExternalClientHubReconnecting;
          ExternalClientHubOut.Closed += ExternalClientHubClosed;
          ExternalClientHubOut.Error += ExternalClientHubError;
          ExternalClientHubOut.Received += ExternalClientHubReceived;
          ExternalClientHubOut.ConnectionSlow += ExternalClientHubConnectionSlow;
          ExternalClientHubOut.StateChanged += ExternalClientHubStateChanged;
        }

        // Proxy registration and the StartListening call depend on a successful start.
        var externalClientHubOutOk = StartConnection(ExternalClientHubOut);

        if (externalClientHubOutOk)
        {
          // Identifies this connection to the hub as the "out" side, with the team slug and
          // project id.
          ExternalClientHubProxyOut.Invoke("StartListening",
            SignalRCore.CreateCommunicationInfo("out", SignalRCore.TeamSlug, SignalRCore.ProjectId));

          ExternalClientHubProxyOut.On("SendMessage", msg => AddMessage("Message to Cyleno received : " + msg));
          ExternalClientHubProxyOut.On("Message", msg => AddMessage("Message to Cyleno received : " + msg));
        }

        // The in connection gets only a Received handler, so its lifecycle events, including
        // close, are not logged and trigger no rebuild.
        if (ExternalClientHubIn.State != ConnectionState.Connected)
        {
          ExternalClientHubProxyIn = ExternalClientHubIn.CreateHubProxy(HubName);
          ExternalClientHubIn.Received += ExternalClientHubInReceived;
        }

        var externalClientHubInOk = StartConnection(ExternalClientHubIn);

        if (externalClientHubInOk)
        {
          ExternalClientHubProxyIn.Invoke("StartListening",
            SignalRCore.CreateCommunicationInfo("in", SignalRCore.TeamSlug, SignalRCore.ProjectId));

          ExternalClientHubProxyIn.On("SendMessage", msg => AddMessage("Message to Cyleno received : " + msg));
          ExternalClientHubProxyIn.On("Message", msg => AddMessage("Message to Cyleno received : " + msg));
        }

        // Example: out starts, in fails, giving false; Created is false, so a later close of out
        // is logged but not rebuilt.
        return externalClientHubOutOk && externalClientHubInOk;
      }
      catch (Exception exception)
      {
        SignalRCore.HubConnectionEvents.Add(exception.Message);
        SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), exception.Message));
        return false;
      }
    }

    private void CreateConnectionsAndProxies()
    {
      CreateHubConnections();
      // Created gates the rebuild in ExternalClientHubClosed.
      Created = CreateProxies();
    }

    private void CreateHubConnections()
    {
      // Both connections share ServerName and the query-string dictionary; AccessToken is read
      // here, so each rebuild sends its current value.
      ExternalClientHubOut = new HubConnection(ServerName, _querystringData);
      ExternalClientHubOut.Headers.Add("Authorization", "CyleNo " + AccessToken);
      ExternalClientHubIn = new HubConnection(ServerName, _querystringData);
      ExternalClientHubIn.Headers.Add("Authorization", "CyleNo " + AccessToken);
    }
  }
}
