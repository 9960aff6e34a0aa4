/*
 * Runs a small HTTP server on a loopback port and makes it the default web proxy, so
 * UpdateHandler's requests to the update host arrive here as proxy requests with absolute URIs.
 * The version-file request gets the test's version string followed by a notes line, any other path
 * on that host gets the archive bytes, and anything else gets an empty body. The constructor
 * starts the server and swaps the proxy; Dispose stops the listener and puts back the saved proxy.
 * xUnit makes a new instance for each test, so each test has its own server.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace RuneScape_Interface_Maker.Tests
{
    /// <summary>
    /// UpdateHandler against a listener on this machine, reached as the HTTP proxy for
    /// updates.example.
    /// </summary>
    public class UpdateHandlerTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system pick a free port, which the constructor reads back from
        /// LocalEndpoint to build the proxy address.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
        /// <summary>
        /// Set by the test thread and read by the server thread when it builds the version reply.
        /// </summary>
        string version;
        readonly byte[] archive = Encoding.ASCII.GetBytes("archive bytes");

        public UpdateHandlerTests()
        {
            listener.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
            WebRequest.DefaultWebProxy = proxy;
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream s = client.GetStream();
                        StreamReader r = new StreamReader(s);
                        string request = r.ReadLine();
                        // Skips the headers up to the blank line that ends them; no request body
                        // is read.
                        while (r.ReadLine() != "") { }
                        byte[] body = request == "GET http://updates.example/imversion.txt HTTP/1.1" ? Encoding.ASCII.GetBytes(version + "\r\nnotes")
                            : request.StartsWith("GET http://updates.example/") ? archive : new byte[0];
                        // Connection: close, together with disposing the client after each reply,
                        // means one request per connection.
                        string head = "HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                        // head.Length is used as the byte count, which holds because the header is
                        // pure ASCII at one byte per character.
                        s.Write(Encoding.ASCII.GetBytes(head), 0, head.Length);
                        s.Write(body, 0, body.Length);
                    }
                }
            }
            catch (Exception) { }
        }

        [Fact]
        public void CheckUpdateComparesServedVersionAndDownloadLatestSavesTheFile()
        {
            // A served version different from UpdateHandler.version reports an update; serving the
            // same value reports none.
            version = "1.0.3";
            Assert.True(UpdateHandler.checkUpdate());
            version = UpdateHandler.version;
            Assert.False(UpdateHandler.checkUpdate());

            string file = Path.Combine(Path.GetTempPath(), "designer-test-latest.rar");
            // Removes a file left by an earlier run so the bytes read back come from this
            // download; File.Delete does not throw when the file is absent.
            File.Delete(file);
            Assert.True(UpdateHandler.downloadLatest(file));
            Assert.Equal(archive, File.ReadAllBytes(file));
        }

        [Fact]
        public void UnreachableServerThrowsOnCheckAndFailsTheDownload()
        {
            // With the listener stopped, the proxy points at a closed port: checkUpdate lets the
            // WebException through, while downloadLatest reports false instead of throwing.
            listener.Stop();
            Assert.Throws<WebException>(() => UpdateHandler.checkUpdate());
            Assert.False(UpdateHandler.downloadLatest(Path.Combine(Path.GetTempPath(), "designer-test-none.rar")));
        }
    }
}
