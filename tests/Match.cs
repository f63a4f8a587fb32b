using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

// One match: the stand-in game server and the program twice, each a child process started the
// way a user starts it, the programs in temporary working directories of their own.
public class Match
{
    public string Log;                          // what the stand-in printed
    public string[] Output = new string[2];     // what each program printed
    public int[] Exit = new int[2];             // each program's exit code, -1 when it was killed
    public string[] Dir = new string[2];
    public int[] Port = new int[2];             // index 0 acts first and starts on C:

    // An open 23x17 field of T rounds with the starts C: and H: and the cells "x,y,code".
    public static string Field(int turns, string c, string h, params string[] cells)
    {
        int width = 23;
        int height = 17;
        char[,] field = new char[width, height];
        foreach (string cell in cells)
        {
            string[] xyc = cell.Split(',');
            field[int.Parse(xyc[0]), int.Parse(xyc[1])] = xyc[2][0];
        }
        StringBuilder map = new StringBuilder("N:test\nT:" + turns + "\n");
        for (int y = 0; y < height; y++)
        {
            map.Append("D:");
            for (int x = 0; x < width; x++)
            {
                map.Append(field[x, y] == 0 ? '0' : field[x, y]).Append(x < width - 1 ? "," : "\n");
            }
        }
        return map + "H:" + h + "\nC:" + c + "\n";
    }

    // firstPort 0 takes two free ports; else firstPort and the next.
    public Match(string map, int firstPort = 0)
    {
        string root = Directory.CreateTempSubdirectory("match").FullName;
        string mapFile = Path.Combine(root, "test.map");
        File.WriteAllText(mapFile, map);
        TcpListener[] free = new TcpListener[2];
        for (int p = 0; p < 2; p++)
        {
            free[p] = new TcpListener(IPAddress.Loopback, firstPort == 0 ? 0 : firstPort + p);
            free[p].Start();
            Port[p] = ((IPEndPoint)free[p].LocalEndpoint).Port;
        }
        free[0].Stop();
        free[1].Stop();

        Process server = Start(root, "GameServer.dll", mapFile, Port[0].ToString(), Port[1].ToString());
        server.StandardOutput.ReadLine();   // it listens
        Task<string> log = server.StandardOutput.ReadToEndAsync();
        Process[] programs = new Process[2];
        Task<string>[] outputs = new Task<string>[2];
        for (int p = 0; p < 2; p++)
        {
            Dir[p] = Directory.CreateDirectory(Path.Combine(root, Port[p].ToString())).FullName;
            programs[p] = Program(Dir[p], Port[p] + "\n127.0.0.1\n");
            outputs[p] = programs[p].StandardOutput.ReadToEndAsync();
        }
        for (int p = 0; p < 2; p++)
        {
            Exit[p] = Finish(programs[p]);
            Output[p] = outputs[p].Result;
        }
        Finish(server);
        Log = log.Result;
    }

    // The stand-in's log lines for player p: round, port, command, (x,y) after it, "items", items.
    public string[][] Turns(int p)
    {
        return Log.Split('\n').Select(line => line.Split(' '))
            .Where(words => words[0] == "round" && words[2] == Port[p].ToString()).ToArray();
    }

    public string Read(int p, string file)
    {
        return File.ReadAllText(Path.Combine(Dir[p], file));
    }

    // Starts the program in dir and types input at its prompts.
    public static Process Program(string dir, string input)
    {
        Process process = Start(dir, "プロコン_1戦目_altebex.dll");
        process.StandardInput.Write(input);
        process.StandardInput.Close();
        return process;
    }

    // Waits a minute at most; a process still running then is killed and gives -1.
    public static int Finish(Process process)
    {
        if (!process.WaitForExit(60000))
        {
            process.Kill(true);
            return -1;
        }
        return process.ExitCode;
    }

    static Process Start(string dir, string dll, params string[] args)
    {
        ProcessStartInfo info = new ProcessStartInfo("dotnet")
        {
            WorkingDirectory = dir,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardOutputEncoding = Encoding.UTF8,
        };
        info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, dll));
        foreach (string arg in args)
        {
            info.ArgumentList.Add(arg);
        }
        return Process.Start(info);
    }
}
