// Stand-in for the maker's update server, which can't be had: a UDP server on 127.0.0.1:8199 that
// answers a request "NAME VERSION" with the latest version that versions.txt keeps for NAME
// (lines NAME=VERSION), and does not answer a name that the file lacks.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace UpdateServer
{
    class UpdateServer
    {
        static void Main(string[] args)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "versions.txt");
            using (UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 8199)))
            {
                Console.WriteLine("Update server on udp 127.0.0.1:8199, versions in " + file);
                while (true)
                {
                    IPEndPoint client = null;
                    string name = Encoding.UTF8.GetString(server.Receive(ref client)).Split(' ')[0];
                    string line = File.ReadAllLines(file).FirstOrDefault(l => l.StartsWith(name + "="));
                    Console.WriteLine("{0} asks for {1}: {2}", client, name, line);
                    if (line != null)
                    {
                        byte[] answer = Encoding.UTF8.GetBytes(line.Substring(name.Length + 1).Trim());
                        server.Send(answer, answer.Length, client);
                    }
                }
            }
        }
    }
}
