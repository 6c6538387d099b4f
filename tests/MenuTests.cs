/*
 * Drives the menu, its popups, photo mode, screenshots, fog scrolling and the power settings
 * through a Scene. Each test asserts on the changed lines that Run returns, or on state read
 * straight from the game, the camera and the engine settings. Touch lines give a phase and a
 * screen position, with optional delta, pressure and tap count as Scene.Touch parses them. Several
 * DoesNotContain checks pass only because a value that did not change is left out of the printed
 * changes.
 */
using System.IO;
using Example;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Only the start of the swipe; each use pairs it with "touch ended 300 600", at y 600, in a
    /// later frame.
    /// </summary>
    const string SwipeUp = "touch began 300 300";

    [Fact]
    public void EscapeAndASwipeUpOpenAndCloseTheMenuAndItsPopups()
    {
        Scene scene = Play.Playing();
        Assert.Contains("GOButtonCloseMenu: shown", Play.Run(scene, "key escape"));
        Assert.Contains("GOMenu: hidden", Play.Run(scene, "key escape"));
        Play.Run(scene, "key escape", "wait 1");
        // With a second of frames between start and end the menu stays open; without the wait, on
        // the next line, it closes.
        Assert.DoesNotContain("GOMenu: hidden", Play.Run(scene, SwipeUp, "wait 1", "touch ended 300 600"));
        Assert.Contains("GOMenu: hidden", Play.Run(scene, SwipeUp, "touch ended 300 600"));

        foreach (string popup in new[] { "Credits", "Language", "Reset" })
        {
            Assert.Contains("Popup: shown", Play.Run(scene, "click ToggleShow" + popup));
            Assert.Contains("Popup: hidden", Play.Run(scene, "key escape"));
        }
        foreach (string popup in new[] { "Credits", "Reset" })
        {
            Play.Run(scene, "click ToggleShow" + popup);
            Assert.Contains("Popup: hidden", Play.Run(scene, SwipeUp, "touch ended 300 600"));
            Assert.Contains("Popup: shown", Play.Run(scene, "click ToggleShow" + popup));
            Play.Run(scene, "key escape");
        }

        Assert.Contains("GOQInstr: shown", Play.Run(scene, "key h"));
        Assert.Contains("GOQInstr: hidden", Play.Run(scene, "key escape"));

        // On a resumed game, escape closes a shown hard-mode popup and leaves the menu as it is.
        scene = Play.Start(Play.Board(), "wait 5");
        // The popup is shown directly through its public field, without going through any button.
        scene.game.GOHardmodePopup.SetActive(true);
        Assert.DoesNotContain("GOMenu: shown", Play.Run(scene, "key escape"));
        Assert.False(scene.game.GOHardmodePopup.activeSelf);
        Assert.Contains("GOMenu: shown", Play.Run(scene, "key escape"));
    }

    [Fact]
    public void PhotoModeTakesThePanoramaViewAndGivesTheGameBack()
    {
        Scene scene = Play.Playing();
        Play.Run(scene, "key p");
        Assert.Contains("GOCanvas: hidden", Play.Output);
        Assert.Contains("GOPanoramaTutorial: shown", Play.Output);
        Assert.Contains("camera field of view: 34.1", Play.Output);
        // eulerAngles wraps into [0, 360), so a small negative x angle prints just under 360.
        Assert.Contains("camera rotation: (358.89, 0.00, 0.00)", Play.Output);

        Play.Run(scene, "key escape");
        Assert.Contains("GOCanvas: shown", Play.Output);
        Assert.Contains("camera field of view: 60", Play.Output);
        Assert.Contains("camera rotation: (0.00, 0.00, 0.00)", Play.Output);

        Assert.DoesNotContain("GOPanoramaTutorial: shown", Play.Run(scene, "key p"));
    }

    [Fact]
    public void PhotoModeGesturesZoomLookAroundAndShiftTheSky()
    {
        Scene scene = Play.Playing();
        Play.Run(scene, "key p", "wait 0.2");
        // Delta 0 0, pressure 1 and tapCount 2.
        Assert.Contains("camera field of view: 30", Play.Run(scene, "touch began 300 300 0 0 1 2", "wait 1"));
        Assert.Contains("camera rotation: (359.19, 359.40, 0.00)", Play.Run(scene, "touch moved 300 300 20 10"));

        // Two fingers, each moving 10 pixels per axis toward the other.
        const string pinchIn = "touch moved 100 100 10 10 | moved 300 300 -10 -10";
        Assert.Contains("camera field of view: 30.9", Play.Run(scene, pinchIn));
        Assert.Contains("camera field of view: 34.1", Play.Run(scene, pinchIn, pinchIn, pinchIn, pinchIn, pinchIn));
        Play.Run(scene, "touch ended 100 100 | ended 300 300");

        Assert.Contains("GOBcgGradientSky colour", Play.Run(scene, "touch moved 300 300 0 -8 | moved 400 400 0 -8 | moved 500 500 0 -8"));
        Assert.Contains("camera field of view: 19.1", Play.Run(scene, "touch moved 500 900 5 5 4"));
        Assert.Contains("camera field of view: 34.1", Play.Run(scene, "wait 1", "touch began 300 300 0 0 1 2", "wait 1"));
    }

    [Fact]
    public void AScreenshotSequenceWritesThreeFiles()
    {
        // The captures are counted in the current directory, so it is set to a fresh temporary
        // folder first.
        string folder = Directory.CreateTempSubdirectory().FullName;
        Directory.SetCurrentDirectory(folder);
        Play.Run(Play.Playing(), "key p", "click ScreenshotSequence", "wait 1");
        Assert.Equal(3, Directory.GetFiles(folder, "iPhonePlus0*.png").Length);
    }

    [Fact]
    public void TheScrollWheelMovesTheFogStartWithinItsBounds()
    {
        Scene scene = Play.Playing();
        // Each scroll lasts one frame, and fog start prints with "0.##".
        Assert.Contains("fog start: -47", Play.Run(scene, "scroll -0.1"));
        Assert.Contains("fog start: -44", Play.Run(scene, "scroll 0.1"));
        // A further step up leaves the fog start as it was, so no line is printed.
        Assert.DoesNotContain("fog start", Play.Run(scene, "scroll 0.1"));
        Assert.Contains("fog start: -444", Play.Run(scene, "scroll -20"));
    }

    [Fact]
    public void BatterySaveAndPerformanceModeHoldAfterARestart()
    {
        string prefs = Play.Board();
        Scene scene = Play.Start(prefs, "click ToggleBatterySave", "click TogglePerformanceMode");
        Assert.Equal(30, Application.targetFrameRate);
        Assert.False(Camera.main.GetComponent<UnityStandardAssets.ImageEffects.BloomOptimized>().enabled);
        Play.Quit();

        scene = Play.Start(prefs);
        // Color.black prints as the same RGBA text that Changes writes for an Image colour.
        Assert.Contains("GoBatteryIcon colour: " + Color.black, Play.Output);
        Assert.Contains("GoPerformanceIcon colour: " + Color.black, Play.Output);
        Assert.Equal(30, Application.targetFrameRate);
        Assert.False(Camera.main.GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>().enabled);
        Assert.False(scene.game.GOMap.GetComponent<TiltController>().enabled);
        Play.Run(scene, "wait 5", "key p", "wait 0.2", "touch began 300 300", "touch ended 300 300");
        Assert.False(scene.game.GOMap.GetComponent<TiltController>().enabled);

        Play.Run(scene, "click ToggleBatterySave");
        Assert.Equal(60, Application.targetFrameRate);
    }
}
