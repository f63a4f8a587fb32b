using System.Linq;
using Xunit;

// Attack the other player beside or diagonal; fight mode once a look sees it.
public class AttackTests
{
    [Theory]
    [InlineData("6,5", "5,5,0", "pr", true)]                // beside: put onto it and win
    [InlineData("6,6", "5,6,3", "pd", false)]               // diagonal: onto the shared side with the item
    [InlineData("6,5", "5,4,2 4,5,2 5,6,2", "wr", false)]   // three sides blocked: put would seal it in
    public void ThePlayerOnTheFirstPortAttacksTheOtherPlayerNextToIt(string other, string cells, string command, bool wins)
    {
        Match match = new Match(Match.Field(3, "5,5", other, cells.Split(' ')));

        Assert.Equal(command, match.Turns(0)[0][3]);
        if (wins)
        {
            Assert.Contains("result: " + match.Port[0] + " wins (put onto " + match.Port[1] + ")", match.Log);
        }
    }

    [Fact]
    public void ALookThatSeesTheOtherPlayerKeepsThePlayerFromWalkingTowardIt()
    {
        // The first player's only way out leads right, toward the other player behind a wall.
        string[] cells = Enumerable.Range(0, 17).Select(y => "10," + y + ",2").Concat(new[] { "7,8,2", "8,7,2", "8,9,2" }).ToArray();
        Match match = new Match(Match.Field(8, "8,8", "11,8", cells));

        Assert.Contains("敵さんがLookにひっかかった", match.Output[0]);
        Assert.Contains(match.Turns(0), turn => turn[3] == "lr");
        Assert.DoesNotContain(match.Turns(0), turn => turn[3] == "wr");
    }

    [Fact]
    public void InAFightThePlayerStillFindsAPathAwayFromTheOtherPlayer()
    {
        // The first look, to the left, sees the other player behind a wall; the item lies right.
        string[] cells = Enumerable.Range(0, 17).Select(y => "10," + y + ",2").Append("15,8,3").ToArray();
        Match match = new Match(Match.Field(8, "12,8", "9,8", cells));

        Assert.Equal("ll", match.Turns(0)[0][3]);
        Assert.Equal("1", match.Turns(0)[7][6]);
    }

    [Fact]
    public void WithTheFieldKnownAndTheOtherPlayerStuckOnADiagonalEveryTurnStillActs()
    {
        // Both are shut in; nine blocks right of and below the first player fix both bounds.
        string[] cells = Enumerable.Range(2, 9).SelectMany(i => new[] { i + ",1,2", "1," + i + ",2" })
            .Concat(new[] { "0,1,2", "2,0,2", "2,2,2", "0,2,2" }).ToArray();
        Match match = new Match(Match.Field(12, "1,1", "0,0", cells));

        Assert.Equal("sd", match.Turns(0)[1][3]);
        Assert.DoesNotContain("Program Error", match.Output[0]);
    }
}
