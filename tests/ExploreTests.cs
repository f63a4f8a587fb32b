using System.Linq;
using Xunit;

// With no items in sight, explore the field by walking and looking, and never walk into a block.
public class ExploreTests
{
    [Fact]
    public void OnAnItemFreeFieldBothPlayersWalkAndLookAroundTheBlocks()
    {
        string[] cells = Enumerable.Range(0, 17).Select(y => "11," + y + ",2")
            .Concat(new[] { "3,5,2", "4,5,2", "7,10,2", "8,10,2", "5,12,2", "19,11,2", "18,11,2", "15,6,2", "14,6,2", "17,4,2" }).ToArray();
        Match match = new Match(Match.Field(30, "5,8", "17,8", cells));

        Assert.Contains("result: draw (items 0-0)", match.Log);
        for (int p = 0; p < 2; p++)
        {
            Assert.True(match.Turns(p).Select(turn => turn[4]).Distinct().Count() >= 10);
            Assert.Contains(match.Turns(p), turn => turn[3][0] == 'l');
        }
    }
}
