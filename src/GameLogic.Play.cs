/*
 * Runs the per-frame input and the round flow of a puzzle in which numbers are added onto six
 * rings that are joined in four triangles, along with a panorama photo mode, popups and menus.
 * Update reads the scroll wheel, Escape, touches and keys. Ring presses from the keys or from
 * FeedNumber start FeedNumberIE, which adds the current number to one ring's sum and checks that
 * ring's triangles. It then either draws the next number through RandomNumberGenerator, ends the
 * game through GameOver, or moves the map and restarts the level through NewGame. Ring sums and
 * won flags are reached by ring number through RingSum and RingWon, and most popups keep their
 * state in 0/1 int fields that the Toggle methods flip and the Escape and swipe handlers read.
 * NewGame must run with isNewGame set before play starts, because it disables the rings and only
 * BlinkGreat enables them again after the intro.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using UnityStandardAssets.ImageEffects;
using UnityEngine.Analytics;
using System.Collections.Generic;

public partial class GameLogic : MonoBehaviour
{

    /// <summary>
    /// Input is read in a fixed order each frame. Several blocks read the same Escape release, so a
    /// flag changed by an earlier block is already seen by the later blocks in that frame.
    /// </summary>
    void Update()
    {

        if (Input.GetAxis("Mouse ScrollWheel") > 0f) // forward
        {
            // Subtracting the negated axis adds it, so an axis value of 0.1 moves the fog start
            // from -100 to -97.
            RenderSettings.fogStartDistance -= -Input.GetAxis("Mouse ScrollWheel") * 30;
            // Clamping after each step keeps the fog start between -444 and -44 however far the
            // wheel turns.
            RenderSettings.fogStartDistance = Mathf.Clamp(RenderSettings.fogStartDistance, -444f, -44f);
            Debug.Log("kółko do góry " + Input.GetAxis("Mouse ScrollWheel"));
        }

        if (Input.GetAxis("Mouse ScrollWheel") < 0f) // backward
        {
            // The axis is negative here, so adding it pulls the fog start toward -444: an axis
            // value of -0.1 moves -100 to -103.
            RenderSettings.fogStartDistance += Input.GetAxis("Mouse ScrollWheel") * 30;
            RenderSettings.fogStartDistance = Mathf.Clamp(RenderSettings.fogStartDistance, -444f, -44f);
            Debug.Log("kółko w dół " + Input.GetAxis("Mouse ScrollWheel"));
        }



        // The menu opens or closes on Escape only when no popup, tutorial, photo mode or quick
        // instruction is showing. This block runs before the blocks that close those, so an Escape
        // that closes a popup does not also toggle the menu in the same frame.
        if (Input.GetKeyUp(KeyCode.Escape) && (!isTraveling) && (!tutorialMode) && (languageRotated == 0) && (resetPopupRotated == 0) && (creditsRotated == 0) && (!GOHardmodePopup.activeSelf) && (!distractionFree) && (!quickInstruction))
        {
            ToggleShowMenu();
        }

        if (Input.GetKeyUp(KeyCode.Escape) && (!isTraveling) && (creditsRotated == 1))
        {
            ToggleShowCredits();
        }

        if (Input.GetKeyUp(KeyCode.Escape) && (!isTraveling) && (languageRotated == 1))
        {
            ToggleShowLanguage();
        }

        if (Input.GetKeyUp(KeyCode.Escape) && (!isTraveling) && (resetPopupRotated == 1))
        {
            ToggleShowReset();
        }

        // StartCoroutine with a string finds the coroutine by its method name, so
        // DeactivateHardmodePopup must keep exactly that name.
        if (Input.GetKeyUp(KeyCode.Escape) && (!isTraveling) && (hardModeTutorialshowed == 1))
        {
            StartCoroutine("DeactivateHardmodePopup");
        }

        if (Input.GetKeyUp(KeyCode.Escape) && (!isTraveling) && (quickInstruction))
        {
            ToggleShowQuickInstructions();
        }

        // Leaving photo mode with Escape restores the field of view and rotation that were saved
        // when photo mode was entered.
        if (Input.GetKeyUp(KeyCode.Escape) && (!isTraveling) && (distractionFree))
        {
            ToggleDistractionFree();

        }
        //ZOOM distraction free

        //ON MOBILE ZOOM INN
        if ((Input.touchCount == 2) && (distractionFree))
        {
            // Single-finger look-around is blocked while two fingers pinch, so the drag code does
            // not rotate the camera at the same time. The flag comes back when either finger
            // lifts.
            touchSingleEnabled = false;
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            // Each finger's position one frame earlier is its current position minus the movement
            // since then.
            Vector2 lastTouchZeroPos = touchZero.position - touchZero.deltaPosition;
            Vector2 lastTouchOnePos = touchOne.position - touchOne.deltaPosition;

            float lastPinchDistance = (lastTouchZeroPos - lastTouchOnePos).magnitude;
            float currPinchDistance = (touchZero.position - touchOne.position).magnitude;

            // The delta is positive when the fingers close, which widens the field of view (zooms
            // out), and negative when they spread.
            float pinchDelta = lastPinchDistance - currPinchDistance;

            // Steps up to 1.5 degrees pass through unchanged, and any larger step in either
            // direction is replaced by 0.9. One frame therefore moves the view by at most 1.5
            // degrees.
            if (pinchDelta > 0 && pinchDelta > 1.5f)
            {
                pinchDelta = 0.9f;
            }

            if (pinchDelta < 0 && pinchDelta < -1.5f)
            {
                pinchDelta = -0.9f;
            }

            Camera.main.fieldOfView += pinchDelta;

            // The field of view stays within 30 to 34.1. 34.1 is the unzoomed photo-mode view that
            // ToggleDistractionFree sets.
            if (Camera.main.fieldOfView > 34.1f)
            {
                Camera.main.fieldOfView = 34.1f;
            }

            if (Camera.main.fieldOfView < 30)
            {
                Camera.main.fieldOfView = 30;
            }

            // camTFZoomOffsetY takes the camera's current yaw as Unity reports it, in the range 0
            // to 360 degrees.
            camTFZoomOffsetY = Camera.main.transform.rotation.eulerAngles.y;

            // The allowed pitch and yaw shrink as the view widens, with a half-width of 0.4 per
            // degree of zoom below 34.1. At 34.1, pitch is pinned to -1.11 and yaw to 0. At 30,
            // pitch may range from -2.75 to 0.53 and yaw from -1.64 to 1.64.
            rotationX = Mathf.Clamp(rotationX, -1.11f - (0.4f * (34.1f - Camera.main.fieldOfView)), -1.11f + (0.4f * (34.1f - Camera.main.fieldOfView)));
            rotationY = Mathf.Clamp(rotationY, -(0.4f * (34.1f - Camera.main.fieldOfView)), (0.4f * (34.1f - Camera.main.fieldOfView)));

            // Applying the clamped angles again pulls the view back inside the new limits as soon
            // as a pinch widens it.
            Camera.main.transform.rotation = Quaternion.Euler(new Vector3(rotationX, rotationY, 0));

            if (touchZero.phase == TouchPhase.Ended || touchOne.phase == TouchPhase.Ended)
            {
                touchSingleEnabled = true;
            }

        }



        // Three or more fingers recolour the sky by hue, but only at the unzoomed view. The exact
        // comparison with 34.1f works because the clamp and ToggleDistractionFree assign exactly
        // that value.
        if ((Input.touchCount > 2) && (distractionFree) && (!zoomExitMode))
        {
            // A downward drag of more than 2 pixels raises the hue. Movements of 2 pixels or less
            // change nothing.
            if ((Input.GetTouch(0).deltaPosition.y < -2) && (Camera.main.fieldOfView == 34.1f))
            {
                // This branch takes the hue again from presentBcgColor on every frame, so the sky
                // shows only that frame's shift from the base colour. Update only reads
                // presentBcgColor; NewGame is what sets it.
                Color.RGBToHSV(presentBcgColor, out tempHue, out tempSat, out tempBri);

                if (tempHue <= 0.96f)
                {
                    // A drag with a y delta of -8 shifts the hue by +0.02. Any hue above 0.96
                    // wraps to 0.
                    tempHue -= Input.GetTouch(0).deltaPosition.y / 400;
                }

                if (tempHue > 0.96f)
                {
                    tempHue = 0;
                }


                GOBcgGradientSky.GetComponent<Image>().color = Color.HSVToRGB(tempHue, tempSat, tempBri);
            }

            else if ((Input.GetTouch(0).deltaPosition.y > 2) && (Camera.main.fieldOfView == 34.1f))
            {
                // This branch reuses the hue left from earlier; only the saturation and
                // brightness are re-read from presentBcgColor. A hue at or below 0.05 wraps to 1.
                Color.RGBToHSV(presentBcgColor, out _, out tempSat, out tempBri);

                // For example, a hue of 0.30 and an upward delta of 8 give 0.30 - 8/400 = 0.28.
                if (tempHue > 0.05f)
                {
                    tempHue -= Input.GetTouch(0).deltaPosition.y / 400;
                }

                if (tempHue <= 0.05f)
                {
                    tempHue = 1;
                }



                GOBcgGradientSky.GetComponent<Image>().color = Color.HSVToRGB(tempHue, tempSat, tempBri);
            }
        }


        //ZOOM DISTRACTION FREE MODE
        if ((Input.touchCount == 1) && (distractionFree) && (!zoomExitMode))
        {
            // A double tap switches between the zoomed and the unzoomed view. tapCount reaches 2
            // on the second tap of a quick pair.
            if (Input.GetTouch(0).tapCount == 2)
            {

                if (Camera.main.fieldOfView < 34.1f)
                {
                    // The camera eases back over half a second to the straight-ahead angle (-1.11,
                    // 0), which is the same angle the look-around clamps force at the 34.1 view.
                    iTween.RotateTo(Camera.main.gameObject, iTween.Hash("rotation", new Vector3(-1.11f, 0f, 0f), "time", 0.5f, "easeType", "easeOutCubic"));
                    StartCoroutine("UpdateFovZoomOut");
                }

                else
                {
                    StartCoroutine("UpdateFovZoomIn");
                }
            }
        }

        // Single-finger look-around runs only while touchSingleEnabled is set. A pinch and
        // ToggleDistractionFree both clear it.
        if ((Input.touchCount == 1) && (distractionFree) && (!zoomExitMode) && (touchSingleEnabled))
        {

            //ON MOBILE LOOK AROUND


            // The gyro is off while a finger drags and comes back on when the touch ends, unless
            // performance mode keeps it off, so the two don't fight over the camera.
            gyro.enabled = false;

            //ZOOM UI ICON/ZOOM MODE INDICATOR HIDE symbol
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                // The screenshot icon fades to 10% opacity in 0.15 s while the finger is down, and
                // back to full opacity in 0.25 s when the finger lifts.
                GOButtonTakeScreenshot.transform.Find("ScreenshotIcon").GetComponent<Image>().CrossFadeAlpha(0.1f, 0.15f, false);

            }


            //ZOOM UI ICON/ZOOM MODE INDICATOR SHOW symbol
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                // The gyro resumes only when PerformanceMode is 0.
                gyro.enabled = PerformanceMode == 0;
                GOButtonTakeScreenshot.transform.Find("ScreenshotIcon").GetComponent<Image>().CrossFadeAlpha(1f, 0.25f, false);

                // After a force touch, the drag angles take on the view that the pressure left, so
                // the next drag starts from there. The pitch offset goes to rotationX and the yaw
                // offset to rotationY, in the same way the force branch applies them. This check
                // still sees justForceTouched as true, because SetjustForceTouchedFalse waits 0.1
                // s before clearing it.
                if (justForceTouched)
                {
                    rotationX = cameraOffsetY;
                    rotationY = cameraOffsetX;
                }

            }

            //ZOOM/PRESSURE

            if ((Input.GetTouch(0).pressure > 2.1f) && (Input.touchCount == 1))
            {
                // Pressure above 2.1 marks a force touch that lasts for the rest of the touch. It
                // blocks the drag rotation below even if the pressure later drops.
                justForceTouched = true;
            }

            if (Input.touchCount == 1)
            {

                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    // A pressure of exactly 2.1 matches neither branch and moves nothing.
                    if ((Input.GetTouch(0).pressure < 2.1f) && (!justForceTouched))
                    {
                        // Each pixel of drag turns the view by 0.03 degrees before the
                        // zoom-dependent clamp. Dragging 100 pixels up pitches by +3, and dragging
                        // 100 pixels right yaws by -3. At the 34.1 view the clamp leaves no room,
                        // so dragging moves the view only once it is zoomed in.
                        rotationX += 0.03f * Input.GetTouch(0).deltaPosition.y;
                        rotationX = Mathf.Clamp(rotationX, -1.11f - (0.4f * (34.1f - Camera.main.fieldOfView)), -1.11f + (0.4f * (34.1f - Camera.main.fieldOfView)));

                        rotationY += (-0.03f) * Input.GetTouch(0).deltaPosition.x;
                        rotationY = Mathf.Clamp(rotationY, -(0.4f * (34.1f - Camera.main.fieldOfView)), (0.4f * (34.1f - Camera.main.fieldOfView)));

                        Camera.main.transform.eulerAngles = new Vector3(rotationX, rotationY, 0);

                        
                    }

                    else if (Input.GetTouch(0).pressure > 2.1f)
                    {

                      
                            // Let r be the touch pressure divided by the maximum possible
                            // pressure. The screen offset factor is 25r + 2 and the field of view
                            // below is 34.1 - 25r, so half pressure gives a factor of 14.5 and a
                            // 21.6 degree view.
                            zoomScreenOffsetX = (25) * (Input.GetTouch(0).pressure / Input.GetTouch(0).maximumPossiblePressure) + 2;
                            zoomScreenOffsetY = (25) * (Input.GetTouch(0).pressure / Input.GetTouch(0).maximumPossiblePressure) + 2;


                        // The touch point is read in viewport units, from 0 to 1, left to right
                        // and bottom to top.
                        screenXpos = Camera.main.ScreenToViewportPoint(Input.mousePosition).x;
                        screenYpos = Camera.main.ScreenToViewportPoint(Input.mousePosition).y;

                        Camera.main.fieldOfView = 34.1f - ((25) * (Input.GetTouch(0).pressure / Input.GetTouch(0).maximumPossiblePressure));




                        // Both x branches reduce to 0.5 + (x - 0.5) * factor. With x = 0.7 and a
                        // factor of 14.5, the yaw is 3.4 degrees, which turns the view toward the
                        // right side.
                        if (screenXpos <= 0.5f)
                        {
                            cameraOffsetX = 0.5f - ((screenXpos - 0.5f) * (-(zoomScreenOffsetX)));
                        }

                        if (screenXpos > 0.5f)
                        {
                            cameraOffsetX = 0.5f + ((screenXpos - 0.5f) * (zoomScreenOffsetX));
                        }

                        // Below the middle, the pitch is 0.5 - (y - 0.5) * factor - 1.11. Above
                        // the middle, it is 1.0 - (y - 0.5) * factor - 1.11. With y = 0.3 and a
                        // factor of 14.5 this gives 2.29, a positive pitch that tilts the view
                        // down toward the lower touch.
                        if (screenYpos <= 0.5f)
                        {
                            cameraOffsetY = 0.5f + ((screenYpos - 0.5f) * (-zoomScreenOffsetY)) - 1.11f;
                        }

                        if (screenYpos > 0.5f)
                        {
                            cameraOffsetY = (1.0f - (screenYpos - 0.5f) * zoomScreenOffsetY) - 1.11f;
                        }

                        // The force branch sets the camera directly and leaves rotationX and
                        // rotationY unchanged until the touch ends.
                        Camera.main.transform.eulerAngles = new Vector3(cameraOffsetY, cameraOffsetX, 0);

                    }
                }

            }

            if (justForceTouched)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    // This coroutine is also started by its name string, so renaming
                    // SetjustForceTouchedFalse would stop this call from finding it.
                    StartCoroutine("SetjustForceTouchedFalse");
                }
            }
        }


        // UIRings swipe menu
        if ((Input.touchCount > 0) && (!distractionFree) && (!isTraveling) && (!tutorialMode))
        {

            // All touches share one start time and one start position, so each Began overwrites
            // them and a gesture is measured from the most recent finger down.
            foreach (Touch touch in Input.touches)
            {
                switch (touch.phase)
                {
                    case TouchPhase.Began:
                        isSwipe = true;
                        fingerStartTime = Time.time;
                        fingerStartPos = touch.position;
                        break;

                    case TouchPhase.Canceled:
                        isSwipe = false;
                        break;

                    case TouchPhase.Ended:
                        float gestureTime = Time.time - fingerStartTime;

                        float gestureDist = (touch.position - fingerStartPos).magnitude;

                        // A swipe must be quicker than maxSwipeTime and longer than minSwipeDist,
                        // and a Canceled phase rules it out.
                        if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist)
                        {
                            Vector2 direction = touch.position - fingerStartPos;
                            Vector2 swipeType = Vector2.zero;

                            // The larger axis decides the direction, so a move of (30, 120) pixels
                            // counts as an upward swipe.
                            if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
                            {
                                swipeType = Vector2.right * Mathf.Sign(direction.x);
                            }
                            else
                            {
                                swipeType = Vector2.up * Mathf.Sign(direction.y);
                            }

                            if ((swipeType.x != 0.0f) && (swipeType.x > 0.0f))
                            {

                            }
                            // swipe up
                            if ((swipeType.y != 0.0f) && (swipeType.y > 0.0f))
                            {

                                // A swipe up closes the menu only when no popup is open. Otherwise
                                // it closes the open popups, and the flags are reset here because
                                // the Deactivate coroutines only hide the objects.
                                if ((menuRotated == 1) && (resetPopupRotated == 0) && (creditsRotated == 0) && (languageRotated == 0))
                                {

                                    ToggleShowMenu();
                                }

                                if (creditsRotated == 1)
                                {
                                    StartCoroutine("DeactivateCredits");
                                    creditsRotated = 0;
                                }

                                if (resetPopupRotated == 1)
                                {
                                    StartCoroutine("DeactivateReset");
                                    resetPopupRotated = 0;
                                }

                                if (hardModeTutorialshowed == 1)
                                {
                                    StartCoroutine("DeactivateHardmodePopup");
                                    hardModeTutorialshowed = 0;
                                }
                            }
                            else
                            {

                            }
                        }

                        break;
                }
            }
        }

        //NUMERIC KEYPAD ACTION 
        if ((Input.GetKeyUp("4")) && (moves > 0) && (FirstGame == 0) && (GOsumRingOne.GetComponent<Button>().interactable == true))
        {
            // Keys map to rings out of numeric order: keys 4, 5, 2, 3, 1 and 6 go to rings 1 to 6.
            // Each key also needs that ring's button to be interactable, so keys are blocked
            // whenever MakeBtnsNonInteractable has run.
            StartCoroutine(FeedNumberIE(1));

            // latestRingTouched is set after StartCoroutine returns, which in Unity is after
            // FeedNumberIE has run up to its first yield, so after the move has been scored.
            latestRingTouched = 1;
        }

        if ((Input.GetKeyUp("5")) && (moves > 0) && (FirstGame == 0) && (GOsumRingTwo.GetComponent<Button>().interactable == true))
        {
            StartCoroutine(FeedNumberIE(2));

            latestRingTouched = 2;
        }

        if ((Input.GetKeyUp("2")) && (moves > 0) && (FirstGame == 0) && (GOsumRingThree.GetComponent<Button>().interactable == true))
        {
            StartCoroutine(FeedNumberIE(3));

            latestRingTouched = 3;
        }

        if ((Input.GetKeyUp("3")) && (moves > 0) && (FirstGame == 0) && (GOsumRingFour.GetComponent<Button>().interactable == true))
        {
            StartCoroutine(FeedNumberIE(4));

            latestRingTouched = 4;
        }

        if ((Input.GetKeyUp("1")) && (moves > 0) && (FirstGame == 0) && (GOsumRingFive.GetComponent<Button>().interactable == true))
        {
            StartCoroutine(FeedNumberIE(5));

            latestRingTouched = 5;
        }

        if ((Input.GetKeyUp("6")) && (moves > 0) && (FirstGame == 0) && (GOsumRingSix.GetComponent<Button>().interactable == true))
        {
            StartCoroutine(FeedNumberIE(6));

            latestRingTouched = 6;
        }

        // The p and h keys work in every state, including during travel and the tutorial.
        if (Input.GetKeyUp("p"))
        {
            ToggleDistractionFree();
        }

        if (Input.GetKeyUp("h"))
        {
            ToggleShowQuickInstructions();
        }
    }


    public IEnumerator SetjustForceTouchedFalse()
    {
        // The 0.1 s wait lets the Ended handling in Update read the force-touch flag before it
        // clears.
        yield return new WaitForSeconds(0.1f);
        justForceTouched = false;

    }


    /// <summary>
    /// Takes three captures 0.1 s apart. Time.time advances between them, so each file name differs
    /// even without its -1, -2 or -3 suffix.
    /// </summary>
    public IEnumerator ScreenshotSequence()
    {
        ScreenCapture.CaptureScreenshot(("iPhonePlus" + level + Time.time) + "-1" + ".png");

        yield return new WaitForSeconds(0.1f);

        ScreenCapture.CaptureScreenshot(("iPhonePlus" + level + Time.time) + "-2" + ".png");

        yield return new WaitForSeconds(0.1f);

        ScreenCapture.CaptureScreenshot(("iPhonePlus" + level + Time.time) + "-3" + ".png");
    }


    public void ToggleShowMenu()
    {
        // menuRotated is 1 while the menu is open. The open and close buttons are set opposite to
        // each other, so only one of them is visible.
        bool open = menuRotated == 0;
        GOMenu.SetActive(open);
        GOMenuBcg.SetActive(open);
        GOButtonOpenMenu.SetActive(!open);
        GOButtonCloseMenu.SetActive(open);
        menuRotated = open ? 1 : 0;
    }

    public void ToggleShowCredits()
    {
        // 1 - x flips the flag between 0 and 1, the values the Escape and swipe handlers compare
        // against.
        creditsRotated = 1 - creditsRotated;
        GOCreditsPopup.SetActive(creditsRotated == 1);
    }

    public void ToggleShowLanguage()
    {
        languageRotated = 1 - languageRotated;
        GOLanguagePopup.SetActive(languageRotated == 1);
    }

    public void ToggleShowReset()
    {
        resetPopupRotated = 1 - resetPopupRotated;
        GOResetConfirmationPopup.SetActive(resetPopupRotated == 1);
    }

    public IEnumerator DeactivateCredits()
    {
        // Hides the popup at once and ends. creditsRotated is left unchanged, so callers set the
        // flag themselves.
        GOCreditsPopup.SetActive(false);
        yield break;
    }

    public IEnumerator DeactivateReset()
    {
        GOResetConfirmationPopup.SetActive(false);
        yield break;
    }

    public IEnumerator DeactivateHardmodePopup()
    {
        GOHardmodePopup.SetActive(false);
        yield break;
    }

    public void ToggleShowQuickInstructions()
    {
        quickInstruction = !quickInstruction;
        GOQInstr.SetActive(quickInstruction);
    }

    // Photo mode: the canvas gives way to the panorama view that the gestures in Update expect.
    public void ToggleDistractionFree()
    {
        // Entering and leaving both clear touchSingleEnabled. In this file it is set again when a
        // pinch ends.
        distractionFree = !distractionFree;
        touchSingleEnabled = false;
        // In photo mode the canvas hides and the screenshot button shows; leaving reverses both.
        GOCanvas.SetActive(!distractionFree);
        GOButtonTakeScreenshot.SetActive(distractionFree);

        if (distractionFree)
        {
            // The previous field of view and rotation are saved so that leaving can restore them.
            // The view then resets to the 34.1 straight-ahead angle, where the look-around limits
            // are zero.
            tempZoomFov = Camera.main.fieldOfView;
            currentRotation = Camera.main.transform.rotation;
            rotationX = -1.11f;
            rotationY = 0;
            Camera.main.fieldOfView = 34.1f;
            Camera.main.transform.rotation = Quaternion.Euler(new Vector3(rotationX, rotationY, 0));

            // The panorama tutorial shows on the first entry only. The flag is stored under
            // seenPanoramaTut, so it stays seen across sessions.
            if (seenPanorama == 0)
            {
                GOPanoramaTutorial.SetActive(true);
                seenPanorama = 1;
                PlayerPrefs.SetInt("seenPanoramaTut", seenPanorama);
            }

            StartCoroutine(DelayTouchSingleEnabled());
        }

        else
        {
            Camera.main.fieldOfView = tempZoomFov;
            Camera.main.transform.rotation = currentRotation;
            GOPanoramaTutorial.SetActive(false);
        }
    }


    // UI HANDLING SCRIPTS
    public IEnumerator AllowPressureIE()
    {
        // After 0.66 s both pressure counters return to 0.
        yield return new WaitForSeconds(0.66f);
        pressureAppliedToExit = 0;
        pressureApplied = 0;
    }

    public IEnumerator NewGame()

    {
        // With isNewGame false, this coroutine only draws the next number. The full setup runs
        // once each time isNewGame is set, which RePlay and a finished level both do.
        if (isNewGame)
        {

            // The rings stay non-interactable through the intro until BlinkGreat enables them.
            MakeBtnsNonInteractable();

            if (Newbie == 1)
            {

                randomArraySet = 0;
                // A newbie resumes the level stored under newbielevels, which a finished level
                // advances.
                NewbieLevels = PlayerPrefs.GetInt("newbielevels");
                level = NewbieLevels;
                moves = movesStart;
                GOMovesCounter.GetComponent<Text>().text = moves.ToString();
            }
            else
            {
                moves = movesStart;
                GOMovesCounter.GetComponent<Text>().text = moves.ToString();

            }

            Debug.Log("FirstGame");

            int startNumber = 0;
            int secondNumber = 0;

            if (Newbie == 1)
            {
                // Both branches take the level's first two numbers as the current and the next
                // number, so every level list needs at least two entries.
                startNumber = levelNumbers[level][0];
                secondNumber = levelNumbers[level][1];
            }

            else
            {
                startNumber = levelNumbers[level][0];
                secondNumber = levelNumbers[level][1];
            }

            randomNumberNext = secondNumber;
            randomNumber = startNumber;

            Text randomNumberText = GOrandomNumber.transform.Find("Text").GetComponent<Text>();
            randomNumberText.text = randomNumber.ToString();

            Text levelNumbersText = GOTipWelcomeText.GetComponent<Text>();
            levelNumbersText.text = string.Empty;



            // For example, the numbers {3, 5, 8} build "3  ∙  5  ∙  8  ∙  ", and the Substring
            // then drops the final five-character separator.
            for (int i = 0; i < levelNumbers[level].Length; i++)
            {
                levelNumbersText.text += levelNumbers[level][i].ToString() + "  ∙  ";
            }



            levelNumbersText.text = levelNumbersText.text.Substring(0, levelNumbersText.text.Length - 5);


            // The ring colour keeps the scenery colour's hue, with 17% of its saturation and 78%
            // of its brightness. A fully saturated colour at full brightness becomes saturation
            // 0.17 and brightness 0.78.
            Color.RGBToHSV(WonColors[scenery], out tempHue, out tempSat, out tempBri);

            tempSat = tempSat * 0.17f;
            tempBri = tempBri * 0.78f;

            StartColor = Color.HSVToRGB(tempHue, tempSat, tempBri);

            GOsumRingOne.GetComponent<Image>().color = StartColor;
            GOsumRingTwo.GetComponent<Image>().color = StartColor;
            GOsumRingThree.GetComponent<Image>().color = StartColor;
            GOsumRingFour.GetComponent<Image>().color = StartColor;
            GOsumRingFive.GetComponent<Image>().color = StartColor;
            GOsumRingSix.GetComponent<Image>().color = StartColor;

            GOMovesLabel.GetComponent<Text>().color = StartColor;
            GONumbersLabel.GetComponent<Text>().color = StartColor;
            TextMenuLabel.GetComponent<Text>().color = StartColor;

            // Players who are not newbies do not see the labels.
            if (Newbie == 0)
            {
                GOMovesLabel.SetActive(false);
                GONumbersLabel.SetActive(false);
                TextMenuLabel.SetActive(false);
            }

            DefaultColor = WonColors[scenery];



            TextScoreLabel.GetComponent<Text>().color = WonColors[scenery];
            GOscore.GetComponent<Text>().color = WonColors[scenery];
            GOMovesCounter.GetComponent<Text>().color = WonColors[scenery];

            GOSumIndicator.GetComponent<Image>().color = WonColors[scenery];

            WonColor = WonColors[scenery];

            GOBcgGradientSky.GetComponent<Image>().color = WonColors[scenery];

            // presentBcgColor is the base colour that the three-finger sky recolouring in Update
            // works from.
            presentBcgColor = GOBcgGradientSky.GetComponent<Image>().color;


            //SetDayNightCycle
            if (SetNight == 0)
            {
                // By day, ambient light takes the scenery colour. By night, ambient light is
                // black, the fog end is fixed at 185 and the main light is dimmer.
                RenderSettings.ambientLight = WonColors[scenery];
            }

            else
            {
                RenderSettings.ambientLight = Color.black;
            }


            // UI refresh (ICONS, TEXTS)
            GOMenuButtonIcon.GetComponent<Image>().color = WonColors[scenery];
            GOTipWelcomeText.GetComponent<Text>().color = WonColors[scenery];
            GOPanoramaIcon.GetComponent<Image>().color = WonColors[scenery];
            GOQInstrButtonIcon.GetComponent<Image>().color = WonColors[scenery];
            // UI REFRESH END



            //LIGHT FX REFRESH
            RenderSettings.fogStartDistance = arrayFx[scenery][0];

            //NUMBER COLOR REFRESH
            randomNumberText.color = WonColors[scenery];

            //LIGHT FX REFRESH

            if (SetNight == 0)
            {
                // Each arrayFx row holds the fog start, the fog end and the glow intensity at
                // indexes 0, 1 and 2.
                RenderSettings.fogEndDistance = arrayFx[scenery][1];
                GOLight.intensity = 1.35f;
            }

            else
            {
                RenderSettings.fogEndDistance = 185f;
                GOLight.intensity = 0.45f;
            }


            // LoadGame comes after moves and both numbers are set from the level, so anything it
            // assigns to them overrides those level defaults.
            LoadGame();
            glowFX.intensity = arrayFx[scenery][2];

            //light fx refresh end
            isNewGame = false;

            // The mask fades between 1 s and 2 s and is hidden at 2 s. The title goes at 3 s, when
            // GOGreat pops in, and BlinkGreat's 4 s wait lines up with the 4 s title and camera
            // animations.
            GOBcgIntroMask.SetActive(true);
            StartCoroutine(BlinkGreat(1));

            GOGreat.SetActive(false);
          
                GOTitleImage.SetActive(true);

            iTween.ScaleFrom(GOTitleImage, Vector3.one * 0.75f, 4);

            // The camera swings in over 4 s from a start pitched to x = -40.
            iTween.RotateFrom (Camera.main.gameObject, iTween.Hash ("x", -40, "time", 4, "easeType", "easeInOut"));

            yield return new WaitForSeconds(1);
            GOBcgIntroMask.GetComponent<Image>().CrossFadeAlpha(0f, 1f, false);

            yield return new WaitForSeconds(1);
            GOBcgIntroMask.SetActive(false);

            yield return new WaitForSeconds(1);

            GOTitleImage.SetActive(false);
            GOGreat.SetActive(true);
            GOGreat.GetComponent<RectTransform>().localScale = Vector3.one * 1f;
            iTween.ScaleFrom(GOGreat, Vector3.one * 0.1f, 0.75f);

            // The event carries no parameters.
            Analytics.CustomEvent("New Game" , new Dictionary<string, object>
  {
  });
        }

        else
        {
            // Later calls draw the next number for the level in play.
            RandomNumberGenerator(level);

        }
    }

    void MakeBtnsNonInteractable()
    {
        // The keypad checks Button.interactable, so this blocks keys as well as taps.
        for (int ring = 1; ring <= 6; ring++)
        {
            RingObject(ring).GetComponent<Button>().interactable = false;
        }
    }

    // Once the four seconds of the intro are over, GOGreat blinks and the rings take input again.
    IEnumerator BlinkGreat(int times)
    {
        // The 4 s wait matches the title and camera animations that NewGame starts.
        yield return new WaitForSeconds(4f);

        for (int i = 0; i < times; i++)
        {
            GOGreat.SetActive(false);
            yield return new WaitForSeconds(0.25f);
            GOGreat.SetActive(true);
            yield return new WaitForSeconds(0.25f);
        }

        // The rings become interactable only after the blinking, so the first move cannot start
        // during the intro.
        GOTipWelcomeTextHelper.GetComponent<Text>().text = textTapToStart;

        for (int ring = 1; ring <= 6; ring++)
        {
            RingObject(ring).GetComponent<Button>().interactable = true;
        }
    }

    IEnumerator WaitForKeyDown()
    {
        // Yields every frame while no key or mouse button is held.
        while (!Input.anyKey)
        {
            yield return null;
        }
    }

    IEnumerator WaitForAnyKeyDown()
    {
        // Yields until the frame in which the left mouse button goes down.
        while (!Input.GetMouseButtonDown(0))
        {
            yield return null;
        }
    }

    public void ToggleTutorial()
    {
        // When FirstGame is 0, the Tutorial component starts. Otherwise FirstGame is cleared, the
        // tutorial indicator moves to the sum indicator in 0.1 s, and RePlay starts a new game.
        if (FirstGame == 0)
        {
            GetComponent<Tutorial>().StartTutorial();
            Analytics.CustomEvent("Tutorial from menu" , new Dictionary<string, object>
  {
  });
        }

        else
        {
            FirstGame = 0;

            iTween.MoveTo(GOTutorialIndicator, GOSumIndicator.transform.position, 0.1f);
            RePlay();

            Analytics.CustomEvent("Tutorial from menu" , new Dictionary<string, object>
  {
  });
          
        }






    }

    public void SkipTutorial()
    {
        GOSkipTutorial.SetActive(false);
        // StopAllCoroutines stops every coroutine started on this component before the tutorial
        // ends, including any NewGame, BlinkGreat or FeedNumberIE that is running.
        StopAllCoroutines();
        advCycle = advCycle + 1;
        GetComponent<Tutorial>().EndTutorial();
    }

    public void RePlay()
    {
        // Every overlay and tutorial background is hidden before the board resets.
        foreach (GameObject overlay in new GameObject[] { GOGameOver, GOOutOfMoves, GOBadMove, GONewRecord, GOTextTutorial, GOSkipTutorial, GOTut1Bcg, GOTut2Bcg, GOTut3Bcg, GOTut4Bcg, GOTut5Bcg })
        {
            overlay.SetActive(false);
        }

        ClearBoard();
        score = 0;
        ResetSaveGame();
        // FirstGame is stored as 0 so that the ring handlers accept moves, and isNewGame makes
        // NewGame run its full setup.
        FirstGame = 0;
        PlayerPrefs.SetInt("firstgame", FirstGame);
        tutorialMode = false;
        isNewGame = true;
        StartCoroutine("NewGame");
    }

    public void ShowcaseNumbers()
    {
        // The current number grows from a tenth of its size while flying in from the tip text. The
        // next number grows from 0.005 scale out of GOIndicator. Both take 0.64 s.
        iTween.ScaleFrom(GOrandomNumber, Vector3.one * 0.1f, 0.64f);
        iTween.MoveFrom(GOrandomNumber, GOTipWelcomeText.transform.position, 0.64f);

        iTween.ScaleFrom(GOrandomNumberNext, Vector3.one * 0.005f, 0.64f);
        iTween.MoveFrom(GOrandomNumberNext, GOIndicator.transform.position, 0.64f);

        Text randomNumberText = GOrandomNumber.transform.Find("Text").GetComponent<Text>();

        // Once all six rings are won, the current number shows a single space and the next
        // number's text is left as it was.
        if (ringsWon >= 6)
        {
            randomNumberText.text = " ";
        }

        else
        {
            randomNumberText.text = randomNumber.ToString();
            GOrandomNumberNext.transform.Find("Text").GetComponent<Text>().text = randomNumberNext.ToString();
        }



    }

    public void RandomNumberGenerator(int lev)
    {



        // The next number that was on show becomes the current one before a new next number is
        // drawn.
        randomNumber = randomNumberNext;


        if (Newbie == 1)
        {
            // After a newbie's bad move the same number is offered again, because justRandomNumber
            // replaces the value that was just shifted in.
            if (anotherChance == 1)
            {
                randomNumber = justRandomNumber;
                do
                {
                    // Random.Range with int arguments excludes the upper bound, so any index of
                    // the level list can come up. The loop ends only when the drawn value differs
                    // from the current one, so each level list needs at least two different
                    // values. For example, with {2, 3, 5} and a current 3, draws repeat until 2 or
                    // 5 comes up.
                    randomNumberNext = levelNumbers[level][UnityEngine.Random.Range(0, levelNumbers[level].Length)];

                } while (randomNumberNext == justRandomNumber);

                anotherChance = 0;
            }

            else
            {
                do
                {
                    randomNumberNext = levelNumbers[level][UnityEngine.Random.Range(0, levelNumbers[level].Length)];

                } while (randomNumberNext == randomNumber);
            }


            ShowcaseNumbers();
            // SaveGame runs after each draw.
            SaveGame();

        }

        else
        {
            do
            {
                randomNumberNext = levelNumbers[level][UnityEngine.Random.Range(0, levelNumbers[level].Length)];

            } while (randomNumberNext == randomNumber);


            ShowcaseNumbers();
            SaveGame();



        }
    }

    public void FeedNumber(int feedToRingNr)
    {
        // Each branch acts only in the frame the left button or touch is released, and only for
        // ring numbers 1 to 6. Any other value does nothing.
        if ((feedToRingNr == 1) && (moves > 0) && (FirstGame == 0) && (Input.GetMouseButtonUp(0)))
        {
            StartCoroutine(FeedNumberIE(1));


            latestRingTouched = 1;
        }

        if ((feedToRingNr == 2) && (moves > 0) && (FirstGame == 0) && (Input.GetMouseButtonUp(0)))
        {
            StartCoroutine(FeedNumberIE(2));

            latestRingTouched = 2;
        }

        if ((feedToRingNr == 3) && (moves > 0) && (FirstGame == 0) && (Input.GetMouseButtonUp(0)))
        {
            StartCoroutine(FeedNumberIE(3));

            latestRingTouched = 3;
        }

        if ((feedToRingNr == 4) && (moves > 0) && (FirstGame == 0) && (Input.GetMouseButtonUp(0)))
        {
            StartCoroutine(FeedNumberIE(4));

            latestRingTouched = 4;
        }

        if ((feedToRingNr == 5) && (moves > 0) && (FirstGame == 0) && (Input.GetMouseButtonUp(0)))
        {
            StartCoroutine(FeedNumberIE(5));

            latestRingTouched = 5;
        }

        if ((feedToRingNr == 6) && (moves > 0) && (FirstGame == 0) && (Input.GetMouseButtonUp(0)))
        {
            StartCoroutine(FeedNumberIE(6));

            latestRingTouched = 6;
        }
    }

    // The triangles of the board; two rings are joined by a bar when they share a triangle.
    private int[][] ringTriangles = new int[][] { new int[] { 1, 2, 3 }, new int[] { 2, 3, 4 }, new int[] { 3, 4, 5 }, new int[] { 2, 4, 6 } };

    /// <summary>
    /// Returns a reference, so callers read and assign the sum in place. Any ring number other than
    /// 1 to 5, including 0 and 7, reaches ring six.
    /// </summary>
    ref int RingSum(int ring)
    {
        switch (ring)
        {
            case 1: return ref sumRingOne;
            case 2: return ref sumRingTwo;
            case 3: return ref sumRingThree;
            case 4: return ref sumRingFour;
            case 5: return ref sumRingFive;
            default: return ref sumRingSix;
        }
    }

    /// <summary>
    /// Uses the same mapping as RingSum, for the won flags.
    /// </summary>
    ref bool RingWon(int ring)
    {
        switch (ring)
        {
            case 1: return ref successRingOne;
            case 2: return ref successRingTwo;
            case 3: return ref successRingThree;
            case 4: return ref successRingFour;
            case 5: return ref successRingFive;
            default: return ref successRingSix;
        }
    }

    GameObject RingObject(int ring)
    {
        // A ring number outside 1 to 6 throws IndexOutOfRangeException.
        return new GameObject[] { GOsumRingOne, GOsumRingTwo, GOsumRingThree, GOsumRingFour, GOsumRingFive, GOsumRingSix }[ring - 1];
    }

    void ShowRing(int ring)
    {
        RingObject(ring).transform.Find("Text").GetComponent<Text>().text = RingSum(ring).ToString();
    }

    public IEnumerator FeedNumberIE(int ring)
    {
        // Messages left from the previous move are hidden first.
        GONumberOverflow.SetActive(false);
        GOBadMove.SetActive(false);
        GOGreat.SetActive(false);

        // The sum and the move count from before the move are kept so that a newbie's bad move can
        // be undone.
        int sumBefore = RingSum(ring);
        int movesBefore = moves;
        RingSum(ring) += randomNumber;

        // A sum over sumCap falls back to 0. If sumCap were 12, a sum of 9 plus 5 would give 14
        // and the ring would show 0.
        if (RingSum(ring) > sumCap)
        {
            RingSum(ring) = 0;
            GONumberOverflow.SetActive(true);
        }

        // Zen mode does not spend moves.
        if (ZenMode == 0)
        {
            moves--;
        }

        // Only the moved ring has changed, so only it can equal a ring joined to it by a bar.
        int[][] movedRingTriangles = Array.FindAll(ringTriangles, triangle => Array.IndexOf(triangle, ring) >= 0);
        // For example, ring 3 set to 7 next to ring 4 at 7 in triangle {2, 3, 4} counts as equal.
        // After an overflow the ring is 0, so any neighbour still at 0 also counts.
        bool equalNumbers = false;
        foreach (int[] triangle in movedRingTriangles)
        {
            foreach (int other in triangle)
            {
                if (other != ring && RingSum(other) == RingSum(ring))
                {
                    equalNumbers = true;
                }
            }
        }

        // With anotherChance set, RandomNumberGenerator keeps this number as the current one and
        // draws a different next number.
        if (equalNumbers && Newbie == 1)
        {
            // A newbie gets the move back and the same number again.
            RingSum(ring) = sumBefore;
            moves = movesBefore;
            GOBadMove.SetActive(true);
            GOBadMove.GetComponent<Text>().text = textOhNoNewbie;
            justRandomNumber = randomNumber;
            anotherChance = 1;
            RandomNumberGenerator(level);
        }

        // The ring label is redrawn after any undo, so it shows the restored sum.
        ShowRing(ring);
        GOMovesCounter.GetComponent<Text>().text = moves.ToString();

        // A bad move ends here for every player. Newbies continue with the same number, and other
        // players reach GameOver with the clashing sum kept in BadNumber.
        if (equalNumbers)
        {
            if (Newbie == 0)
            {
                GOBadMove.SetActive(true);
                GOBadMove.GetComponent<Text>().text = textOhNo;
                BadNumber = RingSum(ring).ToString();
                GameOver();
            }
            yield break;
        }

        // In each triangle of the moved ring, a ring equal to the sum of the other two is coloured.
        List<int> coloured = new List<int>();
        foreach (int[] triangle in movedRingTriangles)
        {
            // Every ring of the triangle is tested, not only the moved one. With sums 5, 2 and 3
            // in {1, 2, 3}, ring 1 is coloured after a move on ring 2 or on ring 3.
            for (int i = 0; i < 3; i++)
            {
                // The Contains check stops a ring that lies in two triangles from being counted
                // twice.
                if (RingSum(triangle[i]) == RingSum(triangle[(i + 1) % 3]) + RingSum(triangle[(i + 2) % 3]) && !coloured.Contains(triangle[i]))
                {
                    coloured.Add(triangle[i]);
                }
            }
        }

        foreach (int won in coloured)
        {
            RingObject(won).GetComponent<Image>().color = WonColor;
            // ringsWon counts each ring once, however often it is coloured again.
            if (!RingWon(won))
            {
                ringsWon++;
            }
            RingWon(won) = true;
            // Each won ring is stored under wonRing plus its number.
            PlayerPrefs.SetInt("wonRing" + won, 1);

            // Challenge mode keeps the sum on a coloured ring.
            if (altGameMode == 0)
            {
                RingSum(won) = 0;
                ShowRing(won);
            }

            // Moves and scoreT are paid for every coloured ring, including rings that were won
            // before.
            moves += movesSingleBonus;
            score += scoreT;
        }

        // The bonuses do not add up. Exactly three rings give movesTripleBonus, four or more give
        // movesQuadBonus, and two give only the single bonuses.
        if (coloured.Count == 3)
        {
            moves += movesTripleBonus;
        }

        if (coloured.Count >= 4)
        {
            moves += movesQuadBonus;
        }

        if (coloured.Count > 0)
        {
            GOGreat.SetActive(true);
            // More than one coloured ring shows textNice, and one shows textGreat. The score label
            // is given ringsWon.
            GOGreat.GetComponent<Text>().text = coloured.Count > 1 ? textNice : textGreat;
            GOscore.GetComponent<Text>().text = ringsWon.ToString();
            GOMovesCounter.GetComponent<Text>().text = moves.ToString();
        }

        // The win check runs after the bonuses and before the out-of-moves check, so a move that
        // finishes the board, or earns bonus moves, continues even if moves had reached 0. For
        // example, with 1 move left, a winning move ends at 0 moves and still advances.
        if (ringsWon >= 6)
        {
            GOGreat.GetComponent<Text>().text = textCongrats;
            score += scoreL;
            MakeBtnsNonInteractable();

            // levelNumbers holds levelCap levels, 0 to levelCap - 1.
            if (level + 1 < levelCap)
            {
                // For example, with levelCap 10, finishing level 8 stores 9, while finishing level
                // 9 turns on loop mode and leaves newbielevels unchanged.
                NewbieLevels = level + 1;
                PlayerPrefs.SetInt("newbielevels", NewbieLevels);
            }

            else
            {
                loopmode = 1;
                PlayerPrefs.SetInt("Loopmode", loopmode);
            }

            // The scenery travels as far as Start would have placed it for the new level.
            int sceneryBefore = scenery;
            PickLevel();
            // The map and the camera move by the scenery difference times the per-step offsets,
            // over travelTime seconds.
            iTween.RotateAdd(GOMap, iTween.Hash("x", (scenery - sceneryBefore) * GOMapAngleOffset, "time", travelTime));
            iTween.MoveBy(Camera.main.gameObject, iTween.Hash("x", (scenery - sceneryBefore) * GOMapDistanceOffset, "time", travelTime));
            // The gyro map offset uses level as PickLevel leaves it.
            gyro.GOMap = new Vector3(-level * GOMapDistanceOffset, 0, 0);

            ClearBoard();
            ResetSaveGame();
            // The next level's moves include movesAdvanceBonus, and its numbers are written as the
            // level's first two.
            PlayerPrefs.SetInt("currentMoves", moves + movesAdvanceBonus);
            PlayerPrefs.SetInt("currentRandomNumber", levelNumbers[level][0]);
            PlayerPrefs.SetInt("currentRandomNumberNext", levelNumbers[level][1]);

            // isTraveling blocks the Escape and swipe handlers in Update for the whole trip.
            isTraveling = true;
            yield return new WaitForSeconds(travelTime);
            isTraveling = false;
            isNewGame = true;
            StartCoroutine("NewGame");
        }

        else if (moves <= 0)
        {
            GOOutOfMoves.SetActive(true);
            GameOver();
        }

        else
        {
            // Otherwise play goes on with a new number.
            RandomNumberGenerator(level);
        }
    }

    void ClearBoard()
    {
        // Only sums, won flags and ringsWon are reset. Ring colours, labels and the wonRing
        // entries are left as they are.
        for (int ring = 1; ring <= 6; ring++)
        {
            RingSum(ring) = 0;
            RingWon(ring) = false;
        }

        ringsWon = 0;
    }

    // The score enters the best three, and the lost board is not resumed.
    void GameOver()
    {
        MakeBtnsNonInteractable();
        GOGameOver.SetActive(true);
        GOGameOver.GetComponent<Text>().text = textTapToContinue;
        GOGOscore.GetComponent<Text>().text = score.ToString();

        // The three stored best scores and this score are sorted ascending, and the top three are
        // written back. Stored scores of 50, 30 and 20 with a score of 40 become 50, 40 and 30.
        int[] best = { PlayerPrefs.GetInt("score1"), PlayerPrefs.GetInt("score2"), PlayerPrefs.GetInt("score3"), score };
        // A new record shows only when the score beats the stored first place, which is read
        // before sorting.
        GONewRecord.SetActive(score > best[0]);
        Array.Sort(best);
        PlayerPrefs.SetInt("score1", best[3]);
        PlayerPrefs.SetInt("score2", best[2]);
        PlayerPrefs.SetInt("score3", best[1]);
        ScoreSystem();
        // ResetSaveGame runs after the scores are stored.
        ResetSaveGame();
    }
}
