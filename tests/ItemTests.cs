using Xunit;

// Job 6 and the rule it rests on: collect items, leave boxed-in ones.
public class ItemTests
{
    [Fact]
    public void TheProgramWalksAroundABlockToTakeAnItem()
    {
        Match match = new Match(Match.Field(10, "8,5", "14,11", "8,4,2", "9,3,3", "14,12,2", "13,13,3"));

        for (int p = 0; p < 2; p++)
        {
            Assert.Equal("1", match.Turns(p)[9][6]);    // items after round 10
        }
    }
}
