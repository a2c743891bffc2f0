using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace NF {
	/// <summary>
	/// Client for TCP communication with the controller. 
	/// </summary>
	/// <remarks>
	/// A stream socket provides reliable delivery of data. It also provides duplex communication
	/// (that is, data can flow in both directions). Once a stream socket has been made connected (asynchronous send returned success), 
	/// any data that is received is received in the same order that it was sent in and without any gaps. 
	/// The amount of and rate of data that can be sent using a stream socket is not limited.
    ///
    /// Es empfielt sich jeweils vor jedem Senden die Verbindung zu überprüfen
    /// </remarks>

    public class TCPClient {

        #region DELEGATES

        public delegate void DelegateConnection(TCPClient client, string Info);
		public delegate void DelegateDataReceived(TCPClient client, byte[] bytes);
		public delegate void DelegateDataReceivedComplete(TCPClient client, string message);
		public delegate void DelegateDataSend(TCPClient client, byte[] bytes);
		public delegate void DelegateException(TCPClient client, Exception ex);



        #endregion

        #region EVENTS

        public event DelegateDataReceived DataReceived;
		public event DelegateDataSend DataSend;
		public event DelegateConnection ClientConnected;
		public event DelegateConnection ClientDisconnected;
		public event DelegateException ExceptionAppeared;

		#endregion
		
		/// <summary>
		/// Replaced on every Connect and on each auto-connect attempt, so a reference read earlier
		/// may point to a closed client.
		/// </summary>
		public TcpClient Client;

		private NetworkStream m_NetStream;
		private byte[] m_ByteBuffer;

		private string m_Server;
		private int m_Port;

		private bool m_AutoConnect;
		
		private System.Threading.Timer m_TimerAutoConnect;
		private int m_AutoConnectInterval = 10;

		#region CONSTRUCTORS

		/// <remarks>
		/// AutoConnect ist per default false. Um die Auto Connect Funktion zu benutzen, muss 
		/// nach dieser Initialisierung AutoConnect = true gesetzt werden.
		/// </remarks>
		public TCPClient(string server, int port) {
			try {
				m_Server = server;
				m_Port = port;

				// Empty handlers are attached so ExceptionAppeared, ClientConnected and
				// ClientDisconnected are never null when raised without a check.
				ExceptionAppeared += new DelegateException(OnExceptionAppeared);
				ClientConnected += new DelegateConnection(OnConnected);
				ClientDisconnected += new DelegateConnection(OnDisconnected);

			} catch (ThreadAbortException tEx) {
				Console.WriteLine(tEx.ExceptionState);
			}
		}

		#endregion

		#region METHODS

		public override string ToString() {
			return string.Format("{0} {1}:{2}", this.GetType(), m_Server, m_Port);
		}

		private void InitTimerAutoConnect() {
			// Only one timer ever exists; a zero or negative interval never starts one.
			if ((m_AutoConnect) && (m_TimerAutoConnect == null) && (m_AutoConnectInterval>0)) {
				m_TimerAutoConnect =
						 new System.Threading.Timer(
								 new TimerCallback(OnTimer_AutoConnect), // Your Method to Callback
								 null, // null = keine Argument, an das Timer-Event soll von dem Objekt selbst erteilt werden
								 (m_AutoConnectInterval * 1000), // DueTime: Vorlaufzeit bis der Thread beginnt
								 (m_AutoConnectInterval * 1000)); // Wiederholungsrate in ms
			}
				
		}

		public void Send(byte[] data) {
			try {
				m_NetStream.Write(data, 0, data.Length);
				if (DataSend != null) {
					DataSend(this, data);
				}
			} catch (Exception e) {
				ExceptionAppeared(this, e);
			}
		}

		private void StartReading() {
			try {
				// A fresh 1024-byte buffer per connection; OnDataReceived copies out only the
				// bytes actually read before reusing it for the next read.
				m_ByteBuffer = new Byte[1024]; // Read chunks fo 1KB
				m_NetStream.BeginRead(m_ByteBuffer, 0, m_ByteBuffer.Length, OnDataReceived, m_NetStream);
			} catch (Exception e) {
				ExceptionAppeared(this, e);
			}
		}

		private void OnDataReceived(IAsyncResult ar) {
			try {
				NetworkStream n = (NetworkStream)ar.AsyncState; // Get our stream
				if (n.CanRead) {
					int BytesRead = n.EndRead(ar); // See how many bytes we have
					if (BytesRead > 0) {
						// Data
						if (DataReceived != null) {
							// Copy so handlers get exactly BytesRead bytes; the shared buffer is
							// overwritten by the next BeginRead.
							var subArray = new byte[BytesRead];
							Array.Copy(m_ByteBuffer, 0, subArray, 0, BytesRead);
							DataReceived(this, subArray);
						}
					}else {
						// Zero bytes from EndRead means the peer closed its side, so "FIN" is
						// reported before the local close.
						if (ClientDisconnected != null) {
							ClientDisconnected(this, "FIN");
						}
						if (!AutoConnect){
							// Without AutoConnect only the socket is closed and the timer is left
							// alone; with AutoConnect the timer stays alive to reconnect later.
							disconnect_intern();
						}else{
							Disconnect_ButAutoConnect();
						}
						return;
					}
					//Start a new reading job
					n.BeginRead(m_ByteBuffer, 0, m_ByteBuffer.Length, OnDataReceived, n);
				}
			} catch (Exception e) {
				ExceptionAppeared(this, e);
			}
		}

		public void ReConnect() {
			Disconnect();
			Connect();
		}

		public void Connect() {
			try {
				// The timer starts before the connect attempt, so with AutoConnect set a failed
				// Connect is still retried by the timer.
				InitTimerAutoConnect();

				// A client still open from an earlier connect is closed first, with its stream and read.
				disconnect_intern();
				Client = new TcpClient();
				var result = Client.BeginConnect(m_Server, m_Port, null, null);
				var waitHandle = result.AsyncWaitHandle;
				try {
					// Timeout 5 sec
					if (!waitHandle.WaitOne(TimeSpan.FromSeconds(5), false)) {
						Client.Close();
						throw new TimeoutException();
					}
					// EndConnect raises any connect failure such as a refused connection, which
					// closes the client and then leaves Connect uncaught.
					Client.EndConnect(result);
				} catch {
					Client.Close();
					throw;
				} finally {
					// The wait handle is closed on every path, including the timeout throw.
					waitHandle.Close();
				}

				m_NetStream = Client.GetStream();

				StartReading();

				ClientConnected(this, string.Format("server: {0} port: {1}", this.m_Server, this.m_Port));

			} catch (Exception ex) {
				throw ex;
			}
		}

		/// <summary>
		/// Prüft, ob der Server antwortet.
		/// </summary>
		/// <remarks>Benötigt System.Net.NetworkInformation</remarks>
		public void Ping() {
			using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping()) {
				var result = ping.Send(m_Server);
				
				if (result.Status != IPStatus.Success) {
					throw new Exception(string.Format("Server {0} antwortet nicht auf Ping ", this.m_Server));
				}
			}
		}

		/// <summary>
		/// Prüft, ob der Server antwortet.
		/// </summary>
		/// <param name="waitTimeout">Timeout der zu wartenden Zeit in ms</param>
		/// <remarks>Benötigt System.Net.NetworkInformation</remarks>
		public void Ping(int waitTimeout) {
			using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping()) {
				var result = ping.Send(m_Server, waitTimeout);

				if (result.Status != IPStatus.Success) {
					throw new Exception(string.Format("Server {0} antwortet nicht auf Ping ", this.m_Server));
				}
			}
		}

		public void Disconnect() {
			
			// The timer is disposed here too, so an explicit Disconnect stops automatic
			// reconnection until AutoConnect is set again or Connect is called.
			disconnect_intern();
			if (m_TimerAutoConnect!=null) {
				m_TimerAutoConnect.Dispose();
				m_TimerAutoConnect = null;
			}
			
			if (ClientDisconnected != null) {
				ClientDisconnected(this, "Verbindung beendet");
			}
				
		}

		private void Disconnect_ButAutoConnect() {
			
			disconnect_intern();
				
		}

		private void disconnect_intern() {
		
			if (Client != null) {
				Client.Close();
			}
			if (m_NetStream != null) {
				m_NetStream.Close();
			}

		}
        #endregion

        #region EVENTHANDLER

        private class Locker_AutoConnectClass { }

        private readonly Locker_AutoConnectClass Locker_AutoConnect = new Locker_AutoConnectClass();

        private void OnTimer_AutoConnect(object ob) {
            try {
                // The lock keeps overlapping timer callbacks from each creating a connection when
                // an attempt outlasts the interval.
                lock (Locker_AutoConnect) {
                    if (m_AutoConnect) {
                        // A client closed before it had a stream has no socket left, and is not connected.
                        if ((Client == null) || (Client.Client == null) || (!Client.Connected)) {
                            // This constructor connects synchronously without the 5 second limit
                            // used in Connect; a failure is reported through ExceptionAppeared.
                            // The old client is closed first, with its stream and read.
                            disconnect_intern();
                            Client = new TcpClient(m_Server, m_Port);
                            m_NetStream = Client.GetStream();
                            StartReading(); // asynchron

                            ClientConnected(this, string.Format("server: {0} port: {1}", this.m_Server, this.m_Port));
                        }
                    } else if (m_TimerAutoConnect != null) {
                        // Clearing AutoConnect does not stop the timer directly; the next tick
                        // disposes it here.
                        m_TimerAutoConnect.Dispose();
                        m_TimerAutoConnect = null;
                    }
                }
            } catch (Exception ex) {
                ExceptionAppeared(this, ex);
            }
        }


        private void OnExceptionAppeared(TCPClient client, Exception ex){}

        private void OnConnected(TCPClient client, string info){}

        private void OnDisconnected(TCPClient client, string info){}

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Intervall für die Überprüfung auf aktive Konnektion für AutoConnect
        /// </summary>
        public int AutoConnectInterval {
			get {
                return m_AutoConnectInterval;
            }
			set {
				m_AutoConnectInterval = value;

				// Zero or negative values are stored but leave a running timer unchanged;
				// InitTimerAutoConnect then refuses to start a new one.
				if (value > 0) {
					// den Wert sofort im Beat benutzen, falls er schon gestartet wurde
					try {
						if (m_TimerAutoConnect!=null) {
							m_TimerAutoConnect.Change(value * 1000, value * 1000);
						}
					} catch (Exception ex) {
						ExceptionAppeared(this, ex);
					}
				}
			}
		}

		/// <summary>
		/// Hält die Verbindung zum Server aufrecht, indem per Timer alle x Sekunden auf eine aktive Verbindung geprüft wird.
		/// </summary>
		public bool AutoConnect {
			get {
				return m_AutoConnect;
			}
			set {
				m_AutoConnect = value;
				if (value) {
					InitTimerAutoConnect();
				}
			}
		}

		/// <summary>
		/// Gibt an, ob der Thread zum aufrechterhalten der Cohnnection existiert
		/// </summary>
		public bool IsRunning {
			get {
				// True while the reconnect timer exists, regardless of whether a connection is
				// currently open.
				return m_TimerAutoConnect!=null;
			}
		}

		public bool Connected {
			get {
				return ((Client != null) && (Client.Client != null) && Client.Connected);
			}
		}

		#endregion
	}
}
