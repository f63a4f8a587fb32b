/*
 * Stand-in for the game server, a host that these machines lack. It holds the two players, the
 * field, the turn handshake that Procon2010Client expects and the rules below, and nothing more.
 * Start: GameServer MAPFILE [FIRST_PORT SECOND_PORT]; it listens on 127.0.0.1 only.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class GameServer
{
    static char[,] field;       // cell codes, field[x, y]; y grows downward
    static int width;
    static int height;
    static int turns;           // T: the number of rounds
    static int[] ports = { 2009, 2010 };
    static int[] px = new int[2];   // index 0 is the player on the first port, 1 the second
    static int[] py = new int[2];
    static int[] items = new int[2];
    static TcpClient[] clients = new TcpClient[2];
    static StreamReader[] readers = new StreamReader[2];

    static void Main(string[] args)
    {
        LoadMap(args[0]);
        if (args.Length >= 3)
        {
            ports[0] = int.Parse(args[1]);
            ports[1] = int.Parse(args[2]);
        }

        TcpListener[] listeners = new TcpListener[2];
        for (int p = 0; p < 2; p++)
        {
            listeners[p] = new TcpListener(IPAddress.Loopback, ports[p]);
            listeners[p].Start();
        }
        Console.WriteLine("listening on 127.0.0.1:" + ports[0] + " and " + ports[1]);

        for (int p = 0; p < 2; p++)
        {
            clients[p] = listeners[p].AcceptTcpClient();
            clients[p].NoDelay = true;
            readers[p] = new StreamReader(clients[p].GetStream(), Encoding.UTF8);
            Console.WriteLine("name " + ports[p] + " " + readers[p].ReadLine());
        }

        string result = null;
        for (int round = 1; round <= turns && result == null; round++)
        {
            for (int p = 0; p < 2 && result == null; p++)
            {
                result = Turn(round, p);
            }
        }
        Console.WriteLine(result);

        // A reset, not an orderly close (no shutdown first): the client's read then fails and it exits.
        for (int p = 0; p < 2; p++)
        {
            clients[p].Client.LingerState = new LingerOption(true, 0);
            clients[p].Client.Close();
        }
    }

    // N:, T:, one D: line per row, H: the second port's start, C: the first port's start.
    static void LoadMap(string path)
    {
        string[] lines = File.ReadAllLines(path);
        string[][] rows = new string[lines.Length][];
        foreach (string line in lines)
        {
            if (line.StartsWith("D:"))
            {
                rows[height++] = line.Substring(2).Split(',');
            }
            else if (line.StartsWith("T:"))
            {
                turns = int.Parse(line.Substring(2));
            }
            else if (line.StartsWith("H:") || line.StartsWith("C:"))
            {
                string[] xy = line.Substring(2).Split(',');
                int p = line[0] == 'C' ? 0 : 1;
                px[p] = int.Parse(xy[0]);
                py[p] = int.Parse(xy[1]);
            }
        }
        width = rows[0].Length;
        field = new char[width, height];
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                field[x, y] = rows[y][x].Trim()[0];
            }
        }
    }

    // One turn: @, gr and its reply, one command and its reply, then #.
    static string Turn(int round, int p)
    {
        Send(p, "@");
        readers[p].ReadLine();
        Send(p, "1" + Around(p, px[p], py[p]));

        string command = readers[p].ReadLine() ?? "";
        string view;
        string result = Act(p, command, out view);
        Console.WriteLine("round " + round + " " + ports[p] + " " + command + " (" + px[p] + "," + py[p] + ") items " + items[p]);

        if (result == null && round == turns && p == 1)
        {
            string score = "items " + items[0] + "-" + items[1];
            result = items[0] == items[1] ? "result: draw (" + score + ")" : Win(items[0] > items[1] ? 0 : 1, score);
        }
        Send(p, (result == null ? "1" : "0") + view);
        readers[p].ReadLine();
        return result;
    }

    // Carries out a command and returns the result line once the game is over, else null.
    static string Act(int p, string command, out string view)
    {
        int q = 1 - p;
        int dx = 0;
        int dy = 0;
        char direction = command.Length == 2 ? command[1] : ' ';
        if (direction == 'u') dy = -1;
        else if (direction == 'd') dy = 1;
        else if (direction == 'l') dx = -1;
        else if (direction == 'r') dx = 1;
        int tx = px[p] + dx;
        int ty = py[p] + dy;

        view = Around(p, px[p], py[p]);
        if (dx == 0 && dy == 0)
        {
            return Win(q, ports[p] + " sent a bad command");
        }
        if (command[0] == 'w')
        {
            if (Cell(tx, ty) == '2')
            {
                return Win(q, ports[p] + " walked into a block");
            }
            if (Cell(tx, ty) == '3')
            {
                items[p]++;
                field[tx, ty] = '0';
                field[px[p], py[p]] = '2';
            }
            px[p] = tx;
            py[p] = ty;
            view = Around(p, tx, ty);
        }
        else if (command[0] == 'p')
        {
            if (tx == px[q] && ty == py[q])
            {
                return Win(p, "put onto " + ports[q]);
            }
            if (Cell(tx, ty) != '2')
            {
                field[tx, ty] = '2';
            }
        }
        else if (command[0] == 'l')
        {
            view = Around(p, px[p] + 2 * dx, py[p] + 2 * dy);
        }
        else if (command[0] == 's')
        {
            view = "";
            for (int i = 1; i <= 9; i++)
            {
                view += Seen(p, px[p] + i * dx, py[p] + i * dy);
            }
        }
        else
        {
            return Win(q, ports[p] + " sent a bad command");
        }

        if (Enclosed(p))
        {
            return Win(q, ports[p] + " is enclosed");
        }
        if (Enclosed(q))
        {
            return Win(p, ports[q] + " is enclosed");
        }
        return null;
    }

    static string Win(int p, string reason)
    {
        return "result: " + ports[p] + " wins (" + reason + ")";
    }

    static bool Enclosed(int p)
    {
        return Cell(px[p] - 1, py[p]) == '2' && Cell(px[p] + 1, py[p]) == '2'
            && Cell(px[p], py[p] - 1) == '2' && Cell(px[p], py[p] + 1) == '2';
    }

    // Outside the field every cell reads 2.
    static char Cell(int x, int y)
    {
        if (x < 0 || y < 0 || x >= width || y >= height)
        {
            return '2';
        }
        return field[x, y];
    }

    // A cell as player p sees it: the other player's cell reads 1.
    static char Seen(int p, int x, int y)
    {
        if (x == px[1 - p] && y == py[1 - p])
        {
            return '1';
        }
        return Cell(x, y);
    }

    // The 3x3 around (x, y), row by row from the upper left.
    static string Around(int p, int x, int y)
    {
        string view = "";
        for (int j = -1; j <= 1; j++)
        {
            for (int i = -1; i <= 1; i++)
            {
                view += Seen(p, x + i, y + j);
            }
        }
        return view;
    }

    static void Send(int p, string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text + "\r\n");
        clients[p].GetStream().Write(bytes, 0, bytes.Length);
    }
}
