/*
 * Tests the TCP relay that lets one main window drive the radio for others. A server-mode window
 * queues the commands its network clients send and sends radio lines back to them. A client-mode
 * window splits the bytes it receives into reply lines. End-to-end tests run on a free loopback
 * port written into the ServerAddress and ServerPort settings by OnFreePort. That helper stops
 * every link it was given before the settings are put back. The line-splitting tests skip the
 * sockets and call the private receive handlers directly with chosen chunks of bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using DV1_Control;
using NF;
using Xunit;

namespace DV1Control.Tests
{
    /// <summary>
    /// The radio relayed over TCP on loopback: a server-mode main window and a client-mode one, or
    /// one of them and a plain socket standing for the other end. Ports are picked free at run time.
    /// </summary>
    public class RelayTests
    {
        static int FreePort()
        {
            // Port 0 lets the system pick an unused port. The listener is stopped again so the
            // code under test can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static string ReadLine(TcpClient client)
        {
            var stream = client.GetStream();
            stream.ReadTimeout = 5000;
            var line = new StringBuilder();
            // Reads one byte at a time until the text ends in CR LF. With the 5 s ReadTimeout, a
            // peer that goes quiet makes the read throw. A return of -1 means the peer closed the
            // connection, which fails the test.
            while (!line.ToString().EndsWith("\r\n"))
            {
                int next = stream.ReadByte();
                Assert.NotEqual(-1, next);
                line.Append((char)next);
            }
            return line.ToString();
        }

        static void Write(TcpClient client, string text)
        {
            // ASCII gives one byte per character, matching ReadLine's byte-to-char cast.
            var bytes = Encoding.ASCII.GetBytes(text);
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        static ClientServer Link(Form1 form) => Radio.Get<ClientServer>(form, "frmClientServer");

        static string Status(ClientServer cs) => Radio.Get<Label>(cs, "labStatus").Text;

        static int Clients(ClientServer cs) => Radio.Get<TCPServer>(cs, "tcpServer").ClientCount;

        /// <summary>Runs body with ServerAddress/ServerPort set to a free loopback port, and ends every link afterwards.</summary>
        static void OnFreePort(Action<int, List<ClientServer>> body)
        {
            int port = FreePort();
            var links = new List<ClientServer>();
            using (new Setting("Settings", "ServerAddress", "127.0.0.1"))
            using (new Setting("Settings", "ServerPort", port.ToString()))
            {
                // The finally block runs inside the using blocks, so links are stopped before the
                // address and port settings are put back.
                try { body(port, links); }
                finally { links.ForEach(cs => Radio.Call(cs, "funcStopLink")); }
            }
        }

        [Fact]
        public void CommandFromTheClientReachesTheServerAndTheRadioLineComesBackToTheDisplay()
        {
            OnFreePort((port, links) =>
            {
                var server = Radio.NewForm();
                links.Add(Link(server));
                Radio.Call(server, "mnuStartServer_Click", server, EventArgs.Empty);
                var client = Radio.NewForm();
                links.Add(Link(client));
                // Shows the client menu before the client is started.
                Radio.Call(client, "chkShowCSMenu_Click", client, EventArgs.Empty);
                Radio.Call(Link(client), "butStartClient_Click", Link(client), EventArgs.Empty);
                Assert.Equal("S", server.strXferMode);
                Assert.Equal("C", client.strXferMode);
                Assert.True(Link(client).booClientRadioConnected);
                // The client reports connected at once. The server's count of clients may lag, so
                // it is polled.
                Assert.True(Radio.PumpUntil(() => Clients(Link(server)) == 1, 5000));

                // The AM button queues MD0F1 on the client.
                Radio.Call(client, "butAM_Click", client, EventArgs.Empty);
                // What the sender thread does with the head of the queue in client mode.
                Link(client).funcSendonNetclient(Radio.Queued(client)[0]);
                Assert.True(Radio.PumpUntil(() => Radio.Queued(server).Count == 1, 5000));
                // The command reaches the server's send queue unchanged, ending in CR.
                Assert.Equal("MD0F1\r", Radio.Queued(server)[0]);
                // The server leaves the polling to its clients.
                Radio.Call(server, "whilebusy_Tick", server, EventArgs.Empty);
                // Still only the relayed command is queued; the tick added nothing.
                Assert.Single(Radio.Queued(server));

                // What com_DataReceived does with each radio line in server mode.
                Link(server).funcSendonNetserver("20RX VFA RF0118.10000 ST008.33 MD0F1 LM0731" + "\r\n");
                // The client's processList timer takes the line as soon as it comes.
                Assert.True(Radio.PumpUntil(() => Radio.Get<Label>(client, "freqDisplay").Text == "0118.10000", 5000));
                // The server's status line includes the count of connected clients.
                Assert.True(Radio.PumpUntil(() => Status(Link(server)) == "Server: listening, 1 clients connected", 5000));
            });
        }

        [Theory]
        [InlineData(new[] { "20AG15\r\n" }, new[] { "20AG15" })]
        [InlineData(new[] { "20AG15\r\n20SQ2\r\n20LQ1" }, new[] { "20AG15", "20SQ2" })]
        [InlineData(new[] { "20RX VFA RF01", "45.50000 ST012.50\r", "\n" }, new[] { "20RX VFA RF0145.50000 ST012.50" })]
        [InlineData(new[] { "\r\n20\r\n" }, new[] { "", "20" })]
        public void ClientCutsTheServersBytesIntoRadioLines(string[] chunks, string[] lines)
        {
            var form = Radio.NewForm();
            foreach (var chunk in chunks)
                Radio.Call(Link(form), "tcpClient_DataReceived", null, Encoding.ASCII.GetBytes(chunk));
            Assert.Equal(lines, form.retcommands);
        }

        /// <summary>Each chunk starts with the number (0 or 1) of the network client it comes from.</summary>
        [Theory]
        [InlineData(new[] { "0RX\r\r\n" }, new[] { "RX\r" })]
        [InlineData(new[] { "0RX\r\n" }, new[] { "RX\r" })]
        [InlineData(new[] { "0VFA\r\nRX\r\nZK" }, new[] { "VFA\r", "RX\r" })]
        [InlineData(new[] { "0RF145", "1AG\r", "0.5\r\n", "1\n" }, new[] { "RF145.5\r", "AG\r" })]
        public void ServerQueuesEachClientsFullLinesAsCommands(string[] chunks, string[] commands)
        {
            var form = Radio.NewForm();
            var from = new[] { new TcpClient(), new TcpClient() };
            foreach (var chunk in chunks)
                Radio.Call(Link(form), "tcpServer_DataReceived", null, from[chunk[0] - '0'], Encoding.ASCII.GetBytes(chunk.Substring(1)));
            Assert.Equal(commands, Radio.Queued(form));
        }

        [Fact]
        public void ServerKeepsServingTheNextClientAfterOneLeaves()
        {
            OnFreePort((port, links) =>
            {
                var form = Radio.NewForm();
                var cs = Link(form);
                links.Add(cs);
                Radio.Call(form, "mnuStartServer_Click", form, EventArgs.Empty);
                using (var first = new TcpClient("127.0.0.1", port))
                {
                    Assert.True(Radio.PumpUntil(() => Clients(cs) == 1, 5000));
                    // With no terminator, AG1 stays in this client's buffer and is not queued.
                    Write(first, "AG1");
                    Assert.True(Radio.PumpUntil(() => Radio.Get<Dictionary<TcpClient, string>>(cs, "dicServerBuffers").Values.Contains("AG1"), 5000));
                }
                // When the first client disconnects, its buffer entry and its place in the client
                // count must both go.
                Assert.True(Radio.PumpUntil(() => Radio.Get<Dictionary<TcpClient, string>>(cs, "dicServerBuffers").Count == 0, 5000));
                Assert.Equal(0, Clients(cs));
                using (var second = new TcpClient("127.0.0.1", port))
                {
                    Assert.True(Radio.PumpUntil(() => Clients(cs) == 1, 5000));
                    Write(second, "SQ\r\n");
                    Assert.True(Radio.PumpUntil(() => Radio.Queued(form).Count == 1, 5000));
                    Assert.Equal("SQ\r", Radio.Queued(form)[0]);
                    cs.funcSendonNetserver("20SQ2\r\n");
                    // The server passes a radio line to the second client byte for byte.
                    Assert.Equal("20SQ2\r\n", ReadLine(second));
                }
            });
        }

        [Fact]
        public void ClientNoticesTheServerGoingAway()
        {
            OnFreePort((port, links) =>
            {
                // A bare listener plays the server, so the test controls when it goes away.
                var listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                var form = Radio.NewForm();
                links.Add(Link(form));
                Radio.Call(form, "chkShowCSMenu_Click", form, EventArgs.Empty);
                Radio.Call(Link(form), "butStartClient_Click", Link(form), EventArgs.Empty);
                // The listener accepts the client's connection and closes it at once, then stops
                // listening.
                listener.AcceptTcpClient().Close();
                listener.Stop();
                Assert.True(Radio.PumpUntil(() => !Link(form).booClientRadioConnected, 5000));
                Assert.True(Radio.PumpUntil(() => Status(Link(form)) == "Client: waiting for server", 5000));
                // The sender thread goes on handing commands over; they are dropped.
                Link(form).funcSendonNetclient("RX\r");
            });
        }

        [Fact]
        public void NoServerToReachAndAPortInUseAreReportedInTheWindow()
        {
            OnFreePort((port, links) =>
            {
                var client = Radio.NewForm();
                links.Add(Link(client));
                Radio.Call(client, "chkShowCSMenu_Click", client, EventArgs.Empty);
                Radio.Call(Link(client), "butStartClient_Click", Link(client), EventArgs.Empty);
                // With nothing listening, the status names the address and port the client is
                // waiting for.
                Assert.True(Radio.PumpUntil(() => Status(Link(client)) == "Client: waiting for server 127.0.0.1:" + port, 5000));
                Assert.False(Link(client).booClientRadioConnected);

                var taken = new TcpListener(IPAddress.Loopback, port);
                // The port is held here, so the server's attempt to listen on it fails.
                taken.Start();
                try
                {
                    var server = Radio.NewForm();
                    links.Add(Link(server));
                    Radio.Call(server, "mnuStartServer_Click", server, EventArgs.Empty);
                    Assert.True(Radio.PumpUntil(() => Status(Link(server)) == "Server: not running", 5000));
                    // Sending to clients while the server is not running must not throw.
                    Link(server).funcSendonNetserver("20\r\n");
                }
                finally { taken.Stop(); }
            });
        }
    }
}
