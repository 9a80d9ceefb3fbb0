// Stand-in for the vendor's web server from which the iButton window's "Update database" downloads
// the sensor rod database (http://www.vendor.example/SensorRodDBase.xml). It serves one file over
// HTTP on 127.0.0.1, to any GET whose path ends with the file's name: asked as an HTTP proxy
// (request line "GET http://www.vendor.example/SensorRodDBase.xml"), it lets the code's URL stay.
// Usage: RodDatabaseServer <file> [port]; without a port (or 0) it takes a free one. The first
// line it prints is the port, then one line a request.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RodDatabaseServer
{
    public class Server
    {
        private readonly string file_;
        private readonly TcpListener listener_;

        /// <summary>
        /// Listens on 127.0.0.1:port (0 = a free port) for requests of the file.
        /// </summary>
        public Server(string file, int port)
        {
            file_ = file;
            listener_ = new TcpListener(IPAddress.Loopback, port);
            listener_.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener_.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Answers requests on a background thread until Stop.
        /// </summary>
        public void Start()
        {
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener_.Stop();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = listener_.AcceptTcpClient())
                    {
                        Answer(client.GetStream());
                    }
                }
            }
            catch (SocketException)
            {
                // Stop closed the listener.
            }
        }

        /// <summary>
        /// One request, one answer, then the connection is closed.
        /// </summary>
        private void Answer(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
                // headers: not needed
            }
            string target = request.Length > 1 ? request[1] : "";
            bool found = request[0] == "GET" && target.EndsWith("/" + Path.GetFileName(file_)) && File.Exists(file_);
            byte[] body = found ? File.ReadAllBytes(file_) : Encoding.ASCII.GetBytes("Not found\n");
            byte[] head = Encoding.ASCII.GetBytes((found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found")
                + "\r\nContent-Type: " + (found ? "text/xml" : "text/plain")
                + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
            Console.WriteLine(request[0] + " " + target + " " + (found ? 200 : 404));
        }

        public static void Main(string[] args)
        {
            Server server = new Server(args[0], args.Length > 1 ? int.Parse(args[1]) : 0);
            Console.WriteLine(server.Port);
            server.Serve();
        }
    }
}
