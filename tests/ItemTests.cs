using Xunit;

// Collect items, leave boxed-in ones.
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

    [Fact]
    public void AnItemBoxedInWithABlockBehindItIsNotTaken()
    {
        // Walking onto either item would leave a block on the cell just left, so the taker would
        // be walled in on all four sides.
        Match match = new Match(Match.Field(8, "8,5", "14,11", "9,5,3", "9,4,2", "9,6,2", "10,5,2", "13,11,3", "13,12,2", "13,10,2", "12,11,2"));

        for (int p = 0; p < 2; p++)
        {
            Assert.Equal(8, match.Turns(p).Length);
            Assert.All(match.Turns(p), turn => Assert.Equal("0", turn[6]));
        }
    }
}
