/*
 * Holds test helpers: Wait polls a condition until it holds or fails the test, and LocalServer
 * serves fixed byte bodies over loopback HTTP. The server takes connections one at a time on a
 * background task. For each one it reads the request head, records it in Requests, answers from
 * Files by path and closes. A proxy CONNECT is acknowledged first, and the request inside the
 * tunnel is then read and answered over TLS. Disposing the server stops the listener, which ends
 * the accept loop.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

// The device and logic are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fentator.Tests
{
    static class Wait
    {
        /// <summary>
        /// Checks the condition every 20 ms. The first false check after the deadline fails the
        /// test with "timed out".
        /// </summary>
        public static void Until(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// A small HTTP server on 127.0.0.1: answers each path from Files (404 otherwise) and keeps
    /// the request heads it saw. Proxy requests (absolute URIs) are answered by their path, and a
    /// proxy's CONNECT is answered over TLS with Certificate.
    /// </summary>
    sealed class LocalServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Url reads back once the listener has
        /// started.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();
        public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();
        /// <summary>
        /// The self-signed certificate is valid from one day before to one day after the server is
        /// created.
        /// </summary>
        public readonly X509Certificate2 Certificate = new CertificateRequest("CN=localserver", RSA.Create(2048), HashAlgorithmName.SHA256,
            RSASignaturePadding.Pkcs1).CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));

        public LocalServer()
        {
            listener.Start();
            Task.Run(Serve);
        }

        public string Url
        {
            get { return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        async Task Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    // Stopping the listener in Dispose makes this await throw, which ends the
                    // loop.
                    client = await listener.AcceptTcpClientAsync();
                }
                catch
                {
                    return;
                }
                using (client)
                {
                    Stream stream = client.GetStream();
                    string head = ReadHead(stream);
                    // The CONNECT head is recorded as well, so one proxied HTTPS request adds two
                    // entries to Requests.
                    if (head.StartsWith("CONNECT "))
                    {
                        stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
                        var tls = new SslStream(stream);
                        await tls.AuthenticateAsServerAsync(Certificate);
                        stream = tls;
                        head = ReadHead(stream);
                    }
                    string target = head.Split(' ')[1];
                    string path = target.StartsWith("http") ? new Uri(target).AbsolutePath : target;
                    bool found = Files.TryGetValue(path, out byte[] body);
                    body ??= new byte[0];
                    byte[] answer = Encoding.ASCII.GetBytes((found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found")
                        + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(answer);
                    stream.Write(body);
                    stream.Dispose();
                }
            }
        }

        string ReadHead(Stream stream)
        {
            // The reader is left undisposed because disposing it would close the stream that the
            // answer is written to. Reading stops at the blank line that ends the head, or at end
            // of stream.
            var reader = new StreamReader(stream, Encoding.ASCII);
            var head = new StringBuilder();
            for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
            {
                head.AppendLine(line);
            }
            Requests.Enqueue(head.ToString());
            return head.ToString();
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
