/*
 * A static client for a turn-based TCP game server, connected to Program.ip on port
 * Program.number. getReady waits for a turn marker '@', sends "gr" and returns a 10-character
 * window cut from the end of the reply. Each move, put, search or look method sends a two-letter
 * command through target, reads the reply, sends "#" and returns the reply's first 10 characters.
 * getflg makes the calls alternate: getReady sets it to 1 and target sets it to 0. Any exception
 * in these paths ends the process with exit code 0.
 */
using System;
using System.Net.Sockets;
using System.Text;
using プロコン_1戦目_altebex;

/* 
 * 上下左右はPC上に表示されているリバーシ盤の描画を基準にした場合の
 * 上下左右を指しています
 * 
 * 
 * */
public static class Procon2010Client
{
    /// <summary>
    /// The connection is opened by the static initializer on first use of the class, so a failed
    /// connect surfaces as a TypeInitializationException outside the methods' catch blocks.
    /// </summary>
    static private TcpClient client = new TcpClient(Program.ip,Program.number);
    static private NetworkStream stream = client.GetStream();
    /// <summary>
    /// Holds the byte count of the most recent Read and is shared by every method.
    /// </summary>
    static private int i = 0;
    static private byte[] bytes = new byte[30];     //　テキストデータを一度受け取る為の配列
    static private byte[] at_byte = new byte[3];    //　自ターンの受け取りに必要な配列
    static private byte[] send = new byte[10];      //　転送用配列
    static private char[] data = new char[20];      //　テキストデータを文字固定にした配列
    /// <summary>
    /// Is 1 after getReady and 0 after target. getReady calls lookUp first when it is already 1,
    /// and target calls getReady first when it is 0.
    /// </summary>
    static private int getflg = 0;
 
    /*被験者の名前を送信。被験者の人数は二人まで*/
    public static void sendName(string name)
    {
        // The name is encoded with the system default code page and sent as one CRLF-terminated
        // line.
        send = Encoding.Default.GetBytes(name + "\r\n");
        stream.Write(send, 0, send.Length);
    }

    /*自ターンを受け取る*/
    public static char[] getReady()
    {
        try
        {
            if (getflg == 1) //　自分のターンが２回以上連続で続いていたら
            {
                Console.WriteLine("Procon2009Client>>Program Error getReady");
                lookUp();
            }    //　受信したデータの先頭３文字を見て、自分のターンを見る

            do
            {
                // Reads up to 3 bytes. All 3 array slots are decoded, so a short read leaves the
                // previous bytes in the slots it didn't fill.
                i = stream.Read(at_byte, 0, at_byte.Length);
                data = Encoding.Default.GetChars(at_byte);
            } while (data[0] != '@' && data[2] != '@');  //　@が含まれていたら自分のターン。@が含まれていない場所はNULLで格納されている。
            //ビックリマークが含まれていた場合は相手がコマンドを受信できていない等の可能性あり

            if (data[2] == '@')  //　データの末尾に@が現れたらそのままの位置でGET
            {
                // When '@' arrives as the third char, the next two bytes are read and discarded
                // before "gr" is sent.
                byte[] kari = new byte[2];
                i = stream.Read(kari, 0, kari.Length);
            }
            send = Encoding.UTF8.GetBytes("gr\r\n");    //　送信コマンドわからなくなったらコマンドサンプルを見る
            stream.Write(send, 0, send.Length);
            stream.Flush();

            i = 0;
            // Reads repeat until a single read returns at least 12 bytes; shorter reads are thrown
            // away. The 30-byte buffer is cleared first, so bytes past the count are zero and an
            // earlier, longer reply leaves nothing behind.
            while (i < 12)
            {
                Array.Clear(bytes, 0, bytes.Length);
                i = stream.Read(bytes, 0, bytes.Length);
                data = Encoding.Default.GetChars(bytes);
            }

            /* データの格納は、配列の右側から格納されていく。
             * 最大60文字受け取る可能性があるが、20文字のデータ量で送られる仕様は精査されていないので
             * 常に最後に送られた20文字を注視する方式とした
             * 
             * この配列の右の位置から、それ以降になにもデータが入ったいないことを確認し、それ以前を調べる為の
             * 位置であることを検索する。
             * 
             * (配列の)右から１文字目 == (int)configはデータ量からくる必要性の話し
             * 
             * */
            char[] config = new char[10];
            int pos = 29;
            // This scans back from the end over zero chars to the last received char. If data is
            // shorter than 30 or the read filled all 30 bytes, pos starts on real text; an all-zero
            // buffer runs pos below 0 and throws.
            for (; data[pos] == 0; pos--)
            {

            }
            pos--;
            pos--;

            //_1.01対応
            //文字数が9の時もあるので確認してみた

            bool mae = false;
            // The first attempt takes the 10 chars ending two before the last received char, which
            // is normally the text just before the final CRLF.
            int j = pos - 9;
            int count = 0;
            while (pos >= j)
            {

                config[count] = data[j];
                if (config[count] == '\r' || config[count] == '\n')
                {
                    mae = true;
                    Console.WriteLine();
                    break;
                }
                j++;
                count++;
            }//文字数が10文字にみたない時



            // Example: data "ABCDEFGHIJ\r\nxyz\r\n" gives pos 14 and j 5, and data[10] is '\r', so
            // mae is set. pos then walks back to 10, and indices 0..9 ("ABCDEFGHIJ") are copied.
            if (mae)
            {
                //一度マエに進む
                while (data[pos] != '\r')
                {
                    pos--;
                }

                int kari2 = pos - 10;
                int count2 = 0;
                while (kari2 < pos)
                {
                    config[count2] = data[kari2];
                    kari2++;
                    count2++;
                }
            }
            getflg = 1;
            return config;  //　コマンドのreturn
        }
        catch (Exception e)  //　プログラムの致命的なエラー時に出力されるもの　設計不具によるエラー
        {
            // Exits with code 0 on any exception, including an index outside data from the scans
            // above. The return only satisfies the compiler.
            Environment.Exit(0);    //プログラミング単体での動作を行った場合
            return data; // ダミーの物
        }
    }


    /*九個存在する移動・配置・探索の各々の方向コマンドは同じターゲットプログラムを使用する為、
     *整形されたstring型のコマンドを送信できるターゲット。
     * または、受信データの先頭１０文字が代入されたchar型配列を渡すターゲット。
     * 
     *(public)各種方向コマンドで整形されたコマンドを指定し、各種方向コマンドの返却値を返す。
     */
    private static char[] target(string todo)
    {

        try
        {

            if (getflg == 0)  //　敵のターンが２回以上続く場合
            {

                Console.WriteLine("Procon2009Client>>Program error not getReady");
                getReady();
            }  //　今回の仕様書は鑑みて、結局敵同士の命令を見て動かすことは不可能とし、

            /* 敵同士の移動に関する取得コマンドが不要であると判明したので、敵側の行動を待たず自分のターンに
             * 移行する。
             * */
            send = Encoding.UTF8.GetBytes(todo + "\r\n");  //　コマンドをstringでsendに入れる。     //sendString
            stream.Write(send, 0, send.Length); // sendを全て送信
            stream.Flush(); //　バッファへと履き出す　　//バッファリング
            // Pauses 10 ms after the flush before the reply is read.
            System.Threading.Thread.Sleep(10);  //　ここでタイム取るかは実験しないとわからない

            //送ったコマンドが送信されているかどうかを確認
            i = 0;
            // Reads until a single read returns at least 12 bytes. bytes isn't cleared here, so
            // slots past the count keep an earlier reply's content.
            while (i < 12)
            {
                i = stream.Read(bytes, 0, bytes.Length);
                data = Encoding.Default.GetChars(bytes);
            }
            //指定したコマンドで帰ってくる9方向のDIRの返却値

            send = Encoding.UTF8.GetBytes("#\r\n");
            stream.Write(send, 0, send.Length);
            stream.Flush();

            getflg = 0; //　getReady()で送信されたときにチェックにど０から１になるチェック挿入　敵のターンがダブル時、
            //　自分のターンがダブルの時は危降りせず、通常通り、フラグをチェックして判断する

            /* 送信には必要ないが、返却値を範囲指定して返した*/
            char[] returnCmd = new char[10];
            // Unlike getReady, this copies from the start of the reply, chars 0 to 9.
            for (int k = 0; k < 10; k++)
            {
                returnCmd[k] = data[k];
            }

            return returnCmd;
        }

        catch (Exception e) //　致命的なエラー確認
        {
            Environment.Exit(0);
            return data; // ダミーの物
        }
    }

    //9方向の移動・配置・探索コマンドの作成
    #region 方向と命令の作成
    //walk
    /****************************************/
    public static char[] walkUp()   //　up方向に進む
    {
        // Each direction method logs its own name and passes its two-letter code to target, so
        // they share target's flag check, reply handling and exit-on-error path.
        Console.WriteLine("walkUp");
        return target("wu");
    }
    public static char[] walkDown()//　down方向に進む
    {
        Console.WriteLine("walkDown");
        return target("wd");
    }
    public static char[] walkLeft()    //　left方向に進む
    {
        Console.WriteLine("walkLeft");
        return target("wl");
    }
    public static char[] walkRight()   //　right方向に進む
    {
        Console.WriteLine("walkRight");
        return target("wr");
    }

    //put
    /****************************************/
    public static char[] putUp()   //　up方向に置く
    {
        Console.WriteLine("putUp");
        return target("pu");
    }
    public static char[] putDown()//　down方向に置く
    {
        Console.WriteLine("putDown");
        return target("pd");
    }
    public static char[] putLeft()    //　left方向に置く
    {
        Console.WriteLine("putLeft");
        return target("pl");
    }
    public static char[] putRight()   //　right方向に置く
    {
        Console.WriteLine("putRight");
        return target("pr");
    }

    //search
    /****************************************/
    public static char[] searchUp()   //　up方向を探索
    {
        Console.WriteLine("searchUp");
        return target("su");
    }
    public static char[] searchDown()//　down方向を探索
    {
        Console.WriteLine("searchDown");
        return target("sd");
    }
    public static char[] searchLeft()    //　left方向を探索
    {
        Console.WriteLine("searchLeft");
        return target("sl");
    }
    public static char[] searchRight()   //　right方向を探索
    {
        Console.WriteLine("searchRight");
        return target("sr");
    }

    //look
    /****************************************/
    public static char[] lookUp()   //　up方向を見る
    {
        // lookUp is also what getReady calls when it is entered twice in a row, so that call sends
        // "lu" and resets getflg to 0 before getReady waits for '@'.
        Console.WriteLine("lookUp");
        return target("lu");
    }
    public static char[] lookDown()//　down方向を見る
    {
        Console.WriteLine("lookDown");
        return target("ld");
    }
    public static char[] lookLeft()    //　left方向を見る
    {
        Console.WriteLine("lookLeft");
        return target("ll");
    }
    public static char[] lookRight()   //　right方向を見る
    {
        Console.WriteLine("lookRight");
        return target("lr");
    }
    #endregion
}
