/*
 * Runs a turn-based client bot that explores a grid field through the client class, keeping a
 * 100x100 picture of the field in map, built from 3x3 views, two-cell looks and straight-line
 * searches. Each turn Main calls get(), which merges the view, rebuilds the mine counts and the
 * search_map distances, and writes two summary files. Main then tries a fixed chain of strategies:
 * attack, diagonal block, fight stall, bound search, item pickup and chase, exploration, and a
 * final look. Whichever strategy acts first decides the turn. Path builders fill sta from
 * search_map, so searching() must already have been rebuilt for the current position.
 */
using System;
using System.IO;

namespace プロコン_1戦目_altebex
{
    /// <summary>
    /// Turn-based client bot. The map is indexed map[x, y]; y grows downward, and the player starts
    /// at (50, 50). Direction codes follow a numeric keypad: 2 is up (y-1), 4 is left, 6 is right,
    /// 8 is down. The flag flg allows one server action per turn: every action sets it to false,
    /// and every later step checks it first.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Each cell code is the character the server puts in a reply slot, and map stores those
        /// characters as received. The bot also writes clear and brock itself, for example when the
        /// mirror rule in get() or a bound search settles a cell without any reply.
        /// </summary>
        const char clear = '0';//通った道

        const char vs = '1';//敵P
        const char brock = '2';//ブロック
        const char item = '3';//アイテム
        const char virtusl = '4';//幻
        /// <summary>
        /// Every interior cell starts with this code. mine, step3, walk, the item chase and the
        /// bound search all count cells that still hold it, and a bound search that meets the far
        /// wall turns every such cell outside the field into a block.
        /// </summary>
        const char Unconfirmed = '5';//未確認

        /// <summary>
        /// Server reply for a 3x3 block read row by row into indices 1..9. Index 5 is the centre, 2
        /// is above it, 4 left, 6 right and 8 below. Index 0 is never read.
        /// </summary>
        static char[] value = new char[10];
        /// <summary>
        /// Holds 5 when no direction is pending. Otherwise it holds the direction last looked at
        /// before walking, so walk does not look the same way twice in a row.
        /// </summary>
        static int last_look = 5;//訳の分からん数字

        /// <summary>
        /// put() lowers it by one when a block goes onto an item, but only while it is nonzero.
        /// walk's search test compares geted_item against it only while it is nonzero.
        /// </summary>
        static int sum_item = 0;//合計アイテム数(初期位置から敵とのtheflgが引かれて表示)

        /// <summary>
        /// The border rows and columns 0 and 99 are kept as blocks, so neighbour lookups at x±1 or
        /// y±1 stay inside the array for interior cells.
        /// </summary>
        static char[,] map = new char[100, 100];
        /// <summary>
        /// For each passable cell, the number of unconfirmed cells in its 3x3 neighbourhood. It is
        /// rebuilt every turn in get().
        /// </summary>
        static int[,] mine = new int[100, 100];

        /// <summary>
        /// Player position in map coordinates. Main sets both to 50. After that, only walk and
        /// go_walk change them, by one cell right after sending a move, so every neighbour read is
        /// relative to this local copy.
        /// </summary>
        static int x = 0;
        static int y = 0;

        /// <summary>
        /// Number of filled rows in itempoint. get() and look() append to it and nothing removes
        /// from it, so an item that get() later turns into a block stays listed and still appears
        /// in the map file.
        /// </summary>
        static int itemvolume = 0;
        /// <summary>
        /// Known item coordinates as (x, y) pairs. get() and look() append only positions not
        /// already listed, so the list stays free of duplicates.
        /// </summary>
        static int[,] itempoint = new int[1000, 2];


        /// <summary>
        /// Besides the per-turn reset in Main, get()'s item loop declares a local flg that hides
        /// this field, so nothing in that loop touches the turn state.
        /// </summary>
        static bool flg = true;
        static bool puts = false;
        /// <summary>
        /// Rounds of the fight stall. It rises each time vsflg reaches 5 in Main and drops back to
        /// 0 on any turn that reaches that block with infight false. At 2, Main tries a step across
        /// or away from the enemy; at 3, it places a block toward vshoukou.
        /// </summary>
        static int put_cout = 0;
        /// <summary>
        /// Turns spent in Main's fight block since the last sighting. look() sets it to 0 whenever
        /// it sees the enemy, and Main clears it again when it reaches 5.
        /// </summary>
        static int vsflg = 0;
        static bool item_special = false;
        /// <summary>
        /// Set by look() when any returned cell is the enemy. While it holds, searching(), func and
        /// its variants, walk and go_walk all refuse steps in direction vshoukou, so distances and
        /// paths route around that side.
        /// </summary>
        static bool infight = false;
        /// <summary>
        /// Direction code of the last look that saw the enemy. Its starting value of 2 makes the
        /// idle looks in Main and strong() go up until a sighting changes it.
        /// </summary>
        static int vshoukou = 2;

        static bool sy = false;
        static bool sx = false;

        /// <summary>
        /// Current bounds of the field: sax/say are the maximum x/y and six/siy the minimum. sx and
        /// sy become true once a search has found the far wall on that axis.
        /// </summary>
        static int sax;
        static int say;
        static int six;
        static int siy;


        /// <summary>
        /// Overwritten by the port typed in Main. get() compares it with 2009 to choose which of
        /// the two start lines in the map file receives the player's own offset.
        /// </summary>
        public static int  number = 2010;

        public static string ip = "";



        /// <summary>
        /// Start position, copied once in Main. search() and the second file mirror it through the
        /// centre of the bounds, and the map file writes its offset from (six, siy).
        /// </summary>
        static int default_x;
        static int default_y;

        /// <summary>
        /// Both are recomputed in Main every turn, before the item and exploration steps. walk
        /// reads them to decide whether the field is explored enough to spend a turn on a line
        /// search.
        /// </summary>
        static int unknown_place = 0;
        static int sum_place = 0;

        
        /// <summary>
        /// Path found by func and its variants. sta[c] is the cell at step c, so sta[1] is the
        /// first step away from the current position.
        /// </summary>
        static int[,] sta = new int[100, 2];

        /// <summary>
        /// Set by a path builder when it reaches its target. Every frame still running then returns
        /// without expanding, and each frame on the winning branch writes its cell into sta while
        /// unwinding. Only a builder entered with c equal to 0 clears it.
        /// </summary>
        static bool func_flg = false;

        /// <summary>
        /// Step distance from the player: 500 for a passable cell not yet reached, 1000 for a block
        /// or an illusion cell, which never gets a distance.
        /// </summary>
        static int[,] search_map = new int[100, 100];
        /// <summary>
        /// Raised by get_item only when a move onto an adjacent item actually changed the position.
        /// walk compares it with sum_item.
        /// </summary>
        static int geted_item = 0;

        /// <summary>
        /// Order in which search_item tries the path builders: 5 is the unrestricted func, then the
        /// up, left, right and down variants.
        /// </summary>
        static int[] jun = new int[5];



        /// <summary>
        /// Sets up the map and bounds, reads the port and address from the console, and sends the
        /// team name. It then runs the turn loop: one get() per turn, followed by the strategy
        /// chain, in which only the first strategy that acts sends anything.
        /// </summary>
        static void Main(string[] args)
        {
            //初期化
            {
                // Only the interior starts unconfirmed. The frame at index 0 and 99 is set to
                // blocks just below, so neighbour reads never leave the array.
                for (int i = 1; i < 99; i++)
                {
                    for (int j = 1; j < 99; j++)
                    {
                        map[i, j] = Unconfirmed;
                    }
                }

                // Row and column 0 and 99 become blocks. searching() therefore gives them 1000, no
                // path enters them, and a read one cell beyond any interior cell stays inside the
                // array.
                for (int q = 0; q < 100; q++)
                {
                    map[0, q] = map[99, q] = map[q, 0] = map[q, 99] = brock;
                }

                // Starting in the middle lets the field extend up to 49 cells in any direction
                // before it reaches the blocked frame.
                x = y = 50;

                // Each maximum starts below its minimum, so six > x, sax < x, siy > y and say < y
                // all hold at the start. Main's search step can therefore fire on any side whose
                // three view cells are blocks, and Main's loop that counts cells inside the bounds
                // finds none until searches move them.
                sax = say = 49;
                six = siy = 51;




                // Initial map dump covering the starting bounds 49..51 with a one-cell margin.
                for (int i = (siy - 1); i <= (say + 1); i++)
                {
                    for (int j = (six - 1); j <= (sax + 1); j++)
                    {
                        // Symbols: P is the player, # a block, ! the enemy, ? unconfirmed, @ an
                        // item and % the code stored as virtusl. clear and any other code print as
                        // a blank.
                        char stamp = ' ';

                        if (j == x && i == y)
                        {
                            stamp = 'P';
                        }

                        else if (map[j, i] == brock)
                        {
                            stamp = '#';
                        }
                        else if (map[j, i] == vs)
                        {
                            stamp = '!';
                        }
                        else if (map[j, i] == Unconfirmed)
                        {
                            stamp = '?';
                        }
                        else if (map[j, i] == item)
                        {
                            stamp = '@';
                        }
                        else if (map[j, i] == virtusl)
                        {
                            stamp = '%';
                        }

                        Console.Write(stamp);
                        Console.Write(" ");
                    }
                    Console.Write("\n");
                }

                // Copied after the dump, while x and y still hold the start, 50 and 50.
                default_x = x;
                default_y = y;


                Console.WriteLine("xの座標" + default_x.ToString());
                Console.WriteLine("yの座標" + default_y.ToString());
                Console.WriteLine("sum_item" + sum_item.ToString());
                Console.WriteLine("port" + number.ToString());
            }


            // Nothing inside the loop sets it false, so turns continue until the process is
            // stopped.
            bool flag = true;//ループ
            
            jun[0] = 5;
            jun[1] = 2;
            jun[2] = 4;
            jun[3] = 6;
            jun[4] = 8;

            Console.WriteLine("ポートを入力してください");
            // int.Parse throws on non-numeric input, which ends the program before it connects.
            number = int.Parse(Console.ReadLine());
            Console.WriteLine("IPを入力してください");
            ip = Console.ReadLine();

            Procon2010Client.sendName("サンプルチーム");//クライアント名を送る
            Console.WriteLine("接続完了しました！！");
            while (flag)
            {
                get();


                #region

                // Reset the once-per-turn action flag. Each later step runs only while no action
                // has been sent this turn.
                flg = true;

                // Enemy handling comes first each turn: an orthogonal enemy, then a diagonal one,
                // then the boxed-in charge. Each later check reads flg, so only one of the three
                // can send.
                if (flg)//敵を殺す
                {
                    kill();
                }
                if (flg)//アイテム破壊

                {

                    {

                        obliqe();

                    }
                }
                if (flg)//両方無視
                {
                    Union();
                }
                #endregion
                /*
                 * 敵がLookにひっかかったら
                 */
                #region
                if (infight)
                {

                    // This branch runs whenever infight holds at this point, even when the enemy
                    // handling above already spent the turn. Only the calls inside it are gated by
                    // flg.
                    Console.WriteLine("敵さんがLookにひっかかったため、どちらかの方向へ移動することができません");
                    // After five turns spent in this state, look again toward the enemy and count
                    // one more round in put_cout.
                    vsflg++;
                    // Example: a sighting sets vsflg to 0. After five passes through this block it
                    // reaches 5: put_cout becomes 1, infight is cleared, and a look toward
                    // vshoukou is sent if the turn is free. That look sets infight again if the
                    // enemy is still in view. Otherwise the next turn takes the else branch and
                    // put_cout returns to 0.
                    if (vsflg == 5)
                    {
                        put_cout++;
                        infight = false;
                        vsflg = 0;
                        look(vshoukou);
                    }

                    // On the second round, try to step sideways or away from the enemy direction.
                    // walk sends at most one of these three moves.
                    if (put_cout == 2)
                    {
                        // Each list tries the two sides across the enemy direction before the side
                        // directly away from it, and vshoukou itself never appears. Example: with
                        // the enemy up (2), the order is left, right, then down.
                        if (vshoukou == 2)
                        {
                            walk(4);
                            walk(6);
                            walk(8);
                        }
                        else if (vshoukou == 4)
                        {
                            walk(2);
                            walk(8);
                            walk(6);
                        }
                        else if (vshoukou == 6)
                        {
                            walk(8);
                            walk(2);
                            walk(4);
                        }
                        else if (vshoukou == 8)
                        {
                            walk(6);
                            walk(4);
                            walk(2);
                        }
                    }

                    // put refuses when that side is already a block or the other three sides are.
                    // It does nothing if a move above has already spent the turn.
                    if (put_cout == 3)
                    {
                        put(vshoukou);
                    }

                }
                else put_cout = 0;
                #endregion


                /*
                 * 周りがブロックで囲まれたらSearch
                 */
                #region
                if (flg)
                {

                    // Search only while the player stands at the current x or y extreme and the
                    // three cells on that side are all blocks.
                    if (six > x)
                    {
                        // View indices 1, 4 and 7 form the left column. The outer check passes
                        // while the player is left of six, which holds from the first turn because
                        // six starts at 51 and x at 50.
                        if (value[1] == brock && value[4] == brock && value[7] == brock)//最小X座標更新
                        {
                            search(4);
                        }
                    }
                    if (sax < x)
                    {
                        // Indices 3, 6 and 9 form the right column.
                        if (value[3] == brock && value[6] == brock && value[9] == brock)//最大x座標更新
                        {
                            search(6);
                        }
                    }

                    if (siy > y)
                    {
                        // Indices 1, 2 and 3 form the top row.
                        if (value[1] == brock && value[2] == brock && value[3] == brock)//最小y座標更新
                        {
                            search(2);
                        }
                    }

                    if (say < y)
                    {
                        // Indices 7, 8 and 9 form the bottom row. search returns at once if an
                        // earlier side in this order has already searched this turn.
                        if (value[7] == brock && value[8] == brock && value[9] == brock)//最大y座標更新
                        {
                            search(8);
                        }
                    }
                }
                #endregion
                /*
                 * Searchするかどうか
                 */
                #region
                unknown_place = 0;
                // sum_place counts every cell in the bounds. unknown_place counts only the
                // unconfirmed ones under 100 steps, so cells left at 500 and blocks at 1000 are
                // excluded. Example: bounds 10..20 on both axes give sum_place = 11 * 11 = 121.
                sum_place = 0;

                // Count the cells inside the bounds, and separately the unconfirmed ones still
                // closer than 100 steps. walk compares the two counts.
                for (int i = six; i <= sax; i++)
                {
                    for (int j = siy; j <= say; j++)
                    {
                        if (search_map[i, j] < 100 && map[i, j] == Unconfirmed)
                        {
                            unknown_place++;
                        }
                        sum_place++;
                    }
                }
                #endregion


                /*
                 * 巨大四角形最小封鎖区域最短経路
                 */
                #region
                if (flg)
                {
                    // Adjacent items come before any distance-based chase. get_item may step onto
                    // one, look past one, or mark a dead-end item as a block.
                    get_item();
                }

                if (flg)
                {
                    int count = 0;



                    // Count unconfirmed cells within 50 steps. When ten or fewer remain, chase
                    // only items within 5 steps. Otherwise the next check allows up to 10.
                    for (int i = 1; i < 99; i++)
                    {
                        for (int j = 1; j < 99; j++)
                        {
                            if (map[i, j] == Unconfirmed)
                            {
                                if (search_map[i, j] < 50)
                                {
                                    count++;
                                }
                            }
                        }
                    }

                    if (count <= 10)
                    {
                        search_item(1, 99, 1, 99, 5);
                    }


                }



                if (flg)
                {
                    // Reached whenever the turn is still free, including after a 5-step call that
                    // found nothing or could not move. The nearest item within 10 steps is chosen
                    // afresh.
                    search_item(1, 99, 1, 99, 10);
                }
                #endregion


                if (flg)
                {
                    // Exploration by nearby unknown cells, reached only when no item chase spent
                    // the turn.
                    step3();
                }

                if (flg)
                {
                    // A longer item range, then the nearest frontier cell, then the corner escape
                    // in strong().
                    last_move();
                }


                if (flg)
                {
                    // Final fallback: a look toward the last enemy direction, which also refreshes
                    // the map cells two steps away on that side.
                    look(vshoukou);
                }


            }
        }



        /*
         * テリトリー
         */
        #region

        static void get()
        {
            // The server's 3x3 view around the player. Blocks already on the map are never
            // overwritten, so a known wall survives later readings.
            value = Procon2010Client.getReady();


            {//その5×5地点
                //置いてきた道
                for (int i = -1, count = 1; i <= 1; i++)
                {
                    // count walks 1 to 9 in reading order, with i as the row offset and j as the
                    // column offset, so value[count] lands on map[x + j, y + i]. Example: count 4
                    // is i = 0, j = -1, the cell left of the player.
                    for (int j = -1; j <= 1; j++)
                    {
                        if (map[x + j, y + i] != brock)
                            map[x + j, y + i] = value[count];//元々存在している道になる

                        if (value[count] == item)
                        {
                            // A local that hides the turn flag. Here it only means the item
                            // position is not yet in itempoint, so the turn state is untouched.
                            bool flg = true;

                            // Linear scan of the list. A position already present is skipped, so
                            // seeing the same item on later turns adds nothing.
                            for (int v = 0; v < itemvolume; v++)
                            {
                                if (x + j == itempoint[v, 0] && y + i == itempoint[v, 1])
                                {
                                    flg = false;
                                    break;
                                }
                            }

                            if (flg)
                            {
                                itempoint[itemvolume, 0] = x + j;
                                itempoint[itemvolume, 1] = y + i;
                                itemvolume++;
                            }
                        }
                        count++;
                    }
                }
            }

            {//mineの更新
                //一番近い未知なる道
                for (int i = 0; i < 100; i++)
                {
                    for (int j = 0; j < 100; j++)
                    {
                        // Cleared first, so a cell that turned into a block or lost its unknown
                        // neighbours drops back to 0.
                        mine[i, j] = 0;
                    }
                }

                // Unconfirmed cells around blocks and illusions are not counted; those entries
                // stay 0 and are never chosen as exploration targets.
                for (int i = 1; i < 99; i++)
                {
                    for (int j = 1; j < 99; j++)
                    {
                        // Unconfirmed cells are counted too, including the centre itself, so an
                        // unknown open cell scores at least 1. Example: a clear cell whose
                        // up-left, up and left neighbours are unconfirmed scores 3. The loops stop
                        // at 1 and 98, so offsets h and k never leave 0..99.
                        if (map[j, i] != brock && map[j, i] != virtusl)
                        {
                            for (int h = -1; h <= 1; h++)
                            {
                                for (int k = -1; k <= 1; k++)
                                {
                                    if (map[j + h, i + k] == Unconfirmed)
                                    {
                                        mine[j, i]++;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Distances are rebuilt here, after the view has been merged, so every path builder
            // and Main's unknown count this turn use the current position. Changes made by the
            // rules below take effect in distances only next turn.
            searching();


            #region
            // An item walled in on three sides is turned into a block. Each of the four checks
            // leaves open a different side.
            for (int i = 0; i < itemvolume; i++)
            {
                // First test: right, left and below are blocks, so the item is open only upward.
                // The last check changes only a cell still marked item, and its itempoint entry
                // stays.
                if (map[itempoint[i, 0] + 1, itempoint[i, 1]] == brock)
                {
                    if (map[itempoint[i, 0] - 1, itempoint[i, 1]] == brock)
                    {
                        if (map[itempoint[i, 0], itempoint[i, 1] + 1] == brock)
                        {
                            if (map[itempoint[i, 0], itempoint[i, 1]] == item)
                            {
                                map[itempoint[i, 0], itempoint[i, 1]] = brock;

                            }

                        }

                    }

                }


                // Second test: right, left and above are blocks, so the item is open only
                // downward.
                if (map[itempoint[i, 0] + 1, itempoint[i, 1]] == brock)
                {
                    if (map[itempoint[i, 0] - 1, itempoint[i, 1]] == brock)
                    {
                        if (map[itempoint[i, 0], itempoint[i, 1] - 1] == brock)
                        {
                            if (map[itempoint[i, 0], itempoint[i, 1]] == item)
                            {
                                map[itempoint[i, 0], itempoint[i, 1]] = brock;

                            }

                        }

                    }

                }

                // Third test: right, above and below are blocks, so the item is open only to the
                // left.
                if (map[itempoint[i, 0] + 1, itempoint[i, 1]] == brock)
                {
                    if (map[itempoint[i, 0], itempoint[i, 1] - 1] == brock)
                    {
                        if (map[itempoint[i, 0], itempoint[i, 1] + 1] == brock)
                        {
                            if (map[itempoint[i, 0], itempoint[i, 1]] == item)
                            {
                                map[itempoint[i, 0], itempoint[i, 1]] = brock;

                            }

                        }

                    }

                }

                // Fourth test: left, above and below are blocks, so the item is open only to the
                // right.
                if (map[itempoint[i, 0] - 1, itempoint[i, 1]] == brock)
                {
                    if (map[itempoint[i, 0], itempoint[i, 1] - 1] == brock)
                    {
                        if (map[itempoint[i, 0], itempoint[i, 1] + 1] == brock)
                        {
                            if (map[itempoint[i, 0], itempoint[i, 1]] == item)
                            {
                                map[itempoint[i, 0], itempoint[i, 1]] = brock;

                            }

                        }

                    }

                }
            }
            #endregion



            //それぞれのAlaaの和よりAla
            if (sy && sx)
            {
                // With both axes bounded, cell (i, j) is paired with its point mirror (six + sax -
                // i, siy + say - j). An unconfirmed mirror becomes clear when (i, j) is clear and
                // each of its four neighbours is clear, or is a block exactly where (i, j) sits on
                // the matching edge or corner of the bounds. Example: bounds 40..62 by 42..58 pair
                // (45, 50) with (57, 50).
                for (int i = six; i <= sax; i++)
                {
                    for (int j = siy; j <= say; j++)
                    {
                        if (map[six + sax - i, siy + say - j] == Unconfirmed && map[i, j] == clear)
                        {
                            if (map[i + 1, j] == clear && map[i - 1, j] == clear && map[i, j + 1] == clear && map[i, j - 1] == clear)
                            {
                                map[six + sax - i, siy + say - j] = clear;
                            }
                        }

                        if (map[six + sax - i, siy + say - j] == Unconfirmed && map[i, j] == clear)
                        {
                            // Top edge: j equals siy, the cell above is a block, and the other
                            // three neighbours are clear.
                            if (map[i + 1, j] == clear && map[i - 1, j] == clear && map[i, j + 1] == clear && map[i, j - 1] == brock && j == siy)
                            {
                                map[six + sax - i, siy + say - j] = clear;
                            }
                        }


                        if (map[six + sax - i, siy + say - j] == Unconfirmed && map[i, j] == clear)
                        {
                            // Bottom edge: j equals say and the cell below is a block.
                            if (map[i + 1, j] == clear && map[i - 1, j] == clear && map[i, j + 1] == brock && j == say && map[i, j - 1] == clear)
                            {
                                map[six + sax - i, siy + say - j] = clear;
                            }
                        }

                        if (map[six + sax - i, siy + say - j] == Unconfirmed && map[i, j] == clear)
                        {
                            // Left edge: i equals six and the cell to the left is a block.
                            if (map[i + 1, j] == clear && map[i - 1, j] == brock && i == six && map[i, j + 1] == clear && map[i, j - 1] == clear)
                            {
                                map[six + sax - i, siy + say - j] = clear;
                            }
                        }

                        if (map[six + sax - i, siy + say - j] == Unconfirmed && map[i, j] == clear)
                        {
                            // Right edge: i equals sax and the cell to the right is a block.
                            if (map[i + 1, j] == brock && i == sax && map[i - 1, j] == clear && map[i, j + 1] == clear && map[i, j - 1] == clear)
                            {
                                map[six + sax - i, siy + say - j] = clear;
                            }
                        }

                        if (map[six + sax - i, siy + say - j] == Unconfirmed && map[i, j] == clear)
                        {
                            // Top-left corner: i equals six and j equals siy, with blocks to the
                            // left and above.
                            if (map[i + 1, j] == clear && map[i - 1, j] == brock && i == six && map[i, j + 1] == clear && map[i, j - 1] == brock && j == siy)
                            {
                                map[six + sax - i, siy + say - j] = clear;
                            }
                        }

                        if (map[six + sax - i, siy + say - j] == Unconfirmed && map[i, j] == clear)
                        {
                            // Bottom-right corner at (sax, say), with blocks to the right and
                            // below.
                            if (map[i + 1, j] == brock && i == sax && map[i - 1, j] == clear && map[i, j + 1] == brock && j == say && map[i, j - 1] == clear)
                            {
                                map[six + sax - i, siy + say - j] = clear;
                            }
                        }

                        if (map[six + sax - i, siy + say - j] == Unconfirmed && map[i, j] == clear)
                        {
                            // Bottom-left corner at (six, say), with blocks to the left and below.
                            if (map[i + 1, j] == clear && map[i - 1, j] == brock && i == six && map[i, j + 1] == brock && j == say && map[i, j - 1] == clear)
                            {
                                map[six + sax - i, siy + say - j] = clear;
                            }
                        }

                        if (map[six + sax - i, siy + say - j] == Unconfirmed && map[i, j] == clear)
                        {
                            // Top-right corner at (sax, siy), with blocks to the right and above.
                            if (map[i + 1, j] == brock && i == sax && map[i - 1, j] == clear && map[i, j + 1] == clear && map[i, j - 1] == brock && j == siy)
                            {
                                map[six + sax - i, siy + say - j] = clear;
                            }
                        }
                    }
                }
            }



            // Console dump of the known area with a two-cell margin outside the bounds.
            for (int i = (siy - 2); i <= (say + 2); i++)
            {
                for (int j = (six - 2); j <= (sax + 2); j++)
                {
                    char stamp = ' ';

                    if (j == x && i == y)
                    {
                        stamp = 'P';
                    }

                    else if (map[j, i] == brock)
                    {
                        stamp = '#';
                    }
                    else if (map[j, i] == vs)
                    {
                        stamp = '!';
                    }
                    else if (map[j, i] == Unconfirmed)
                    {
                        stamp = '?';
                    }
                    else if (map[j, i] == item)
                    {
                        stamp = '@';
                    }
                    else if (map[j, i] == virtusl)
                    {
                        stamp = '%';
                    }
                    Console.Write(stamp);
                    Console.Write(" ");
                }
                Console.Write("\n");
            }
            try
            {
                // Writes a 17-row by 23-column item grid relative to (six, siy), followed by H,
                // the start's offset inside the bounds, and C, its mirror; on 2009 the two swap. For
                // example, with six=40 and siy=42, the lines are H:10,8 and C:12,8. Any write
                // error is swallowed.
                using (StreamWriter sw = new StreamWriter("C:\\map.map"))
                {
                    sw.WriteLine("N:サンプル");
                    sw.WriteLine("T:391");

                    // Each D line holds 23 values for offsets 0..22 from six, with a comma after
                    // each of the first 22. An offset is an item's position minus (six, siy). A
                    // cell writes 3 if any listed item sits there and 0 otherwise, and items
                    // outside 0..22 by 0..16 are not written.
                    for (int i = 0; i < 17; i++)
                    {
                        sw.Write("D:");
                        for (int j = 0; j < 22; j++)
                        {
                            bool flag = true;
                            for (int k = 0; k < itemvolume; k++)
                            {
                                if (itempoint[k, 0] - six == j && itempoint[k, 1] - siy == i)
                                {
                                    sw.Write("3,");
                                    flag = false;
                                    break;
                                }
                            }
                            if (flag)
                            {
                                sw.Write("0,");
                            }
                        }
                        bool flagd = true;
                        for (int k = 0; k < itemvolume; k++)
                        {
                            if (itempoint[k, 0] - six == 22 && itempoint[k, 1] - siy == i)
                            {
                                sw.WriteLine("3");
                                flagd = false;
                                break;
                            }
                        }
                        if (flagd)
                        {
                            sw.WriteLine("0");
                        }
                    }
                    if (number == 2009)
                    {
                        sw.WriteLine("H:" + ((24 - ((default_x - six) + 2))).ToString() + "," + ((18 - ((default_y - siy) + 2))).ToString());
                        sw.WriteLine("C:" + ((default_x - six)).ToString() + "," + ((default_y - siy)).ToString());
                    }
                    else
                    {
                        sw.WriteLine("H:" + ((default_x - six)).ToString() + "," + ((default_y - siy)).ToString());
                        sw.WriteLine("C:" + ((24 - ((default_x - six) + 2))).ToString() + "," + ((18 - ((default_y - siy) + 2))).ToString());
                    }
                }
            }
            catch
            {

            }

            try
            {
                // Writes the bounds, the mirrored start coordinate, the item list and the clear
                // cells whose in-bounds neighbours are all clear. The mirror of x is
                // sax+six-default_x; for example, 62+40-50=52. Any write error is swallowed.
                using (StreamWriter sw2 = new StreamWriter("C:\\yobi.txt"))
                {
                    // Each axis writes three lines (minimum, maximum, mirrored start) once it is
                    // bounded, and a single 0 before that, so a reader sees one or three lines per
                    // axis.
                    if (sx)
                    {
                        sw2.WriteLine(six.ToString());
                        sw2.WriteLine(sax.ToString());
                        sw2.WriteLine((sax+six-default_x).ToString());
                    }
                    else
                    {
                        sw2.WriteLine("0");
                    }

                    if (sy)
                    {
                        sw2.WriteLine(siy.ToString());
                        sw2.WriteLine(say.ToString());
                        sw2.WriteLine((say + siy - default_y).ToString());
                    }
                    else
                    {
                        sw2.WriteLine("0");
                    }

                    sw2.WriteLine(itemvolume.ToString());
                    for (int i = 0; i < itemvolume; i++)
                    {
                        sw2.WriteLine(itempoint[i, 0].ToString());
                        sw2.WriteLine(itempoint[i, 1].ToString());
                    }
                    // The item count is written a second time after the coordinate pairs.
                    sw2.WriteLine(itemvolume.ToString());

                    // Room for at most 500 clear points.
                    int[,] clearpoint = new int[500, 2];
                    int clearvolume = 0;

                    // Interior cells qualify when they and all four neighbours are clear. The four
                    // edge loops below ask only for the three neighbours inside the bounds, and
                    // the four corner checks only for the two.
                    for (int i = six + 1; i < sax; i++)
                    {
                        for (int j = siy + 1; j < say; j++)
                        {
                            if (map[i, j] == clear && map[i + 1, j] == clear && map[i, j + 1] == clear && map[i - 1, j] == clear && map[i, j - 1] == clear)
                            {
                                clearpoint[clearvolume, 0] = i;
                                clearpoint[clearvolume++, 1] = j;
                            }
                        }
                    }

                    for (int i = six + 1; i < sax; i++)
                    {
                        if (map[i, siy] == clear && map[i, siy + 1] == clear && map[i - 1, siy] == clear && map[i + 1, siy] == clear)
                        {
                            clearpoint[clearvolume, 0] = i;
                            clearpoint[clearvolume++, 1] = siy;
                        }
                    }

                    for (int i = six + 1; i < sax; i++)
                    {
                        if (map[i, say] == clear && map[i, say - 1] == clear && map[i - 1, say] == clear && map[i + 1, say] == clear)
                        {
                            clearpoint[clearvolume, 0] = i;
                            clearpoint[clearvolume++, 1] = say;
                        }
                    }

                    for (int j = siy + 1; j < say; j++)
                    {
                        if (map[six, j] == clear && map[six, j + 1] == clear && map[six, j - 1] == clear && map[six + 1, j] == clear)
                        {
                            clearpoint[clearvolume, 0] = six;
                            clearpoint[clearvolume++, 1] = j;
                        }
                    }

                    for (int j = siy + 1; j < say; j++)
                    {
                        if (map[sax, j] == clear && map[sax, j + 1] == clear && map[sax, j - 1] == clear && map[sax - 1, j] == clear)
                        {
                            clearpoint[clearvolume, 0] = sax;
                            clearpoint[clearvolume++, 1] = j;
                        }
                    }

                    if (map[sax, say] == clear && map[sax - 1, say] == clear && map[sax, say - 1] == clear)
                    {
                        clearpoint[clearvolume, 0] = sax;
                        clearpoint[clearvolume++, 1] = say;
                    }
                    if (map[six, say] == clear && map[six + 1, say] == clear && map[six, say - 1] == clear)
                    {
                        clearpoint[clearvolume, 0] = six;
                        clearpoint[clearvolume++, 1] = say;
                    }
                    if (map[sax, siy] == clear && map[sax - 1, siy] == clear && map[sax, siy + 1] == clear)
                    {
                        clearpoint[clearvolume, 0] = sax;
                        clearpoint[clearvolume++, 1] = siy;
                    }
                    if (map[six, siy] == clear && map[six + 1, siy] == clear && map[six, siy + 1] == clear)
                    {
                        clearpoint[clearvolume, 0] = six;
                        clearpoint[clearvolume++, 1] = siy;
                    }

                    // The pair count comes before the pairs, each written as x and then y on
                    // separate lines.
                    sw2.WriteLine(clearvolume.ToString());
                    for (int i = 0; i < clearvolume; i++)
                    {
                        sw2.WriteLine(clearpoint[i, 0].ToString());
                        sw2.WriteLine(clearpoint[i, 1].ToString());
                    }
                }
            }

            catch
            {

            }

        }

        /// <summary>
        /// Converts the first path step, sta[1], into a direction code. Returns 0 when sta[1] is
        /// not adjacent to the player, for example when no path was found, and walk(0) then sends
        /// no move.
        /// </summary>
        static int staroot()
        {
            int i = 0;

            // Tested in the order up, right, down, left. sta[1] can match at most one, so the
            // order does not change the result. Example: with the player at (50, 50) and sta[1] =
            // (50, 49), the result is 2.
            if (sta[1, 0] == x && sta[1, 1] + 1 == y)
            {
                i = 2;
            }

            if (sta[1, 0] - 1 == x && sta[1, 1] == y)
            {
                i = 6;
            }

            if (sta[1, 0] == x && sta[1, 1] - 1 == y)
            {
                i = 8;
            }

            if (sta[1, 0] + 1 == x && sta[1, 1] == y)
            {
                i = 4;
            }

            return i;
        }
        /// <summary>
        /// Clears the whole path buffer so that a stale sta[1] from an earlier search cannot be
        /// mistaken for a new step.
        /// </summary>
        static void format()
        {
            for (int i = 0; i < 100; i++)
            {
                sta[i, 0] = 0;
                sta[i, 1] = 0;

            }
        }


        /// <summary>
        /// Breadth distances by repeated relaxation: two sweeps outward from the player, then full
        /// forward and backward sweeps until nothing changes. During a fight every step toward
        /// the enemy direction is skipped, as in func, so paths never step that way.
        /// </summary>
        static void searching()//ダイクストラ法なしの全地点最短距離
        {
             // Blocks and illusion cells get 1000 and keep it, since each update below first skips
             // cells at 1000. Every other cell starts at 500. A cell no open path reaches keeps
             // 500, because a neighbour's 500 + 1 or 1000 + 1 never beats it.
             for(int i=0;i<100;i++)
             {
                 for(int j=0;j<100;j++)
                 {
                     if(map[i,j]!=brock&&map[i,j]!=virtusl)
                     {
                         search_map[i, j] = 500;
                     }
                     else
                     {
                         search_map[i, j] = 1000;
                     }

                 }
            }

          
            // The player's own cell is the source and has distance 0, even when it is marked
            // otherwise.
            search_map[x, y] = 0;

            // The first pre-pass covers the quarter right of and below the player, taking values
            // from above and from the left. The second covers the quarter up and left, taking
            // values from below and from the right. Example: in open ground, (51, 50) gets 1 from
            // (50, 50), then (52, 50) gets 2.
            for (int i = x; i < 100; i++)
            {
                for (int j = y; j < 100; j++)//座標未知
                {
                    if (j != y)
                    {
                        if (search_map[i, j] != 1000)
                        {
                            if (!(infight && vshoukou == 8))
                            {
                                if (search_map[i, j - 1] + 1 < search_map[i, j])
                                {
                                    search_map[i, j] = search_map[i, j - 1] + 1;

                                }
                            }
                        }
                    }
                    if (i != x)
                    {

                        if (search_map[i, j] != 1000)
                        {
                            if (!(infight && vshoukou == 6))
                            {
                                if (search_map[i - 1, j] + 1 < search_map[i, j])
                                {
                                    search_map[i, j] = search_map[i - 1, j] + 1;
                                }
                            }
                        }
                    }
                }
            }
            for (int i = x; i >= 0; i--)
            {
                for (int j = y; j >= 0; j--)
                {
                    if (j != y)
                    {
                        if (search_map[i, j] != 1000)
                        {
                            if (!(infight && vshoukou == 2))
                            {
                                if (search_map[i, j + 1] + 1 < search_map[i, j])
                                {
                                    search_map[i, j] = search_map[i, j + 1] + 1;
                                }
                            }
                        }
                    }
                    if (i != x)
                    {
                        if (search_map[i, j] != 1000)
                        {
                            if (!(infight && vshoukou == 4))
                            {
                                if (search_map[i + 1, j] + 1 < search_map[i, j])
                                {
                                    search_map[i, j] = search_map[i + 1, j] + 1;
                                }
                            }
                        }
                    }
                }
            }

            // Repeat until a full pass makes no change. Each pass settles at least every cell
            // reachable by monotone moves, so bends are handled by later passes.
            bool flagl = true;//暫定的に未知である座標に既知な座標から最短距離を当てはめていく
            while (flagl)
            {

                flagl = false;

                for (int i = 0; i < 100; i++)
                {
                    for (int j = 0; j < 100; j++)//暫定
                    {
                        // The j != 0 and i != 0 tests keep j - 1 and i - 1 in range. The backward
                        // sweep uses 99 the same way for j + 1 and i + 1.
                        if (j != 0)//座標未知
                        {
                            if (search_map[i, j] != 1000)
                            {
                                if (!(infight && vshoukou == 8))
                                {
                                    if (search_map[i, j - 1] + 1 < search_map[i, j])
                                    {

                                        search_map[i, j] = search_map[i, j - 1] + 1;

                                        flagl = true;
                                    }
                                }
                            }
                        }
                        if (i != 0)
                        {

                            if (search_map[i, j] != 1000)
                            {
                                if (!(infight && vshoukou == 6))
                                {
                                    if (search_map[i - 1, j] + 1 < search_map[i, j])
                                    {
                                        search_map[i, j] = search_map[i - 1, j] + 1;
                                        flagl = true;
                                    }
                                }
                            }
                        }
                    }

                }
                // The backward sweep takes values from below and from the right, which settles
                // paths that turn up or left. The forward sweep settles those that turn down or
                // right. The loop ends after a pair of sweeps changes nothing.
                for (int i = 99; i >= 0; i--)
                {
                    for (int j = 99; j >= 0; j--)//暫定
                    {
                        if (j != 99)
                        {//座標未知
                            if (search_map[i, j] != 1000)
                            {
                                if (!(infight && vshoukou == 2))
                                {
                                    if (search_map[i, j + 1] + 1 < search_map[i, j])
                                    {
                                        search_map[i, j] = search_map[i, j + 1] + 1;
                                        flagl = true;
                                    }
                                }
                            }
                        }
                        if (i != 99)
                        {
                            if (search_map[i, j] != 1000)
                            {
                                if (!(infight && vshoukou == 4))
                                {
                                    if (search_map[i + 1, j] + 1 < search_map[i, j])
                                    {
                                        search_map[i, j] = search_map[i + 1, j] + 1;
                                        flagl = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        //ヤツ
        static void func(int count, int x_x, int y_y, int targetx, int targety, int c)
        {
            // Depth-first path builder. From (x_x, y_y) at depth c, it steps only to a neighbour
            // whose search_map value is exactly one higher, so every path it follows is a shortest
            // path outward from the player. When a branch lands on (targetx, targety), func_flg is
            // set and each frame on that branch writes its cell into sta[c] while returning. A
            // count of 1000 ends the call at once.
            if (count == 1000)
            {
                return;
            }
            // A call with c equal to 0 starts afresh: func_flg is cleared and sta is emptied. If
            // no branch reaches the target, sta[1] stays (0, 0) and staroot returns 0.
            if (c == 0)
            {
                func_flg = false;

                format();
            }
            if (func_flg)
            {
                return;
            }
            // A frame expands only while c is at most count. Since each step raises search_map by
            // one, a target at distance d is reached at depth d, so callers pass the target's
            // distance as count. Example: a target at distance 3 fills sta[0] through sta[3].
            if (count >= c)
            {
                if (x_x == targetx && y_y == targety)
                {
                    if (y_y == targety)
                    {
                        func_flg = true;
                    }
                }
                else
                {
            
                    // Neighbours are tried up, down, right, left, and the first branch to reach
                    // the target wins. Among equal-length paths, the earliest direction in this
                    // order decides the first step.
                    if (y_y != 1)
                    {
                        if (!(infight && vshoukou == 2))
                        {
                            if ((search_map[x_x, y_y] + 1 == search_map[x_x, y_y - 1]))
                            {
                                if (!func_flg)
                                {

                                    func(count, x_x, y_y - 1, targetx, targety, c + 1);
                                }
                            }
                        }
                    }
                    if (y_y != 99)
                    {
                        if (!(infight && vshoukou == 8))
                        {
                            if ((search_map[x_x, y_y] + 1 == search_map[x_x, y_y + 1]))
                            {
                                if (!func_flg)
                                {

                                    func(count, x_x, y_y + 1, targetx, targety, c + 1);
                                }
                            }
                        }
                    }
                    if (x_x != 99)
                    {
                        if (!(infight && vshoukou == 6))
                        {
                            if ((search_map[x_x, y_y] + 1 == search_map[x_x + 1, y_y]))
                            {
                                if (!func_flg)
                                {

                                    func(count, x_x + 1, y_y, targetx, targety, c + 1);
                                }
                            }
                        }
                    }
                    if (x_x != 1)
                    {
                        if (!(infight && vshoukou == 4))
                        {
                            if ((search_map[x_x, y_y] + 1 == search_map[x_x - 1, y_y]))
                            {
                                if (!func_flg)
                                {

                                    func(count, x_x - 1, y_y, targetx, targety, c + 1);
                                }
                            }
                        }
                    }
                }

            }

            if (func_flg)
            {
                sta[c, 0] = x_x;
                sta[c, 1] = y_y;
            }

        }

        /// <summary>
        /// Like func, but the first step is forced upward, and the search is refused when the enemy
        /// lies in that direction. The deeper steps use func.
        /// </summary>
        static void upfunc(int count, int x_x, int y_y, int targetx, int targety, int c)
        {
            if (infight && vshoukou == 2)
            {
                return;
            }
            if (c == 0)
            {
                func_flg = false;

                format();
            }
            if (func_flg)
            {
                return;
            }
            if (count >= c)
            {
                if (x_x == targetx && y_y == targety)
                {
                    if (y_y == targety)
                    {
                        func_flg = true;
                    }
                }
                else
                {
                    // Only the first step is fixed. func carries on from depth c + 1 with all four
                    // directions, and upfunc's own frame writes sta[0] once the target is found.
                    // leftfunc, rightfunc and downfunc differ only in this first step and in the
                    // side they refuse.
                    if (y_y != 1 && search_map[x_x, y_y] + 1 == search_map[x_x, y_y - 1])
                    {
                        if (!func_flg)
                        {
                            func(count, x_x, y_y - 1, targetx, targety, c + 1);
                        }
                    }
                }
            }
            if (func_flg)
            {
                sta[c, 0] = x_x;
                sta[c, 1] = y_y;
            }
        }

        /// <summary>
        /// Like func, with the first step forced left.
        /// </summary>
        static void leftfunc(int count, int x_x, int y_y, int targetx, int targety, int c)
        {
            if (infight && vshoukou == 4)
            {
                return;
            }
            if (c == 0)
            {
                func_flg = false;

                format();
            }
            if (func_flg)
            {
                return;
            }
            if (count >= c)
            {
                if (x_x == targetx && y_y == targety)
                {
                    if (y_y == targety)
                    {
                        func_flg = true;
                    }
                }
                else
                {
                    if (x_x != 1 && search_map[x_x, y_y] + 1 == search_map[x_x - 1, y_y])
                    {
                        if (!func_flg)
                        {
                            func(count, x_x - 1, y_y, targetx, targety, c + 1);
                        }
                    }

                }
            }
            if (func_flg)
            {
                sta[c, 0] = x_x;
                sta[c, 1] = y_y;
            }
        }

        /// <summary>
        /// Like func, with the first step forced right.
        /// </summary>
        static void rightfunc(int count, int x_x, int y_y, int targetx, int targety, int c)
        {
            if (infight && vshoukou == 6)
            {
                return;
            }
            if (c == 0)
            {
                func_flg = false;

                format();
            }
            if (func_flg)
            {
                return;
            }
            if (count >= c)
            {
                if (x_x == targetx && y_y == targety)
                {
                    if (y_y == targety)
                    {
                        func_flg = true;
                    }
                }
                else
                {
                    if (x_x != 99 && search_map[x_x, y_y] + 1 == search_map[x_x + 1, y_y])
                    {
                        if (!func_flg)
                        {
                            func(count, x_x + 1, y_y, targetx, targety, c + 1);
                        }
                    }

                }
            }
            if (func_flg)
            {
                sta[c, 0] = x_x;
                sta[c, 1] = y_y;
            }
        }

        /// <summary>
        /// Like func, with the first step forced down.
        /// </summary>
        static void downfunc(int count, int x_x, int y_y, int targetx, int targety, int c)
        {

            if (infight && vshoukou == 8)
            {
                return;
            }

            if (c == 0)
            {
                func_flg = false;

                format();
            }
            if (func_flg)
            {
                return;
            }
            if (count >= c)
            {
                if (x_x == targetx && y_y == targety)
                {
                    if (y_y == targety)
                    {
                        func_flg = true;
                    }
                }
                else
                {
                    if (y_y != 99 && search_map[x_x, y_y] + 1 == search_map[x_x, y_y + 1])
                    {
                        if (!func_flg)
                        {
                            func(count, x_x, y_y + 1, targetx, targety, c + 1);
                        }
                    }

                }
            }
            if (func_flg)
            {
                sta[c, 0] = x_x;
                sta[c, 1] = y_y;
            }
        }



        #endregion
        /*
         * 全局系
         */
        #region

        /*
         * アクションする系
         */
        #region

        static void kill()//敵を殺す
        {
            // With the enemy shown on the player's own cell, look up; this spends the turn, so the
            // puts below do nothing.
            if (value[5] == vs)
            {
                look(2);
            }

            // Only the first orthogonal side holding the enemy, in the order up, left, right,
            // down, gets a put. put itself may still refuse when that side is a block or the other
            // three are.
            if (value[2] == vs)
            {
                put(2);
            }
            else if (value[4] == vs)
            {
                put(4);
            }
            else if (value[6] == vs)
            {
                put(6);
            }
            else if (value[8] == vs)
            {
                put(8);
            }

            // Prints whenever this method spent the turn, including the look for an enemy on the
            // player's own cell.
            if (!flg)
            {
                Console.WriteLine("Enemy kill");
            }
        }

        /// <summary>
        /// With the enemy on a diagonal, place a block on a shared side. An item side is preferred,
        /// then any side that is not already a block.
        /// </summary>
        static void obliqe()//斜めの敵
        {
            // Example: the enemy is up-left at index 1, so the shared sides are up (2) and left
            // (4). With up open and left holding an item, the left item is blocked first. Each
            // branch returns right after its first put call even when put refuses, so a refused
            // side leaves the turn free for later strategies.
            if (value[1] == vs)
            {
                if (value[2] == item)
                {
                    put(2);
                    return;
                }
                if (value[4] == item)
                {
                    put(4);
                    return;
                }
                if (value[2] != brock)
                {
                    put(2);
                    return;
                }
                if (value[4] != brock)
                {
                    put(4);
                    return;
                }
            }
            else if (value[3] == vs)
            {
                if (value[2] == item)
                {
                    put(2);
                    return;
                }
                if (value[6] == item)
                {
                    put(6);
                    return;
                }
                if (value[2] != brock)
                {
                    put(2);
                    return;
                }
                if (value[6] != brock)
                {
                    put(6);
                    return;
                }
            }
            else if (value[7] == vs)
            {
                if (value[4] == item)
                {
                    put(4);
                    return;
                }
                if (value[8] == item)
                {
                    put(8);
                    return;
                }
                if (value[4] != brock)
                {
                    put(4);
                    return;
                }
                if (value[8] != brock)
                {
                    put(8);
                    return;
                }
            }
            else if (value[9] == vs)
            {
                if (value[6] == item)
                {
                    put(6);
                    return;
                }
                if (value[8] == item)
                {
                    put(8);
                    return;
                }
                if (value[6] != brock)
                {
                    put(6);
                    return;
                }
                if (value[8] != brock)
                {
                    put(8);
                }
            }
        }

        /// <summary>
        /// When three sides are blocks and the fourth holds the enemy, walk toward the enemy.
        /// </summary>
        static void Union()//三方がブロックで敵に向かう
        {
            // Main calls this only while flg is true, and the four patterns need different sides
            // to hold the enemy, so at most one move is sent.
            if (value[2] == brock && value[4] == brock && value[6] == brock && value[8] == vs)
            {
                Procon2010Client.walkDown();
                flg = false;
            }
            if (value[2] == brock && value[4] == brock && value[6] == vs && value[8] == brock)
            {
                Procon2010Client.walkRight();
                flg = false;
            }
            if (value[2] == brock && value[4] == vs && value[6] == brock && value[8] == brock)
            {
                Procon2010Client.walkLeft();
                flg = false;
            }
            if (value[2] == vs && value[4] == brock && value[6] == brock && value[8] == brock)
            {
                Procon2010Client.walkUp();
                flg = false;
            }
        }

        /// <summary>
        /// Places a block in direction i. This is skipped when that side is already a block, or
        /// when the other three sides are blocks, since it would seal the player in. Placing onto
        /// an item lowers sum_item, which never goes below 0.
        /// </summary>
        static void put(int i)//transaction
        {
            if (!flg)
            {
                return;
            }
            if (i == 2)//上を置く
            {
                if ((value[4] == brock && value[6] == brock && value[8] == brock) || (value[2] == brock))
                {
                    return;
                }
                if (value[2] == item && sum_item != 0)
                {
                    sum_item--;
                }
                Procon2010Client.putUp();

                flg = false;
            }
            else if (i == 4)
            {
                // Example: with up, right and down all blocks, put(4) returns without sending and
                // flg stays true, so later strategies may still act this turn.
                if ((value[2] == brock && value[6] == brock && value[8] == brock) || (value[4] == brock))
                {
                    return;
                }
                if (value[4] == item && sum_item != 0)
                {
                    sum_item--;
                }
                Procon2010Client.putLeft();

                flg = false;
            }
            else if (i == 6)//右を置く
            {
                if ((value[2] == brock && value[4] == brock && value[8] == brock) || (value[6] == brock))
                {
                    return;
                }
                if (value[6] == item && sum_item != 0)
                {
                    sum_item--;
                }
                Procon2010Client.putRight();

                flg = false;
            }
            else if (i == 8)//下を置く
            {
                if ((value[2] == brock && value[4] == brock && value[6] == brock) || (value[8] == brock))
                {
                    return;
                }
                if (value[8] == item && sum_item != 0)
                {
                    sum_item--;
                }
                Procon2010Client.putDown();

                flg = false;
            }
        }

        /// <summary>
        /// Moves one cell in direction i, but may spend the turn on a look or a search first. The
        /// look goes to a side whose cell two steps away has more than four unconfirmed neighbours.
        /// Once both axes are bounded, the turn may go to a search along a line whose cells 5 to 8
        /// steps out are still unknown. x and y change only after the server call has been sent.
        /// </summary>
        static void walk(int i)//移動+Search
        {
            // mineflg only records that some side qualifies. The second block then looks toward
            // the first qualifying side in the order left, right, down, up, skipping the side
            // about to be walked. Example: i = 6 with only mine[x + 2, y] = 6 qualifying sends no
            // look, and the move goes ahead.
            int mineflg = 0;


            // The bounds 99 and 0 keep mine reads inside the array.
            if (y + 2 < 99 && flg && mine[x, y + 2] > 4) mineflg++;
            if (y - 2 >= 0 && flg && mine[x, y - 2] > 4) mineflg++;
            if (x - 2 >= 0 && flg && mine[x - 2, y] > 4) mineflg++;
            if (x + 2 < 99 && flg && mine[x + 2, y] > 4) mineflg++;

            if (mineflg > 0)
            {
                if (x - 2 >= 0 && flg && i != 4 && mine[x - 2, y] > 4)
                {
                    look(4);
                }
                if (x + 2 < 99 && flg && i != 6 && mine[x + 2, y] > 4)
                {
                    look(6);
                }
                if (y + 2 < 99 && flg && i != 8 && mine[x, y + 2] > 4)
                {
                    look(8);
                }
                if (y - 2 >= 0 && flg && i != 2 && mine[x, y - 2] > 4)
                {
                    look(2);
                }
            }

            if (!flg)
            {
                return;
            }

            Console.WriteLine("unknown = " + unknown_place.ToString() + "    sum = " + sum_place.ToString());

            if (sy && sx)
            {
                // Search only when fewer than 30% of the bounded cells are still unknown, or when
                // more items have been collected than sum_item.
                if ((unknown_place < sum_place * 0.3) || (geted_item > sum_item && sum_item != 0))
                {
                    {
                        // For each direction in the order up, left, right, down, this counts
                        // unconfirmed cells 5 to 8 steps out along the line. Any count above zero
                        // sends get_search for that side. The first one sent spends the turn, so
                        // the rest return at once.
                        int mo = 0;
                        for (int i1 = 5; i1 < 9; i1++)
                        {
                            if (map[x, y - i1] == Unconfirmed)
                            {
                                mo++;
                            }
                        }
                        if (mo > 0)
                        {
                            get_search(2);
                        }
                        mo = 0;
                        for (int i1 = 5; i1 < 9; i1++)
                        {
                            if (map[x - i1, y] == Unconfirmed)
                            {
                                mo++;
                            }
                        }
                        if (mo > 0)
                        {
                            get_search(4);
                        }
                        mo = 0;
                        for (int i1 = 5; i1 < 9; i1++)
                        {
                            if (map[x + i1, y] == Unconfirmed)
                            {
                                mo++;
                            }
                        }
                        if (mo > 0)
                        {
                            get_search(6);
                        }
                        mo = 0;
                        for (int i1 = 5; i1 < 9; i1++)
                        {
                            if (map[x, y + i1] == Unconfirmed)
                            {
                                mo++;
                            }
                        }
                        if (mo > 0)
                        {
                            get_search(8);
                        }
                    }
                    if (!flg)
                    {
                        return;
                    }

                    // Look before moving unless the previous turn already looked this way.
                    if (last_look == 5 || last_look != i)
                    {
                        last_look = i;
                        look(i);
                    }
                }
            }

            if (!flg)
            {
                return;
            }
            // Reached only when nothing was sent above. Example: one turn looks right and sets
            // last_look to 6. The next walk(6) skips the look, clears last_look here and moves, so
            // a later walk(6) may look first again.
            last_look = 5;


            if (i == 2)//上へ進む
            {
                // The diagonal checks keep the player from stepping next to an enemy on that side.
                if (value[2] == brock || value[1] == vs || value[3] == vs || map[x, y - 1] == brock)//壁に当たるとき
                {

                    return;
                }
                if (infight && vshoukou == 2)
                {
                    Console.WriteLine("行動制限のため、上へと移動することができません");
                    return;
                }

                // x and y change right after the send, and the next view comes from the next
                // get().
                Procon2010Client.walkUp();

                last_look = 5;
                y--;
                flg = false;
            }
            else if (i == 4)//左へ進む
            {
                if (value[4] == brock || value[1] == vs || value[7] == vs || map[x - 1, y] == brock)//壁に当たるとき
                {

                    return;
                }
                if (infight && vshoukou == 4)
                {
                    Console.WriteLine("行動制限のため、上へと移動することができません");
                    return;
                }

                Procon2010Client.walkLeft();

                last_look = 5;
                x--;
                flg = false;

            }
            else if (i == 6)//右へ進む
            {
                if (value[6] == brock || value[3] == vs || value[9] == vs || map[x + 1, y] == brock)//壁に当たるとき
                {

                    return;
                }
                if (infight && vshoukou == 6)
                {
                    Console.WriteLine("行動制限のため、上へと移動することができません");
                    return;
                }
                Procon2010Client.walkRight();

                last_look = 5;
                x++;
                flg = false;

            }
            else if (i == 8)//下へ進む
            {
                if (value[8] == brock || value[7] == vs || value[9] == vs || map[x, y + 1] == brock)//壁に当たるとき
                {

                    return;
                }
                if (infight && vshoukou == 8)
                {
                    Console.WriteLine("行動制限のため、上へと移動することができません");
                    return;
                }

                Procon2010Client.walkDown();

                last_look = 5;
                y++;
                flg = false;
            }

        }

        /// <summary>
        /// Looks at the 3x3 block whose centre is two cells away in direction i, merges it into the
        /// map and item list, and marks a fight when the enemy is seen. The returned block replaces
        /// value, so later checks this turn read the looked-at cells, not the player's own
        /// neighbourhood.
        /// </summary>
        static void look(int i)
        {
            if (!flg)
            {
                return;
            }
            if (i == 2)
            {
                // The looked-at block is centred two cells up, so count 1..9 fills rows y - 3 to y
                // - 1 and columns x - 1 to x + 1. Count 5 is (x, y - 2).
                value = Procon2010Client.lookUp();

                flg = false;
                for (int i2 = -1, count = 1; i2 < 2; i2++)
                {
                    for (int j = -1; j < 2; j++)
                    {
                        // Rows above 0 are skipped, so writes stay inside the map.
                        if (y - 2 + i2 >= 0)
                        {
                            {
                                if (map[x + j, y - 2 + i2] != brock)//元々存在している道の場合
                                    map[x + j, y - 2 + i2] = value[count];//更新
                            }
                            // An item is listed even when its map cell was a known block and kept
                            // its code.
                            if (value[count] == item)
                            {
                                bool flag = true;

                                for (int k = 0; k < itemvolume; k++)
                                {
                                    if (x + j == itempoint[k, 0] && y + i2 - 2 == itempoint[k, 1])
                                    {
                                        flag = false;
                                        break;
                                    }
                                }

                                if (flag)
                                {
                                    itempoint[itemvolume, 0] = x + j;
                                    itempoint[itemvolume, 1] = y + i2 - 2;
                                    itemvolume++;
                                }
                            }
                        }
                        count++;
                    }
                }
            }
            else if (i == 4)
            {
                // The left block spans columns x - 3 to x - 1. The right block below spans x + 1
                // to x + 3, and the down block spans rows y + 1 to y + 3.
                value = Procon2010Client.lookLeft();

                flg = false;
                for (int i2 = -1, count = 1; i2 < 2; i2++)
                {
                    for (int j = -1; j < 2; j++)
                    {
                        if (x - 2 + j >= 0)
                        {
                            {
                                if (map[x - 2 + j, y + i2] != brock)//元々存在している道の場合
                                    map[x - 2 + j, y + i2] = value[count];//更新
                            }
                            if (value[count] == item)
                            {
                                bool flag = true;

                                for (int k = 0; k < itemvolume; k++)
                                {
                                    if (x + j - 2 == itempoint[k, 0] && y + i2 == itempoint[k, 1])
                                    {
                                        flag = false;
                                        break;
                                    }
                                }

                                if (flag)
                                {
                                    itempoint[itemvolume, 0] = x + j - 2;
                                    itempoint[itemvolume, 1] = y + i2;
                                    itemvolume++;
                                }
                            }
                        }
                        count++;
                    }
                }
            }
            else if (i == 6)
            {
                value = Procon2010Client.lookRight();

                flg = false;
                for (int i2 = -1, count = 1; i2 < 2; i2++)
                {
                    for (int j = -1; j < 2; j++)
                    {
                        if (x + 2 + j <= 99)
                        {
                            {
                                if (map[x + 2 + j, y + i2] != brock)//元々存在している道の場合
                                    map[x + 2 + j, y + i2] = value[count];//更新
                            }
                            if (value[count] == item)
                            {
                                bool flag = true;

                                for (int k = 0; k < itemvolume; k++)
                                {
                                    if (x + j + 2 == itempoint[k, 0] && y + i2 == itempoint[k, 1])
                                    {
                                        flag = false;
                                        break;
                                    }
                                }

                                if (flag)
                                {
                                    itempoint[itemvolume, 0] = x + j + 2;
                                    itempoint[itemvolume, 1] = y + i2;
                                    itemvolume++;
                                }
                            }
                        }
                        count++;
                    }
                }
            }
            else if (i == 8)
            {
                value = Procon2010Client.lookDown();

                flg = false;
                for (int i2 = -1, count = 1; i2 < 2; i2++)
                {
                    for (int j = -1; j < 2; j++)
                    {
                        if (y + 2 + i2 <= 99)
                        {
                            {
                                if (map[x + j, y + 2 + i2] != brock)//元々存在している道の場合
                                    map[x + j, y + 2 + i2] = value[count];//更新
                            }
                            if (value[count] == item)
                            {
                                bool flag = true;

                                for (int k = 0; k < itemvolume; k++)
                                {
                                    if (x + j == itempoint[k, 0] && y + i2 + 2 == itempoint[k, 1])
                                    {
                                        flag = false;
                                        break;
                                    }
                                }

                                if (flag)
                                {
                                    itempoint[itemvolume, 0] = x + j;
                                    itempoint[itemvolume, 1] = y + i2 + 2;
                                    itemvolume++;
                                }
                            }
                        }
                        count++;
                    }
                }
            }

            // Any other i sends no look, so value still holds the old view and the fight stays as
            // it was.
            if (flg)
            {
                return;
            }

            // The direction of the last look that saw the enemy becomes the direction the player
            // must not move into.
            for (int i2 = 1; i2 < 10; i2++)
            {
                // A sighting restarts vsflg at 0 even when infight was already set, so Main's
                // five-turn count begins again. A look that sees no enemy leaves infight and
                // vshoukou as they were.
                if (value[i2] == vs)
                {
                    infight = true;
                    vshoukou = i;
                    vsflg = 0;
                }
            }
        }

        /// <summary>
        /// Searches along direction i and moves that bound to the player's position. If all nine
        /// cells are blocks, the wall has been reached: the opposite bound is pushed out to a field
        /// of 23 columns or 17 rows, and every unconfirmed cell outside the range becomes a block.
        /// For example, six=40 gives sax≥62.
        /// </summary>
        static void search(int i)
        {



            if (!flg)//行動停止
            {
                return;
            }
            if (i == 2)//上へSearch
            {
                bool flag=true;

                value = Procon2010Client.searchUp();
                flg = false;

                // siy moves to y before the wall test, so even a search that finds open cells
                // narrows the top bound. Example: y = 45 with all nine cells blocks sets siy to 45
                // and raises say to at least 61. It also turns unconfirmed rows 0..44 and 62..99
                // into blocks, leaving 17 rows.
                siy = y;

                for (int a = 1; a < 10; a++)
                {
                    if (value[a] != brock)
                    {
                        flag = false;
                        break;
                    }
                }
                if (flag)
                {
                    if (say < siy+16)
                    {
                        say = siy + 16;
                    }
                    
                    
                    sy = true;
                    for (int a = 0; a < 100; a++)
                    {
                        for (int b = 0; b < y; b++)
                        {
                            if (map[a, b] == Unconfirmed)
                            {
                                map[a, b] = brock;
                            }
                        }
                        for (int c = y + 17; c < 100; c++)
                        {
                            if (map[a, c] == Unconfirmed)
                            {
                                map[a, c] = brock;
                            }
                        }
                    }
                }
            }

            if (i == 4)//左へSearch
            {
                bool flag = true;
                value = Procon2010Client.searchLeft();
                flg = false;

                // Example: x = 40 with all nine cells blocks sets six to 40, raises sax to at
                // least 62, and blocks unconfirmed columns 0..39 and 63..99, leaving 23 columns.
                six = x;
                for (int a = 1; a < 10; a++)
                {
                    if (value[a] != brock)
                    {
                        flag = false;
                        break;
                    }
                }
                if (flag)
                {
                    if (sax < six + 22) 
                    {
                        sax = six + 22; 
                    }
                    
                    
                    sx = true;
                    for (int a = 0; a < 100; a++)
                    {
                        for (int b = 0; b < x; b++)
                        {
                            if (map[b, a] == Unconfirmed)
                            {
                                map[b, a] = brock;
                            }
                        }
                        for (int c = x + 23; c < 100; c++)
                        {
                            if (map[c, a] == Unconfirmed)
                            {
                                map[c, a] = brock;
                            }
                        }
                    }
                }
            }

            if (i == 6)//右へSearch
            {
                bool flag = true;
                value = Procon2010Client.searchRight();
                flg = false;

                // Example: x = 62 with all nine cells blocks sets sax to 62, lowers six to at most
                // 40, and blocks unconfirmed columns 63..99 and 0..39.
                sax = x;
                for (int a = 1; a < 10; a++)
                {
                    if (value[a] != brock)
                    {
                        flag = false;
                        break;
                    }
                }
                if (flag)
                {
                    if (sax - 22 < six) 
                    {
                        six = sax - 22; 
                    }
                    
                    sx = true;
                    for (int a = 0; a < 100; a++)
                    {
                        for (int b = x + 1; b < 100; b++)
                        {
                            if (map[b, a] == Unconfirmed)
                            {
                                map[b, a] = brock;
                            }
                        }
                        for (int c = 0; c < x - 22; c++)
                        {
                            if (map[c, a] == Unconfirmed)
                            {
                                map[c, a] = brock;
                            }
                        }
                    }
                }
            }
            if (i == 8)//下へSearch
            {
                bool flag = true;
                value = Procon2010Client.searchDown();
                flg = false;

                // Example: y = 61 with all nine cells blocks sets say to 61, lowers siy to at most
                // 45, and blocks unconfirmed rows 62..99 and 0..44.
                say = y;
                for (int a = 1; a < 10; a++)
                {
                    if (value[a] != brock)
                    {
                        flag = false;
                        break;
                    }
                }
                if (flag)
                {
                    if (say - 16 <siy) 
                    {
                        siy = say - 16;
                    }
                    

                    sy = true;
                    for (int a = 0; a < 100; a++)
                    {
                        for (int b = y + 1; b < 100; b++)
                        {
                            if (map[a, b] == Unconfirmed)
                            {
                                map[a, b] = brock;
                            }
                        }
                        for (int c = 0; c < y - 16; c++)
                        {
                            if (map[a, c] == Unconfirmed)
                            {
                                map[a, c] = brock;
                            }
                        }
                    }
                }
            }

            // Once both axes are bounded, the cell that mirrors the player's start through the
            // centre (six+sax-default_x) is the enemy's start. For example, 40+62-50=52. Its 5x5
            // neighbourhood is marked clear.
            if (sy && sx)
            {
                int sax2 = six + sax - default_x;
                int say2 = siy + say - default_y;

                for (int i1 = sax2 - 2; i1 <= sax2 + 2; i1++)
                {
                    for (int j = say2 - 2; j <= say2 + 2; j++)
                    {
                        if (map[i1, j] == Unconfirmed)
                        {
                            map[i1, j] = clear;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the nine cells in a straight line from the player into the map, leaving known
        /// blocks untouched. No bounds check is made, so x or y must be at least 9 from the edge in
        /// the searched direction.
        /// </summary>
        static void get_search(int i)//Search
        {
            if (!flg) return;
            if (i == 2)
            {
                value = Procon2010Client.searchUp();
                // Clearing last_look means the next walk in any direction may look before moving
                // if its condition holds.
                last_look = 5;
                flg = false;
                // count tracks i1, so value[k] is the cell k steps out, and index 0 is never read.
                for (int i1 = 1, count = 1; i1 < 10; i1++)
                {
                    if (map[x, y - i1] != brock)//元々存在している道の場合
                        map[x, y - i1] = value[count];//更新

                    count++;
                }

            }
            else if (i == 4)
            {
                value = Procon2010Client.searchLeft();
                last_look = 5;
                flg = false;
                for (int i1 = 1, count = 1; i1 < 10; i1++)
                {
                    if (map[x - i1, y] != brock)//元々存在している道の場合
                        map[x - i1, y] = value[count];//更新

                    count++;
                }

            }
            else if (i == 6)
            {
                value = Procon2010Client.searchRight();
                last_look = 5;
                flg = false;
                for (int i1 = 1, count = 1; i1 < 10; i1++)
                {
                    if (map[x + i1, y] != brock)//元々存在している道の場合
                        map[x + i1, y] = value[count];//更新

                    count++;
                }

            }
            else if (i == 8)
            {
                value = Procon2010Client.searchDown();
                last_look = 5;
                flg = false;
                for (int i1 = 1, count = 1; i1 < 10; i1++)
                {
                    if (map[x, y + i1] != brock)//元々存在している道の場合
                        map[x, y + i1] = value[count];//更新

                    count++;
                }

            }
        }

        static void get_item()
        {
            // When items sit on two diagonals but not straight ahead, step out and back to bring
            // them into view. item_special blocks a repeat until a turn passes without such a
            // move.
            if (map[x + 1, y + 1] == item && map[x + 1, y - 1] == item && map[x, y + 1] != item && map[x, y - 1] != item)
            {
                if (item_special)
                {
                    return;
                }
                int seki_x;
                int seki_y;

                seki_x = x;

                seki_y = y;

                walk(2);//上

                walk(8);//下

                // The test compares the position after both walks. If walk(2) moved, the turn is
                // spent and walk(8) returns at once, so the player ends one cell up and the latch
                // is set. If walk(2) only looked, the position is unchanged and the latch stays
                // clear. If walk(2) was refused, walk(8) may move instead, which also sets the
                // latch.
                if (x != seki_x || y != seki_y)
                {
                    item_special = true;
                }

            }
            // Items up-left and up-right with neither side holding an item: the same latch logic,
            // with a right step first and then a left step.
            if (map[x - 1, y - 1] == item && map[x + 1, y - 1] == item && map[x + 1, y] != item && map[x - 1, y] != item)
            {
                if (item_special)
                {
                    return;
                }
                int seki_x;
                int seki_y;

                seki_x = x;

                seki_y = y;

                walk(6);//右

                walk(4);//左

                if (x != seki_x || y != seki_y)
                {
                    item_special = true;
                }

            }
            // Items down-left and down-right: again a right step first, then a left step.
            if (map[x - 1, y + 1] == item && map[x + 1, y + 1] == item && map[x + 1, y] != item && map[x - 1, y] != item)
            {
                if (item_special)
                {
                    return;
                }
                int seki_x;
                int seki_y;

                seki_x = x;

                seki_y = y;

                walk(6);//右

                walk(4);//左

                if (x != seki_x || y != seki_y)
                {
                    item_special = true;
                }

            }

            // Items up-left and down-left with neither above nor below holding an item: an up step
            // first, then a down step.
            if (map[x - 1, y + 1] == item && map[x - 1, y - 1] == item && map[x, y + 1] != item && map[x, y - 1] != item)
            {
                if (item_special)
                {
                    return;
                }
                int seki_x;
                int seki_y;

                seki_x = x;

                seki_y = y;

                walk(2);//上

                walk(8);//下

                if (x != seki_x || y != seki_y)
                {
                    item_special = true;
                }

            }

            // A free turn here clears the latch. A latched return above skips this line, so the
            // latch holds for as long as the same diagonal pattern stays around the player.
            if (flg)
            {
                item_special = false;
            }

            if (value[4] == item)//左にアイテムがあれば取る
            {
                // An item boxed in on both flanks with an unknown cell behind it is looked at
                // first. If the cell behind is a block, the item is treated as a block instead of
                // entering a dead end.
                if (value[1] == brock && value[7] == brock && (map[x - 2, y] == Unconfirmed || map[x - 2, y] == virtusl))
                {
                    look(4);
                }
                else
                {
                    if (value[1] == brock && value[7] == brock && map[x - 2, y] == brock)
                    {
                        map[x - 1, y] = brock;
                        return;
                    }
                    int X = x;
                    walk(4);
                    // Count a pickup only when the move actually went through.
                    if (X - 1 == x)
                    {
                        geted_item++;
                    }
                }
            }
            if (value[6] == item)//右にアイテムがあれば取る
            {
                if (value[3] == brock && value[9] == brock && (map[x + 2, y] == Unconfirmed || map[x + 2, y] == virtusl))
                {
                    look(6);
                }
                else
                {
                    if (value[3] == brock && value[9] == brock && map[x + 2, y] == brock)
                    {
                        map[x + 1, y] = brock;
                        return;
                    }
                    int X = x;
                    walk(6);
                    if (X + 1 == x)
                    {
                        geted_item++;
                    }
                }
            }
            if (value[2] == item)//上にアイテムがあれば取る
            {
                if (value[1] == brock && value[3] == brock && (map[x, y - 2] == Unconfirmed || map[x, y - 2] == virtusl))
                {
                    look(2);
                }
                else
                {
                    if (value[1] == brock && value[3] == brock && map[x, y - 2] == brock)
                    {
                        map[x, y - 1] = brock;
                        return;
                    }
                    int Y = y;
                    walk(2);
                    if (Y - 1 == y)
                    {
                        geted_item++;
                    }
                }
            }
            if (value[8] == item)//下にアイテムがあれば取る
            {
                // The downward case returns right after its look. The other three sides instead
                // carry on to the later checks, which send nothing once the turn is spent.
                if (value[7] == brock && value[9] == brock)
                {
                    if (map[x, y + 2] == Unconfirmed || map[x, y + 2] == virtusl)
                    {
                        look(8);
                        return;
                    }
                }
                if (value[7] == brock && value[9] == brock && map[x, y + 2] == brock)
                {
                    map[x, y + 1] = brock;
                    return;
                }
                int Y = y;
                walk(8);
                if (Y + 1 == y)
                {
                    geted_item++;
                }
            }

        }

        /// <summary>
        /// Walks toward the nearest known item no more than max steps away. Starting count at max+1
        /// means an item exactly max away still qualifies. Each path builder is tried in jun order,
        /// and a step is taken only while the turn is unused. Always returns 0.
        /// </summary>
        static int search_item(int mx, int px, int my, int py, int max)
        {

            // The target starts at the player's own cell. If no item has a distance under max + 1,
            // the check below fails and nothing is sent. Items left unreached (500) or sitting on
            // blocks (1000) never qualify for a max below 500.
            int target_x = x;
            int target_y = y;

            int count = max +1;//あきらめる 

            for (; mx <= px; ++mx)
            {

                for (int y = my; y <= py; ++y)
                {
                    
                    // A column outside 0..99 ends the inner loop for that column.
                    if(mx<0||mx>99||y>99||y>99)
                    {
                        break;
                    }

                    // The loop variable y hides the player's y inside this scan, and the builder
                    // calls after the loop read the field again. Ties keep the first item found,
                    // scanning x upward from mx and y upward from my.
                    if (y >= 0 && map[mx, y] == item)   //アイテムがある場合
                    {
                        if (count > search_map[mx, y])  //距離が前よりも近い場合
                        {
                            target_x = mx;
                            target_y = y;
                            count = search_map[target_x, target_y];
                        }
                    }
                }
            }

            if (count <= max)
            {
                
                // Each builder is tried in jun order. walk does nothing once flg is false, so the
                // calls after this loop act only if every swi attempt left the turn free.
                for(int i=0;i<jun.Length;++i)
                {
                    swi(jun[i],count,target_x,target_y);
                }

                func(count, x, y, target_x, target_y, 0);
                walk(staroot());//指定位置までの最短経路

                if (!flg)
                {
                    return 0;
                }
                leftfunc(count, x, y, target_x, target_y, 0);
                walk(staroot());//指定位置までの最短経路

                if (!flg)
                {
                    return 0;
                }
                rightfunc(count, x, y, target_x, target_y, 0);
                walk(staroot());//指定位置までの最短経路

                if (!flg)
                {
                    return 0;
                }
                upfunc(count, x, y, target_x, target_y, 0);
                walk(staroot());//指定位置までの最短経路

                if (!flg)
                {
                    return 0;
                }
                downfunc(count, x, y, target_x, target_y, 0);
                walk(staroot());//指定位置までの最短経路



                return 0;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Counts the unconfirmed cells in the three-cell line two steps away on each side, then
        /// moves toward the side with the most. Ties go to up, then down, left, right.
        /// </summary>
        static void step3()
        {
            int[] another = new int[4];

            another[0] = another[1] = another[2] = another[3] = 0;


            // another holds the counts for right (0), down (1), left (2) and up (3). Each counts
            // up to three unconfirmed cells in the line two steps away on that side.
            for (int i = -1; i < 2; i++)//印遠-y
            {
                if (x + 2 < 99)
                {
                    if (map[x + 2, y + i] == Unconfirmed)
                    {
                        another[0]++;
                    }
                }
            }

            for (int i = -1; i < 2; i++)//印遠-yr
            {
                if (y + 2 < 99)
                {
                    if (map[x + i, y + 2] == Unconfirmed)
                    {
                        another[1]++;
                    }
                }
            }

            for (int i = -1; i < 2; i++)//印遠-yr
            {
                if (x - 2 > 0)
                {
                    if (map[x - 2, y + i] == Unconfirmed)
                    {
                        another[2]++;
                    }

                }
            }

            for (int i = -1; i < 2; i++)//印遠-yr
            {
                if (y - 2 > 0)
                {
                    if (map[x + i, y - 2] == Unconfirmed)
                    {
                        another[3]++;
                    }
                }
            }

            // Counts run from 0 to 3, and this loop goes downward from 3, so a side with 3
            // unknowns is tried before any with 2, and sides with 0 are never tried. Example: with
            // up at 1 and right at 3, walk(6) runs at i = 3. If it spent the turn, walk(2) at i =
            // 1 returns at once.
            for (int i = 3; i > 0; i--)
            {
                if (another[3] == i)
                {
                    walk(2);
                }
                if (another[1] == i)
                {
                    walk(8);
                }
                if (another[2] == i)
                {
                    walk(4);
                }
                if (another[0] == i)
                {
                    walk(6);
                }
            }
        }

        /// <summary>
        /// After trying items up to 100 steps away, walk toward the nearest cell with any
        /// unconfirmed neighbour within 120 steps. If the turn is still unused, fall back to
        /// strong().
        /// </summary>
        static void last_move()
        {
            // Items up to 100 steps away go first. If that spends the turn, the frontier search
            // below still builds a path, but walk sends nothing.
            search_item(1, 99, 1, 99, 100);

            int target_x = x;
            int target_y = y;

            // count starts at 100, so only a cell under 100 steps away can replace the player's
            // own cell as the target. mine > 0 marks any open or unknown cell that has an
            // unconfirmed cell in its 3x3 block.
            int count = 100;

            int max = 120;

            for (int i = 1; i <= 99; ++i)
            {

                // As in search_item, the loop variable y hides the player's y here. Ties keep the
                // first cell found, scanning x and then y upward from 1.
                for (int y = 1; y <= 99; ++y)
                {
                    if (mine[i, y] > 0)
                    {
                        if (count > search_map[i, y])  //距離が前よりも近い場合
                        {

                            target_x = i;
                            target_y = y;
                            count = search_map[target_x, target_y];
                        }
                    }
                }
            }

            if (count <= max)
            {
                func(count, x, y, target_x, target_y, 0);
                walk(staroot());//指定位置までの最短経路 
            }

            if (flg)
            {
                strong();
            }

        }

        /// <summary>
        /// The same move as walk, without the look or search that walk can take first.
        /// </summary>
        static void go_walk(int i)
        {

            if (!flg)
            {
                return;
            }

            if (i == 2)//上へ進む
            {
                if (value[2] == brock || value[1] == vs || value[3] == vs || map[x, y - 1] == brock)//壁に当たるとき
                {

                    return;
                }
                if (infight && vshoukou == 2)
                {
                    Console.WriteLine("行動制限のため、上へと移動することができません");
                    return;
                }

                // last_look is left unchanged here, unlike in walk's moves.
                Procon2010Client.walkUp();

                y--;
                flg = false;
            }
            else if (i == 4)//左へ進む
            {
                if (value[4] == brock || value[1] == vs || value[7] == vs || map[x - 1, y] == brock)//壁に当たるとき
                {

                    return;
                }
                if (infight && vshoukou == 4)
                {
                    Console.WriteLine("行動制限のため、上へと移動することができません");
                    return;
                }

                Procon2010Client.walkLeft();

                x--;
                flg = false;

            }
            else if (i == 6)//右へ進む
            {
                if (value[6] == brock || value[3] == vs || value[9] == vs || map[x + 1, y] == brock)//壁に当たるとき
                {

                    return;
                }
                if (infight && vshoukou == 6)
                {
                    Console.WriteLine("行動制限のため、上へと移動することができません");
                    return;
                }
                Procon2010Client.walkRight();

                x++;
                flg = false;

            }
            else if (i == 8)//下へ進む
            {
                if (value[8] == brock || value[7] == vs || value[9] == vs || map[x, y + 1] == brock)//壁に当たるとき
                {

                    return;
                }
                if (infight && vshoukou == 8)
                {
                    Console.WriteLine("行動制限のため、上へと移動することができません");
                    return;
                }

                Procon2010Client.walkDown();

                y++;
                flg = false;
            }


        }

        /// <summary>
        /// In a corner formed by two blocked sides, leave through an open side whose cells beyond
        /// are not all blocks. If no move was made, look toward the last enemy direction.
        /// </summary>
        static void strong()
        {
            // Each corner case tries two exits. The first go_walk that moves spends the turn, and
            // if the first exit is refused the second is still tried. Example: with up and left
            // blocked, it tries right when any of (x + 2, y), (x + 1, y + 1) or (x + 1, y - 1) is
            // not a block, then down when any of (x - 1, y + 1), (x, y + 2) or (x + 1, y + 1) is
            // not.
            if (value[2] == brock && value[4] == brock)
            {
                if (map[x + 2, y] != brock || map[x + 1, y + 1] != brock || map[x + 1, y - 1] != brock)
                {
                    go_walk(6);//右
                }

                if (map[x - 1, y + 1] != brock || map[x, y + 2] != brock || map[x + 1, y + 1] != brock)
                {
                    go_walk(8);//下
                }
            }

            if (value[4] == brock && value[8] == brock)
            {
                if (map[x + 2, y] != brock || map[x + 1, y + 1] != brock || map[x + 1, y - 1] != brock)
                {
                    go_walk(6);//右
                }

                if (map[x - 1, y - 1] != brock || map[x, y - 2] != brock || map[x + 1, y - 1] != brock)
                {
                    go_walk(2);//上
                }
            }

            if (value[2] == brock && value[6] == brock)
            {
                if (map[x - 2, y] != brock || map[x - 1, y + 1] != brock || map[x - 1, y - 1] != brock)
                {
                    go_walk(4);//左
                }

                if (map[x - 1, y + 1] != brock || map[x, y + 2] != brock || map[x + 1, y + 1] != brock)
                {
                    go_walk(8);//下
                }
            }

            if (value[6] == brock && value[8] == brock)
            {
                if (map[x - 1, y - 1] != brock || map[x, y - 2] != brock || map[x + 1, y - 1] != brock)
                {
                    go_walk(2);//上
                }

                if (map[x - 2, y] != brock || map[x - 1, y + 1] != brock || map[x - 1, y - 1] != brock)
                {
                    go_walk(4);//左
                }
            }

            if (flg)
            {
                look(vshoukou);
            }

        }

        /// <summary>
        /// Runs the path builder chosen by direction code i toward (a, b), then tries to walk its
        /// first step. Codes other than 2, 4, 5, 6 and 8 do nothing.
        /// </summary>
        static void swi(int i,int count,int a,int b)
        {
            switch (i)
            {
                case 2:


                    upfunc(count, x, y, a, b, 0);
                    walk(staroot());//指定位置までの最短経路
                    break;
                case 4:


                    leftfunc(count, x, y, a, b, 0);
                    walk(staroot());//指定位置までの最短経路
                    break;
                case 5:


                    func(count, x, y, a, b, 0);
                    walk(staroot());//指定位置までの最短経路
                    break;
                case 6:


                    rightfunc(count, x, y, a, b, 0);
                    walk(staroot());//指定位置までの最短経路
                    break;
                case 8:


                    downfunc(count, x, y, a, b, 0);
                    walk(staroot());//指定位置までの最短経路
                    break;
            }
        }

        #endregion



        #endregion
    }
}
