/*
 * Runs one corner match shared by the class and checks what each program prints and writes into
 * its working directory: the printed map, the exported map file and the wall bounds file. The last
 * test runs a match of its own.
 */
using System.Linq;
using Xunit;

// Both starts in corners, on ports 2009 and 2010, with an item near each.
public class CornerMatch : Match
{
    /// <summary>
    /// A firstPort of 2009 makes the match listen on 2009 and 2010, so the player on 2009 starts at
    /// C: 0,0.
    /// </summary>
    public CornerMatch() : base(Field(8, "0,0", "22,16", "3,1,3", "19,15,3"), 2009)
    {
    }
}

// Keep and show the map, export it, find the walls.
public class MapTests : IClassFixture<CornerMatch>
{
    Match match;

    /// <summary>
    /// xUnit builds one CornerMatch for the whole class, so every fact reads the same finished
    /// match.
    /// </summary>
    public MapTests(CornerMatch match)
    {
        this.match = match;
    }

    [Fact]
    public void ThePrintedMapShowsTheFieldEdgeAndASeenItem()
    {
        string edge = string.Concat(Enumerable.Repeat("# ", 27));   // the row above the field

        Assert.Contains("\n" + edge + "\n", match.Output[0]);
        Assert.Contains("@ ", match.Output[0]);
    }

    [Fact]
    public void EachProgramExportsTheServedStartsAndASeenItem()
    {
        for (int p = 0; p < 2; p++)
        {
            string[] lines = match.Read(p, "C:\\map.map").Split('\n');
            // D: rows begin after the N: and T: lines. The first player's item at 3,1 lies in row
            // 1, column 3; the second's at 19,15 lies in row 15, column 19.
            string[] row = lines[2 + (p == 0 ? 1 : 15)].Substring(2).Split(',');

            Assert.Contains("H:22,16", lines);
            Assert.Contains("C:0,0", lines);
            Assert.Equal("3", row[p == 0 ? 3 : 19]);
        }
    }

    [Fact]
    public void FromTheTopLeftCornerTheProgramFindsBothWalls()
    {
        string[] bounds = match.Read(0, "C:\\yobi.txt").Split('\n');

        Assert.Equal(new[] { "sl", "su" }, match.Turns(0).Take(2).Select(turn => turn[3]));
        Assert.Equal(new[] { "50", "72", "72", "50", "66", "66" }, bounds.Take(6));
    }

    [Fact]
    public void AWallSearchThatMeetsAnInteriorBlockMovesTheBoundButFixesNoWall()
    {
        // The blocks stand at the left of 10,8, so the first look left meets one at once.
        Match match = new Match(Match.Field(3, "10,8", "20,8", "9,7,2", "9,8,2", "9,9,2"));

        Assert.Equal("sl", match.Turns(0)[0][3]);
        Assert.NotEqual("sl", match.Turns(0)[1][3]);    // the bound stands at the player now
        Assert.Equal("0", match.Read(0, "C:\\yobi.txt").Split('\n')[0]);
    }
}
