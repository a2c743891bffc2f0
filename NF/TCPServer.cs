using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace NF {
	/// <summary>
	/// Server for TCP communication with several clients.
	/// </summary>
	/// <remarks>
	/// Listens on one address and port and accepts any number of clients. Each client is read on its
	/// own, and its bytes are raised with DataReceived together with the client they came from.
	/// Send writes the same bytes to every connected client.
	/// </remarks>

	public class TCPServer {

		#region DELEGATES

		public delegate void DelegateConnection(TCPServer server, TcpClient client, string Info);
		public delegate void DelegateDataReceived(TCPServer server, TcpClient client, byte[] bytes);

		#endregion

		#region EVENTS

		public event DelegateDataReceived DataReceived;
		public event DelegateConnection ClientConnected;
		public event DelegateConnection ClientDisconnected;

		#endregion

		private TcpListener m_Listener;

		/// <summary>
		/// Connected clients with their remote end point as text, kept for the disconnect info
		/// because a closed socket no longer tells it.
		/// </summary>
		private readonly Dictionary<TcpClient, string> m_Clients = new Dictionary<TcpClient, string>();

		private IPAddress m_Address;
		private int m_Port;

		/// <summary>
		/// One read buffer per client.
		/// </summary>
		private class ClientState {
			public TcpClient Client;
			public byte[] Buffer = new byte[1024]; // Read chunks fo 1KB
		}

		#region CONSTRUCTORS

		public TCPServer(IPAddress address, int port) {
			m_Address = address;
			m_Port = port;

			// Empty handlers are attached so ClientConnected and ClientDisconnected are never
			// null when raised without a check.
			ClientConnected += new DelegateConnection(OnConnected);
			ClientDisconnected += new DelegateConnection(OnDisconnected);
		}

		#endregion

		#region METHODS

		/// <summary>
		/// Starts listening; a port already in use throws here.
		/// </summary>
		public void Start() {
			m_Listener = new TcpListener(m_Address, m_Port);
			m_Listener.Start();
			m_Listener.BeginAcceptTcpClient(OnAccept, m_Listener);
		}

		/// <summary>
		/// Stops listening and closes every client, each raising ClientDisconnected.
		/// </summary>
		public void Stop() {
			if (m_Listener != null) {
				m_Listener.Stop();
				m_Listener = null;
			}
			foreach (TcpClient client in GetClients()) {
				RemoveClient(client, "Server gestoppt");
			}
		}

		public void Send(byte[] data) {
			foreach (TcpClient client in GetClients()) {
				try {
					client.GetStream().Write(data, 0, data.Length);
				} catch (Exception e) {
					RemoveClient(client, e.Message);
				}
			}
		}

		private List<TcpClient> GetClients() {
			lock (m_Clients) {
				return new List<TcpClient>(m_Clients.Keys);
			}
		}

		private void OnAccept(IAsyncResult ar) {
			TcpListener listener = (TcpListener)ar.AsyncState;
			try {
				// Stop disposes the listener, so EndAcceptTcpClient throws here and accepting ends.
				TcpClient client = listener.EndAcceptTcpClient(ar);
				listener.BeginAcceptTcpClient(OnAccept, listener);

				string endPoint = client.Client.RemoteEndPoint.ToString();
				lock (m_Clients) {
					m_Clients.Add(client, endPoint);
				}
				ClientConnected(this, client, endPoint);

				ClientState state = new ClientState();
				state.Client = client;
				client.GetStream().BeginRead(state.Buffer, 0, state.Buffer.Length, OnDataReceived, state);
			} catch (Exception) {
			}
		}

		private void OnDataReceived(IAsyncResult ar) {
			ClientState state = (ClientState)ar.AsyncState;
			try {
				int BytesRead = state.Client.GetStream().EndRead(ar);
				if (BytesRead > 0) {
					if (DataReceived != null) {
						// Copy so handlers get exactly BytesRead bytes; the buffer is reused by
						// the next BeginRead.
						var subArray = new byte[BytesRead];
						Array.Copy(state.Buffer, 0, subArray, 0, BytesRead);
						DataReceived(this, state.Client, subArray);
					}
					//Start a new reading job
					state.Client.GetStream().BeginRead(state.Buffer, 0, state.Buffer.Length, OnDataReceived, state);
				} else {
					// Zero bytes means the client closed its side.
					RemoveClient(state.Client, "FIN");
				}
			} catch (Exception e) {
				RemoveClient(state.Client, e.Message);
			}
		}

		/// <summary>
		/// Closes a client and raises ClientDisconnected once, whichever of read, send or Stop
		/// notices first.
		/// </summary>
		private void RemoveClient(TcpClient client, string reason) {
			string endPoint;
			lock (m_Clients) {
				if (!m_Clients.TryGetValue(client, out endPoint)) {
					return;
				}
				m_Clients.Remove(client);
			}
			client.Close();
			ClientDisconnected(this, client, string.Format("{0} ({1})", endPoint, reason));
		}

		#endregion

		#region EVENTHANDLER

		private void OnConnected(TCPServer server, TcpClient client, string info){}

		private void OnDisconnected(TCPServer server, TcpClient client, string info){}

		#endregion

		#region PROPERTIES

		public int ClientCount {
			get {
				lock (m_Clients) {
					return m_Clients.Count;
				}
			}
		}

		#endregion
	}
}
