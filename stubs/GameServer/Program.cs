// Stand-in for the game server: an HttpListener on 127.0.0.1 answering the client's actions (see
// GameServer.cs) in the wire format of ../Scut/Wire.cs. The port is the one of the LogicServer row of
// src/Resources/MetaData/UrlMetaData.txt, or the first argument:
//   dotnet run --project stubs/GameServer            (port from the url table)
//   dotnet run --project stubs/GameServer -- 18123   (port 18123)
// It prints "Listening on http://127.0.0.1:<port>/" once it accepts requests and runs until stopped.
using System;
using System.IO;
using System.Net;
using System.Text;

static class Program
{
    const string URL_TABLE = "src/Resources/MetaData/UrlMetaData.txt";

    static int Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : PortFromUrlTable();
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("Listening on http://127.0.0.1:" + port + "/");

        GameServer server = new GameServer();
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            byte[] reply;
            int status = 200;
            if (context.Request.HttpMethod == "GET")
            {
                // The start screen's server check (CheckServerIP row): anything but "0" lets players in.
                reply = Encoding.UTF8.GetBytes("1");
            }
            else
            {
                MemoryStream body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                try
                {
                    reply = server.Handle(body.ToArray(), out status);
                }
                catch (InvalidDataException e)
                {
                    Console.WriteLine("Unreadable request: " + e.Message);
                    reply = new byte[0];
                    status = 400;
                }
            }
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = reply.Length;
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }
    }

    /// <summary>Port of the LogicServer url, from the table found in this folder or a parent of it.</summary>
    static int PortFromUrlTable()
    {
        foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
        {
            for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, URL_TABLE);
                if (!File.Exists(path))
                {
                    continue;
                }
                string[] lines = File.ReadAllLines(path);
                string[] header = lines[0].Split('\t');
                int idColumn = Array.IndexOf(header, "ID");
                int urlColumn = Array.IndexOf(header, "Url");
                foreach (string line in lines)
                {
                    string[] cells = line.Split('\t');
                    if (cells.Length > urlColumn && cells[idColumn] == "LogicServer")
                    {
                        return new Uri(cells[urlColumn]).Port;
                    }
                }
            }
        }
        throw new FileNotFoundException("No LogicServer row found in " + URL_TABLE + "; give the port as the first argument.");
    }
}
