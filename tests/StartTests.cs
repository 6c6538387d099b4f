/*
 * Checks that fresh prefs open the tutorial, and that five clicks, a wait and one move give ring
 * one 1 and 32 moves. Restarting with the same prefs string skips the tutorial and restores those
 * values.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void AFirstRunOpensTheTutorialAndTheNextRunResumesTheGame()
    {
        string prefs = Play.Prefs();
        Example.Scene scene = Play.Start(prefs, "wait 5");
        Assert.Contains("GOTut1Bcg: shown", Play.Output);

        Play.Run(scene, "click", "click", "click", "click", "click", "wait 5", "key 4");
        Assert.Contains("GOsumRingOne/Text text: \"1\"", Play.Output);
        Play.Quit();

        Play.Start(prefs, "wait 5");
        Assert.DoesNotContain("GOTut1Bcg: shown", Play.Output);
        Assert.Contains("GOsumRingOne/Text text: \"1\"", Play.Output);
        Assert.Contains("GOMovesCounter text: \"32\"", Play.Output);
    }
}
