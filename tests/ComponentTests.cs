/*
 * Checks the language choice, the tutorial and tilt by driving a Scene with typed lines through
 * the Play helpers, then reading the printed changes or GameLogic's fields. Each test starts a
 * fresh scene. A second start on the same prefs shows what a saved value carries across a restart.
 */
using Example;
using Xunit;

public class ComponentTests
{
    [Fact]
    public void TheSystemLanguagePicksTheLabelsUntilAChoiceIsSaved()
    {
        string prefs = Play.Board("currentRing2=1", "currentRandomNumber=1");
        // The locale's first two letters, "de", make systemLanguage German until a choice is
        // saved.
        Scene scene = Play.StartIn("de_DE.UTF-8", prefs, "wait 5", "key 4");
        Assert.Contains("GONumbersLabel text: \"Zahlen\"", Play.Output);
        Assert.Contains("GOBadMove text: \"\\nOh nein!", Play.Output);

        // Click converts "2" to the method's parameter type, and the labels switch in that same
        // frame.
        Assert.Contains("GONumbersLabel text: \"nombres\"", Play.Run(scene, "click SetLanguageVoid 2"));
        Play.Quit();

        Play.StartIn("de_DE.UTF-8", prefs, "wait 5", "key 4");
        Assert.Contains("GONumbersLabel text: \"nombres\"", Play.Output);
        Assert.Contains("GOBadMove text: \"\\nOh non !", Play.Output);
    }

    [Fact]
    public void TheTutorialRunsItsPagesOrIsSkippedAndGoesOnToPlay()
    {
        Scene scene = Play.Start(Play.Board("currentRing2=5"), "wait 5");
        Play.Run(scene, "click ToggleTutorial");
        Assert.Contains("GOTut1Bcg: shown", Play.Output);
        // A bare click is a tap, which moves the tutorial on to its next page.
        Assert.Contains("GOTut2Bcg: shown", Play.Run(scene, "click"));
        Play.Run(scene, "click", "click", "click", "click");
        Assert.Contains("GOTextTutorial: hidden", Play.Output);
        Assert.False(scene.game.tutorialMode);
        Assert.Equal(5, scene.game.sumRingTwo);

        // A skip from the menu closes the open page and gives the same board back.
        Play.Run(scene, "click ToggleTutorial", "click", "click SkipTutorial");
        Assert.Contains("GOTut2Bcg: hidden", Play.Output);
        Assert.Contains("GOTextTutorial: hidden", Play.Output);
        Assert.Contains("GOMenu: shown", Play.Run(scene, "key escape"));
        Assert.Equal(5, scene.game.sumRingTwo);

        // A skip on a first run starts play.
        scene = Play.Start(Play.Prefs(), "click", "click SkipTutorial");
        Assert.Contains("GOTut2Bcg: hidden", Play.Output);
        Assert.Contains("GOTextTutorial: hidden", Play.Output);
        Assert.Contains("GOsumRingOne/Text text: \"1\"", Play.Run(scene, "wait 5", "key 4"));
        Assert.Equal(0, UnityEngine.PlayerPrefs.GetInt("firstgame"));
    }

    [Fact]
    public void TheTiltMovesTheMapFromItsBaseAndBack()
    {
        Scene scene = Play.Playing();
        // The tilt is held through the two seconds of waiting.
        Assert.Contains("GOMap position: (3.00, 0.00, 0.00)", Play.Run(scene, "tilt 0.3 0", "wait 2"));
        Assert.Contains("GOMap position: (0.00, 0.00, 0.00)", Play.Run(scene, "tilt 0 0", "wait 2"));
    }
}
