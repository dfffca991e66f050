using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
    /// the request heads it saw. Proxy requests (absolute URIs) are answered by their path.
    /// </summary>
    sealed class LocalServer : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();
        public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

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
                    client = await listener.AcceptTcpClientAsync();
                }
                catch
                {
                    return;
                }
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    var head = new StringBuilder();
                    for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
                    {
                        head.AppendLine(line);
                    }
                    Requests.Enqueue(head.ToString());
                    string target = head.ToString().Split(' ')[1];
                    string path = target.StartsWith("http") ? new Uri(target).AbsolutePath : target;
                    bool found = Files.TryGetValue(path, out byte[] body);
                    body ??= new byte[0];
                    byte[] answer = Encoding.ASCII.GetBytes((found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found")
                        + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(answer);
                    stream.Write(body);
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
