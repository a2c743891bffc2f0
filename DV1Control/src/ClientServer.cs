using NF;
using SharedF;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace DV1_Control
{
    /// <summary>
    /// Relays the radio over the network. As server it queues the commands of its clients for the
    /// radio and sends every radio line to all of them; as client it sends the queued commands to
    /// the server and puts the radio lines it gets back into Form1's retcommands. Lines on the
    /// network end in "\r\n", like the radio's own replies.
    /// </summary>
    public partial class ClientServer : Form
    {
        public Form1 frm1Handle;

        /// <summary>
        /// True while the client is connected to the server. Form1 waits on it when it starts as a
        /// client.
        /// </summary>
        public bool booClientRadioConnected = false;

        private TCPServer tcpServer = null;
        private TCPClient tcpClient = null;
        // Partial lines are kept until their "\r\n" arrives: one per network client on the server
        // side, one for the server's data on the client side.
        private Dictionary<TcpClient, string> dicServerBuffers = new Dictionary<TcpClient, string>();
        private string strClientBuffer = "";

        public ClientServer()
        {
            InitializeComponent();
        }

        private void ClientServer_Load(object sender, EventArgs e)
        {
            txtAddress.Text = funcGetAddress();
            txtPort.Text = funcGetPort().ToString();
        }

        /// <summary>
        /// The server listens on this address (0.0.0.0 for every address) and the client connects
        /// to it. Unset, it is 127.0.0.1.
        /// </summary>
        private string funcGetAddress()
        {
            string strAddress = SharedFuncs.regRead("Settings", "ServerAddress").Trim();
            if (strAddress.Length == 0)
                strAddress = "127.0.0.1";
            return strAddress;
        }

        private int funcGetPort()
        {
            // Empty or not a port number, it is 8051.
            int intPort;
            if (!int.TryParse(SharedFuncs.regRead("Settings", "ServerPort").Trim(), out intPort) || intPort < 1 || intPort > 65535)
                intPort = 8051;
            return intPort;
        }

        private void funcSaveSettings()
        {
            SharedFuncs.regWrite("Settings", "ServerAddress", txtAddress.Text.Trim());
            SharedFuncs.regWrite("Settings", "ServerPort", txtPort.Text.Trim());
        }

        private void butStartServer_Click(object sender, EventArgs e)
        {
            funcSaveSettings();
            funcStartServer();
        }

        private void butStartClient_Click(object sender, EventArgs e)
        {
            funcSaveSettings();
            funcStartClient();
        }

        /// <summary>
        /// Network events come on worker threads, so the list and label are changed on the UI
        /// thread. The form must have been shown once before.
        /// </summary>
        private void funcShowStatus(string strLog, string strState)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                lstLog.Items.Add(DateTime.Now.ToString("HH:mm:ss") + " " + strLog);
                lstLog.TopIndex = lstLog.Items.Count - 1;
                labStatus.Text = strState;
            });
        }

        /// <summary>
        /// Only one link runs at a time, so starting either one ends the other.
        /// </summary>
        private void funcStopLink()
        {
            if (tcpServer != null)
            {
                tcpServer.Stop();
                tcpServer = null;
            }
            if (tcpClient != null)
            {
                tcpClient.Disconnect();
                tcpClient = null;
            }
        }

        public void funcStartServer()
        {
            funcStopLink();
            frm1Handle.strXferMode = "S";
            string strWhere = funcGetAddress() + ":" + funcGetPort().ToString();
            try
            {
                tcpServer = new TCPServer(IPAddress.Parse(funcGetAddress()), funcGetPort());
                tcpServer.ClientConnected += tcpServer_ClientConnected;
                tcpServer.ClientDisconnected += tcpServer_ClientDisconnected;
                tcpServer.DataReceived += tcpServer_DataReceived;
                tcpServer.Start();
                funcShowStatus("Listening on " + strWhere, "Server: listening on " + strWhere + ", 0 clients connected");
            }
            catch (Exception ex)
            {
                tcpServer = null;
                SharedFuncs.AddToLog(ex.Message + " - Server " + strWhere);
                funcShowStatus("Server not started on " + strWhere + ": " + ex.Message, "Server: not running");
            }
        }

        private void tcpServer_ClientConnected(TCPServer server, TcpClient client, string info)
        {
            lock (dicServerBuffers)
            {
                dicServerBuffers[client] = "";
            }
            funcShowStatus("Client connected: " + info, "Server: listening, " + server.ClientCount.ToString() + " clients connected");
        }

        private void tcpServer_ClientDisconnected(TCPServer server, TcpClient client, string info)
        {
            lock (dicServerBuffers)
            {
                dicServerBuffers.Remove(client);
            }
            funcShowStatus("Client disconnected: " + info, "Server: listening, " + server.ClientCount.ToString() + " clients connected");
        }

        /// <summary>
        /// Each full line from a client is one command for the radio. It is queued with its
        /// trailing '\r', which is added when the client did not send one.
        /// </summary>
        private void tcpServer_DataReceived(TCPServer server, TcpClient client, byte[] bytes)
        {
            lock (dicServerBuffers)
            {
                string strBuffer;
                dicServerBuffers.TryGetValue(client, out strBuffer);
                strBuffer = strBuffer + Encoding.ASCII.GetString(bytes);
                while (strBuffer.IndexOf("\r\n") != -1)
                {
                    string strLine = strBuffer.Substring(0, strBuffer.IndexOf("\r\n"));
                    strBuffer = strBuffer.Remove(0, strBuffer.IndexOf("\r\n") + 2);
                    frm1Handle.AddSendCommand(strLine.TrimEnd('\r') + "\r");
                }
                dicServerBuffers[client] = strBuffer;
            }
        }

        /// <summary>
        /// Form1 passes each radio line with its "\r\n"; it goes to every connected client.
        /// </summary>
        public void funcSendonNetserver(string strData)
        {
            if (tcpServer != null)
            {
                tcpServer.Send(Encoding.ASCII.GetBytes(strData));
            }
        }

        /// <summary>
        /// Connects to the server. AutoConnect retries every 10 seconds while the server is not
        /// there and after it goes away.
        /// </summary>
        public void funcStartClient()
        {
            funcStopLink();
            frm1Handle.strXferMode = "C";
            strClientBuffer = "";
            string strWhere = funcGetAddress() + ":" + funcGetPort().ToString();
            tcpClient = new TCPClient(funcGetAddress(), funcGetPort());
            tcpClient.ClientConnected += tcpClient_ClientConnected;
            tcpClient.ClientDisconnected += tcpClient_ClientDisconnected;
            tcpClient.DataReceived += tcpClient_DataReceived;
            tcpClient.AutoConnect = true;
            try
            {
                tcpClient.Connect();
            }
            catch (Exception ex)
            {
                funcShowStatus("Not connected to " + strWhere + ": " + ex.Message, "Client: waiting for server " + strWhere);
            }
        }

        private void tcpClient_ClientConnected(TCPClient client, string info)
        {
            strClientBuffer = "";
            booClientRadioConnected = true;
            funcShowStatus("Connected to " + info, "Client: connected to " + info);
        }

        private void tcpClient_ClientDisconnected(TCPClient client, string info)
        {
            booClientRadioConnected = false;
            funcShowStatus("Disconnected from server: " + info, "Client: waiting for server");
        }

        /// <summary>
        /// Each full line from the server goes into retcommands without its "\r\n", as
        /// com_DataReceived does with the serial lines.
        /// </summary>
        private void tcpClient_DataReceived(TCPClient client, byte[] bytes)
        {
            strClientBuffer = strClientBuffer + Encoding.ASCII.GetString(bytes);
            while (strClientBuffer.IndexOf("\r\n") != -1)
            {
                var RXstr = strClientBuffer.Substring(0, strClientBuffer.IndexOf("\r\n"));
                strClientBuffer = strClientBuffer.Remove(0, strClientBuffer.IndexOf("\r\n") + 2);
                frm1Handle.retcommands.Add(RXstr);
            }
        }

        /// <summary>
        /// Sends one queued command, which ends in '\r', as one line to the server.
        /// </summary>
        public void funcSendonNetclient(string strCommand)
        {
            if (tcpClient != null)
            {
                tcpClient.Send(Encoding.ASCII.GetBytes(strCommand + "\r\n"));
            }
        }

        /// <summary>
        /// Closing only hides the window so Form1 can show it again. In server mode nothing else is
        /// on screen, so closing it ends the program; otherwise the main window comes back.
        /// </summary>
        private void ClientServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            this.Hide();
            if (frm1Handle.strXferMode == "S")
                frm1Handle.Close();
            else
                frm1Handle.Show();
        }
    }
}
