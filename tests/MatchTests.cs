using System.Diagnostics;
using System.IO;
using Xunit;

// Join a match, play it to the end and stop with the game.
public class MatchTests
{
    [Fact]
    public void BothProgramsJoinPlayAWholeMatchAndExitWithTheGame()
    {
        Match match = new Match(Match.Field(12, "0,0", "22,16", "3,1,3", "19,15,3"));

        Assert.Contains("name " + match.Port[0] + " サンプルチーム", match.Log);
        Assert.Contains("name " + match.Port[1] + " サンプルチーム", match.Log);
        // Matching after a newline requires the result, win or draw, to start a log line of its
        // own.
        Assert.Contains("\nresult: ", match.Log);
        for (int p = 0; p < 2; p++)
        {
            Assert.Contains("接続完了しました！！", match.Output[p]);
            Assert.Equal(0, match.Exit[p]);
        }
    }

    [Fact]
    public void ANonNumericPortEndsTheProgramBeforeItConnects()
    {
        // No server runs here; the port prompt gets abc, and the host prompt gets a valid address.
        Process program = Match.Program(Directory.CreateTempSubdirectory().FullName, "abc\n127.0.0.1\n");
        string output = program.StandardOutput.ReadToEnd();

        Assert.NotEqual(0, Match.Finish(program));
        Assert.DoesNotContain("接続完了", output);
    }
}
