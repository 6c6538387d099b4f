/*
 * Drives the ring game through scripted play and checks its drawn output and saved preferences.
 * Each test builds a starting board with Play.Board or Play.Prefs and hands it to Play.Start with
 * wait, key and click commands. It then reads the lines that Play.Run returns or that Play.Output
 * holds, where an object shows as "name text:", "name colour:" or "name: shown/hidden". Fields on
 * scene.game are set between runs to force the next number.
 */
using Example;
using UnityEngine;
using Xunit;

public class PlayTests
{
    [Fact]
    public void AMoveAddsTheNumberToTheRingOnceTheIntroIsOver()
    {
        // After only one wait the intro is still running, so pressing 4 must not redraw ring one.
        Scene scene = Play.Start(Play.Prefs(), "click ToggleTutorial", "wait 1");
        Assert.DoesNotContain("GOsumRingOne/Text", Play.Run(scene, "key 4"));

        // Four more waits make five in total, which ends the intro, so this key press is the first
        // move that counts.
        Play.Run(scene, "wait 4", "key 4");
        Assert.Contains("GOsumRingOne/Text text: \"1\"", Play.Output);
        Assert.Contains("GOMovesCounter text: \"32\"", Play.Output);
        Assert.Contains("GOrandomNumber/Text text: \"2\"", Play.Output);
        Assert.Matches("GOrandomNumberNext/Text text: \"[13]\"", Play.Output);

        // Forcing the number to 5 makes the expected ring-six value exact.
        scene.game.randomNumber = 5;
        Assert.Contains("GOsumRingSix/Text text: \"5\"", Play.Run(scene, "click FeedNumber 6"));

        // Zen mode counts no moves.
        scene = Play.Start(Play.Board("zenmode=1"), "wait 5");
        // With zen mode set, the moves counter is never redrawn.
        Assert.DoesNotContain("GOMovesCounter", Play.Run(scene, "key 4"));
    }

    [Fact]
    public void ARingEqualToTheSumOfTheOtherTwoIsColouredAndStaysColouredAfterARestart()
    {
        string prefs = Play.Board("currentRing2=1", "currentRing3=2", "currentRandomNumber=3");
        // Ring one gets 0 + 3 = 3, which is 1 + 2 from rings two and three. That colours it,
        // resets its shown value to 0 and raises the score to 1.
        Scene scene = Play.Start(prefs, "wait 5", "key 4");
        string won = "GOsumRingOne colour: " + scene.game.WonColor;
        Assert.Contains(won, Play.Output);
        Assert.Contains("GOsumRingOne/Text text: \"0\"", Play.Output);
        Assert.Contains("GOGreat text: \"Great!\"", Play.Output);
        Assert.Contains("GOscore text: \"1\"", Play.Output);
        Assert.Equal(20, PlayerPrefs.GetInt("currentMoves"));
        Play.Quit();

        // The same prefs string is restarted, so the colour and score must come back from saved
        // state.
        Play.Start(prefs, "wait 5");
        Assert.Contains(won, Play.Output);
        Assert.Contains("GOscore text: \"1\"", Play.Output);

        // Challenge mode keeps the sum on a coloured ring.
        Play.Start(Play.Board("altGameModeSet=1", "currentRing2=1", "currentRing3=2", "currentRandomNumber=3"), "wait 5", "key 4");
        Assert.Contains("GOsumRingOne/Text text: \"3\"", Play.Output);
        Assert.Contains("GOscore text: \"1\"", Play.Output);
    }

    [Fact]
    public void ThreeRingsColouredAtOnceEarnTheTripleBonus()
    {
        // The board is set so that one feed of 2 into ring three completes three colourings at
        // once. Score 3 and "Nice!" mark the triple bonus.
        Play.Start(Play.Board("currentRing1=3", "currentRing2=1", "currentRing4=3", "currentRing5=5", "currentRandomNumber=2"), "wait 5", "click FeedNumber 3");
        Assert.Contains("GOGreat text: \"Nice!\"", Play.Output);
        Assert.Contains("GOscore text: \"3\"", Play.Output);
        Assert.Contains("GOMovesCounter text: \"23\"", Play.Output);
        Assert.Contains("GOsumRingThree/Text text: \"2\"", Play.Output);
    }

    [Fact]
    public void ASumPastThirtyThreeGoesBackToZero()
    {
        // 32 + 3 = 35 passes 33, so the overflow sign shows and the ring drops to 0.
        Play.Start(Play.Board("currentRing1=32", "currentRing2=1", "currentRing3=5", "currentRandomNumber=3"), "wait 5", "key 4");
        Assert.Contains("GONumberOverflow: shown", Play.Output);
        Assert.Contains("GOsumRingOne/Text text: \"0\"", Play.Output);
    }

    [Fact]
    public void EqualNumbersOnJoinedRingsTakeTheMoveBackForANewbieAndEndTheGameOtherwise()
    {
        // Feeding 4 into ring one gives it the same value as ring two, which is 4. Because newbie
        // is not set to 0 here, the move is undone and the same number stays queued.
        Scene scene = Play.Start(Play.Board("currentRing2=4", "currentRandomNumber=4"), "wait 5");
        Play.Run(scene, "key 4");
        Assert.Contains("GOBadMove: shown", Play.Output);
        Assert.DoesNotContain("GOsumRingOne/Text", Play.Output);
        Assert.DoesNotContain("GOMovesCounter", Play.Output);
        Assert.Equal(4, scene.game.randomNumber);

        // With newbie=0 the equal pair is kept on screen and ends the game, and the saved ring two
        // is cleared. Later feeds draw nothing.
        scene = Play.Start(Play.Board("newbie=0", "currentRing2=4", "currentRandomNumber=4"), "wait 5", "key 4");
        Assert.Contains("GOsumRingOne/Text text: \"4\"", Play.Output);
        Assert.Contains("GOGameOver: shown", Play.Output);
        Assert.Equal("4", scene.game.BadNumber);
        Assert.Equal(0, PlayerPrefs.GetInt("currentRing2"));
        Assert.DoesNotContain("GOsumRingFive/Text", Play.Run(scene, "click FeedNumber 5"));
    }

    [Fact]
    public void RunningOutOfMovesEndsTheGame()
    {
        Play.Start(Play.Board("currentMoves=1"), "wait 5", "key 4");
        Assert.Contains("GOOutOfMoves: shown", Play.Output);
        Assert.Contains("GOGameOver text: \"∙ tap to continue ∙\"", Play.Output);
    }

    [Fact]
    public void AGameOverScoreEntersTheBestThree()
    {
        // The first key press colours ring one, leaving it at 0. Then 0 + 1 equals ring two, which
        // is 1, so the game ends with score 1.
        Scene scene = Play.Start(Play.Board("newbie=0", "currentRing2=1", "currentRing3=2", "currentRandomNumber=3"), "wait 5", "key 4");
        scene.game.randomNumber = 1;
        Play.Run(scene, "key 4");
        Assert.Contains("GOGOscore text: \"1\"", Play.Output);
        Assert.Contains("GONewRecord: shown", Play.Output);

        Play.Run(scene, "click RePlay", "wait 5");
        Assert.Contains("GOGameOver: hidden", Play.Output);
        // Each pass re-creates the 1, 2, 3 pattern, so two colourings give score 2. A final 1 ends
        // the game, ranking 2 above the earlier 1.
        for (int colouring = 0; colouring < 2; colouring++)
        {
            scene.game.sumRingTwo = 1;
            scene.game.sumRingThree = 2;
            scene.game.randomNumber = 3;
            Play.Run(scene, "key 4");
        }
        scene.game.randomNumber = 1;
        Play.Run(scene, "key 4");
        Assert.Contains("GOBestScore text: \"2\"", Play.Output);
        Assert.Contains("GOBestScoreSecond text: \"1\"", Play.Output);
        Assert.Contains("GOMenuBestscore text: \"2\"", Play.Output);
    }

    [Fact]
    public void ColouringTheLastRingTravelsToTheNextLevel()
    {
        // Every other ring is already won, so colouring ring six with 1 + 2 finishes the level and
        // moves the camera.
        Scene scene = Play.Start(Play.Board("wonRing1=1", "wonRing2=1", "wonRing3=1", "wonRing4=1", "wonRing5=1",
            "currentRing2=1", "currentRing4=2", "currentRandomNumber=3", "currentMoves=10"), "wait 5", "key 6");
        Assert.Contains("GOGreat text: \"Congratulations!\"", Play.Output);
        Assert.Contains("Main Camera position: (24.00, 0.00, 0.00)", Play.Output);
        Assert.Equal(1, PlayerPrefs.GetInt("newbielevels"));

        Play.Run(scene, "wait 5", "wait 5");
        Assert.Contains("GOTipWelcomeText text: \"2  ∙  3  ∙  4\"", Play.Output);
        Assert.Contains("GOrandomNumber/Text text: \"2\"", Play.Output);
        Assert.Contains("GOMovesCounter text: \"43\"", Play.Output);
        Assert.Contains("GOscore text: \"0\"", Play.Output);

        // Past the last level the game loops.
        Play.Start(Play.Board("newbielevels=82", "wonRing1=1", "wonRing2=1", "wonRing3=1", "wonRing4=1", "wonRing5=1",
            "currentRing2=1", "currentRing4=2", "currentRandomNumber=3"), "wait 5", "key 6");
        Assert.Equal(1, PlayerPrefs.GetInt("Loopmode"));
        Assert.Equal(82, PlayerPrefs.GetInt("newbielevels"));
    }
}
