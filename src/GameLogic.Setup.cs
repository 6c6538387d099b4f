/*
 * Sets up the game at launch and keeps its progress in PlayerPrefs. Awake picks the language,
 * shows the best scores, writes defaults on a first run or loads the stored settings, and then
 * chooses level and scenery through PickLevel. Start, which Unity runs after Awake, uses those
 * fields to place the map and camera. It then applies the music, night, zen, battery and
 * performance settings before starting a new game or the tutorial. SaveGame, LoadGame and
 * ResetSaveGame share the currentMoves, currentRing and wonRing keys with the move and ring-sum
 * fields, and the coroutines at the end zoom the camera's field of view and delay touch input.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityStandardAssets.ImageEffects;

public partial class GameLogic : MonoBehaviour {

	public void MovesTouchDown () {
	}// eo fun

	public void MovesTouchUp () {
	}// eo fun

	public void NumberesTouchDown () {
	}// eo fun

	public void NumberesTouchUp () {
	}// eo fun

		public void NumberTouchDown () {
	}// eo fun

	public void NumberTouchUp () {
	}// eo fun

	/// <summary>
	/// Receives each tweened value from the iTween ValueTo calls in the zoom coroutines and writes
	/// it to the main camera's field of view.
	/// </summary>
	void UpdateFovZoom(float currentfov) {
		Camera.main.fieldOfView = currentfov;
	}

	void Awake () {
		gyro = GOMap.GetComponent<TiltController>();
		Translations translations = GetComponent<Translations>();

		// Without a saved language, the system language picks one of the indices 0 to 8; any other
		// language leaves translations and langNo unchanged.
		if (!PlayerPrefs.HasKey ("Language"))
			{
				if (Application.systemLanguage == SystemLanguage.German) {
					translations.SetLanguageVoid (0);
					langNo = 0;
				} // eo if

				if (Application.systemLanguage == SystemLanguage.Spanish) {
					translations.SetLanguageVoid (1);
					langNo = 1;
				} // eo if

				if (Application.systemLanguage == SystemLanguage.French) {
					translations.SetLanguageVoid (2);
					langNo = 2;
				} // eo if

				if (Application.systemLanguage == SystemLanguage.Italian) {
					translations.SetLanguageVoid (3);
					langNo = 3;
				} // eo if

				if (Application.systemLanguage == SystemLanguage.Portuguese) {
					translations.SetLanguageVoid (4);
					langNo = 4;
				} // eo if

				if (Application.systemLanguage == SystemLanguage.ChineseSimplified) {
					translations.SetLanguageVoid (5);
					langNo = 5;
				} // eo if

				if (Application.systemLanguage == SystemLanguage.Japanese) {
					translations.SetLanguageVoid (6);
					langNo = 6;
				} // eo if

				if (Application.systemLanguage == SystemLanguage.Russian) {
					translations.SetLanguageVoid (7);
					langNo = 7;
				} // eo if

				if (Application.systemLanguage == SystemLanguage.Turkish) {
					translations.SetLanguageVoid (8);
					langNo = 8;
				} // eo if
			} // eo if

		// Runs only when the block above did not; the stored index goes to translations unchecked,
		// so any int saved under Language is passed on as is.
		if (PlayerPrefs.HasKey ("Language")) {
			int lang = PlayerPrefs.GetInt("Language");
			translations.SetLanguageVoid (lang);
			langNo = lang;
		}

		// Best scores are shown before the first-run check; on a fresh install the score keys are
		// absent and GetInt returns 0, so the texts show 0.
		ScoreSystem ();

		// A missing firstgame key marks the first run. Defaults are written and saved at once,
		// while SetSound, SetMusic, SetNight and the other mode fields keep their current field
		// values instead of being read back.
		if (!PlayerPrefs.HasKey ("firstgame")) {
			// Setzen aller System
			PlayerPrefs.SetInt ("sound", 1);
			PlayerPrefs.SetInt ("music", 1);
			PlayerPrefs.SetInt ("nightmode", 0);
			PlayerPrefs.SetInt ("firstgame", 1);
			PlayerPrefs.SetInt ("newbie", 1);
			PlayerPrefs.SetInt ("zenmode", 0);
			PlayerPrefs.SetInt ("newbielevels", 0);
			PlayerPrefs.SetInt ("advCycle", 0);
			PlayerPrefs.SetInt ("Loopmode", 0);
			PlayerPrefs.SetInt ("seenPanoramaTut", 0);
			PlayerPrefs.SetInt ("seenHardModeTutorial", 0);
			PlayerPrefs.SetInt ("altGameModeSet", 0);
			PlayerPrefs.SetInt ("batterysave", 0);
			PlayerPrefs.SetInt ("performancemode", 0);
			// The current moves field is stored as the saved move count, and LoadGame later treats
			// any nonzero count as a game to resume.
			PlayerPrefs.SetInt ("currentMoves", moves);
			PlayerPrefs.SetInt ("currentRing1", 0);
			PlayerPrefs.SetInt ("currentRing2", 0);
			PlayerPrefs.SetInt ("currentRing3", 0);
			PlayerPrefs.SetInt ("currentRing4", 0);
			PlayerPrefs.SetInt ("currentRing5", 0);
			PlayerPrefs.SetInt ("currentRing6", 0);
			PlayerPrefs.SetInt ("wonRing1", 0);
			PlayerPrefs.SetInt ("wonRing2", 0);
			PlayerPrefs.SetInt ("wonRing3", 0);
			PlayerPrefs.SetInt ("wonRing4", 0);
			PlayerPrefs.SetInt ("wonRing5", 0);
			PlayerPrefs.SetInt ("wonRing6", 0);
			PlayerPrefs.SetInt ("currentRandomNumber", 1);
			PlayerPrefs.SetInt ("currentRandomNumberNext", 2);
			PlayerPrefs.Save ();
			GOlevelText.GetComponent<Text>().text = "save firstgame 4 = " + PlayerPrefs.GetInt("firstgame");
			FirstGame = 1;
			altGameMode = 0;
		}else{
			// Later runs copy the stored settings into their fields, which Start then reads to
			// apply toggles, colors and modes.
			FirstGame = PlayerPrefs.GetInt("firstgame");
			SetSound = PlayerPrefs.GetInt("sound");
			SetMusic = PlayerPrefs.GetInt("music");
			SetNight = PlayerPrefs.GetInt("nightmode");
			bestscore = PlayerPrefs.GetInt("score1");
			Newbie = PlayerPrefs.GetInt("newbie");
			ZenMode = PlayerPrefs.GetInt("zenmode");
			NewbieLevels = PlayerPrefs.GetInt("newbielevels");
			advCycle = PlayerPrefs.GetInt("advCycle");
			loopmode = PlayerPrefs.GetInt("Loopmode");
			seenPanorama = PlayerPrefs.GetInt("seenPanoramaTut");
			hardModeTutorialshowed = PlayerPrefs.GetInt("seenHardModeTutorial");
			hardModeTutorialshowed = 1;
			PlayerPrefs.SetInt("seenHardModeTutorial", 0);
			BatterySave = PlayerPrefs.GetInt("batterysave");
			PerformanceMode = PlayerPrefs.GetInt("performancemode");
			altGameMode = PlayerPrefs.GetInt("altGameModeSet");
			GOlevelText.GetComponent<Text>().text = "load firstgame 5 = " + PlayerPrefs.GetInt("firstgame");
		} // eo if

		// PickLevel must follow the load because it reads NewbieLevels and loopmode, which the
		// branch above may have just set.
		PickLevel ();
	}  // eo fun

	// Also called when a level is won, after NewbieLevels or loopmode has moved on.
	void PickLevel () {
		// Outside loop mode the level is the stored progress. Example with sceneryCap 5: level 3
		// gives scenery 3, and level 7 gives a random scenery from 1 to 3, since the int upper
		// bound of Random.Range is exclusive.
		if ( loopmode == 0 ) {
			level = NewbieLevels;
			if (level < sceneryCap) {
				scenery = level;
			} else {
				scenery = Random.Range( 1, sceneryCap -1 ); 
			}
		}else{
			// Loop mode picks a random level in [1, levelNumbers.Length-2] since the int upper bound is
			// exclusive; scenery 0 keeps the map at its starting angle.
			level = Random.Range(1, levelNumbers.Length-1);
			scenery = 0;
		}
	} // eo fun

	void ScoreSystem () {
		// score1 fills both the in-game best score and the menu best score.
		GOBestScore.GetComponent<Text>().text = PlayerPrefs.GetInt("score1").ToString();
		GOBestScoreSecond.GetComponent<Text>().text = PlayerPrefs.GetInt("score2").ToString();
		GOBestScoreThird.GetComponent<Text>().text = PlayerPrefs.GetInt("score3").ToString();
		GOMenuBestscore.GetComponent<Text>().text = PlayerPrefs.GetInt("score1").ToString();
	} // eo fun

	/// <summary>
	/// Writes the running game to the current keys without calling PlayerPrefs.Save; the wonRing
	/// keys are not written here.
	/// </summary>
	void SaveGame() {
		PlayerPrefs.SetInt("currentMoves", moves);
		PlayerPrefs.SetInt("currentRing1", sumRingOne);
		PlayerPrefs.SetInt("currentRing2", sumRingTwo);
		PlayerPrefs.SetInt("currentRing3", sumRingThree);
		PlayerPrefs.SetInt("currentRing4", sumRingFour);
		PlayerPrefs.SetInt("currentRing5", sumRingFive);
		PlayerPrefs.SetInt("currentRing6", sumRingSix);
		PlayerPrefs.SetInt("currentRandomNumber", randomNumber);
		PlayerPrefs.SetInt("currentRandomNumberNext", randomNumberNext);
	} // eo fun

	void LoadGame() {
		// A stored move count of 0 means there is no game to resume. In that case moves restarts
		// at movesStart, and no ring, number or text is touched.
		moves = PlayerPrefs.GetInt("currentMoves");
		if (moves == 0){
			moves = movesStart;
		}else{
			sumRingOne = PlayerPrefs.GetInt ("currentRing1");
			sumRingTwo = PlayerPrefs.GetInt ("currentRing2");
			sumRingThree = PlayerPrefs.GetInt ("currentRing3");
			sumRingFour = PlayerPrefs.GetInt ("currentRing4");
			sumRingFive = PlayerPrefs.GetInt ("currentRing5");
			sumRingSix = PlayerPrefs.GetInt ("currentRing6");
			randomNumber = PlayerPrefs.GetInt("currentRandomNumber");
			randomNumberNext = PlayerPrefs.GetInt("currentRandomNumberNext");

			// Each wonRing key holding 1 marks its ring won, colors it and adds one to ringsWon,
			// which counts up from its value at call time. Example: with rings 2 and 5 won and
			// ringsWon at 0, GOscore shows 2.
			if (PlayerPrefs.GetInt("wonRing1") == 1 ){
				successRingOne = true;
				GOsumRingOne.GetComponent<Image>().color = WonColor;
				ringsWon++;
			}
			if (PlayerPrefs.GetInt("wonRing2") == 1 ){
				successRingTwo = true;
				GOsumRingTwo.GetComponent<Image>().color = WonColor;
				ringsWon++;
			}
			if (PlayerPrefs.GetInt("wonRing3") == 1 ){
				successRingThree = true;
				GOsumRingThree.GetComponent<Image>().color = WonColor;
				ringsWon++;
			}
			if (PlayerPrefs.GetInt("wonRing4") == 1 ){
				successRingFour = true;
				GOsumRingFour.GetComponent<Image>().color = WonColor;
				ringsWon++;
			}
			if (PlayerPrefs.GetInt("wonRing5") == 1 ){
				successRingFive = true;
				GOsumRingFive.GetComponent<Image>().color = WonColor;
				ringsWon++;
			}
			if (PlayerPrefs.GetInt("wonRing6") == 1 ){
				successRingSix = true;
				GOsumRingSix.GetComponent<Image>().color = WonColor;
				ringsWon++;
			}

			Debug.Log ("LOAD! currentMoves:" + moves + "sum rings:" + sumRingOne +"," + sumRingTwo+"," + sumRingThree+"," +sumRingFour+"," + sumRingFive+"," + sumRingSix );

		// The ring, move and score texts are refreshed only in this branch, after all fields are
		// loaded.
		GOsumRingOne.transform.Find("Text").GetComponent<Text>().text = sumRingOne.ToString();
		GOsumRingTwo.transform.Find("Text").GetComponent<Text>().text = sumRingTwo.ToString();
		GOsumRingThree.transform.Find("Text").GetComponent<Text>().text = sumRingThree.ToString();
		GOsumRingFour.transform.Find("Text").GetComponent<Text>().text = sumRingFour.ToString();
		GOsumRingFive.transform.Find("Text").GetComponent<Text>().text = sumRingFive.ToString();
		GOsumRingSix.transform.Find("Text").GetComponent<Text>().text = sumRingSix.ToString();

		GOMovesCounter.GetComponent<Text>().text = moves.ToString();

		// Only randomNumber gets a text here; randomNumberNext is restored into its field but not
		// displayed by this method.
		GOrandomNumber.transform.Find("Text").GetComponent<Text>().text = randomNumber.ToString();
		GOscore.GetComponent<Text>().text = ringsWon.ToString();
				

		}
	} // eo fun
	/// <summary>
	/// Stores movesStart rather than 0 as the move count, so with a nonzero movesStart the next
	/// LoadGame takes the restore branch and reads the zeroed rings. The random number keys keep
	/// their stored values.
	/// </summary>
	void ResetSaveGame() {
		PlayerPrefs.SetInt("currentMoves", movesStart);
		PlayerPrefs.SetInt("currentRing1", 0);
		PlayerPrefs.SetInt("currentRing2", 0);
		PlayerPrefs.SetInt("currentRing3", 0);
		PlayerPrefs.SetInt("currentRing4", 0);
		PlayerPrefs.SetInt("currentRing5", 0);
		PlayerPrefs.SetInt("currentRing6", 0);
		PlayerPrefs.SetInt("wonRing1", 0);
		PlayerPrefs.SetInt("wonRing2", 0);
		PlayerPrefs.SetInt("wonRing3", 0);
		PlayerPrefs.SetInt("wonRing4", 0);
		PlayerPrefs.SetInt("wonRing5", 0);
		PlayerPrefs.SetInt("wonRing6", 0);
	} // eo fun

	void Start () {
		// vSync is turned off so that the target frame rate takes effect; ToggleBatterySave below
		// then sets it to 30 or 60.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;

		// GET THE IOS BRIDGE
		iosBridge = transform.GetComponent<IOSBridge>();

		// Set variables
		RenderSettings.fogEndDistance = FogEnd;
		RenderSettings.fogStartDistance = FogStart;
		// The bloom and vignette components are fetched here because TogglePerformanceMode, called
		// further down, enables or disables them.
		glowFX = Camera.main.GetComponent<BloomOptimized>();
		vignetteFX = Camera.main.GetComponent<VignetteAndChromaticAberration>();

		// Set Color
		GOsumRingOne.GetComponent<Image>().color = StartColor;
		GOsumRingTwo.GetComponent<Image>().color = StartColor;
		GOsumRingThree.GetComponent<Image>().color = StartColor;
		GOsumRingFour.GetComponent<Image>().color = StartColor;
		GOsumRingFive.GetComponent<Image>().color = StartColor;
		GOsumRingSix.GetComponent<Image>().color = StartColor;
		GOsumRingOne.transform.Find("Text").GetComponent<Text>().color = StartTextColor;
		GOsumRingTwo.transform.Find("Text").GetComponent<Text>().color = StartTextColor;
		GOsumRingThree.transform.Find("Text").GetComponent<Text>().color = StartTextColor;		
		GOsumRingFour.transform.Find("Text").GetComponent<Text>().color = StartTextColor;
		GOsumRingFive.transform.Find("Text").GetComponent<Text>().color = StartTextColor;
		GOsumRingSix.transform.Find("Text").GetComponent<Text>().color = StartTextColor;

		// Shaking the Camera
		iTween.PunchRotation (Camera.main.gameObject, iTween.Hash ("name", "shakecamtween", "x", 0f,  "y", 0.2f,  "z", 0f, "time", 11f, "looptype", "loop", "easeType", "easeInOutCubic"));

		// Both branches apply the same offset from scenery; rotation and camera move are
		// instant because time is 0.
		if (level >= sceneryCap){
			iTween.RotateAdd (GOMap, iTween.Hash ("x", scenery * GOMapAngleOffset, "time", 0));
			iTween.MoveBy (Camera.main.gameObject, iTween.Hash ("x", scenery * GOMapDistanceOffset, "time", 0));
		}else {
			iTween.RotateAdd(GOMap, iTween.Hash("x", scenery * GOMapAngleOffset, "time", 0));
			iTween.MoveBy(Camera.main.gameObject, iTween.Hash("x", scenery * GOMapDistanceOffset, "time", 0));		
		}
		// The tilt controller gets a base position from the level, e.g. level 3 with the offset of
		// 24 gives x = -72.
		gyro.GOMap = new Vector3(-level * GOMapDistanceOffset, 0, 0);
		

		// Check if sound should be enabled
		if (SetMusic == 1) {
			// Music plays from the main camera's AudioSource when SetMusic is 1, and a black
			// button image marks the on state while DefaultMenuButtonInactive marks off.
			Camera.main.GetComponent<AudioSource> ().Play ();
			GOButtonMusicToggleImage.GetComponent<Image>().color = Color.black;
		}else{
			Camera.main.GetComponent<AudioSource> ().Stop ();
			GOButtonMusicToggleImage.GetComponent<Image>().color = DefaultMenuButtonInactive;
		}

		// The sound toggle image reflects altGameMode, not SetSound.
		if (altGameMode == 0){
			GOButtonSoundToggleImage.GetComponent<Image>().color = DefaultMenuButtonInactive;
		}else{
			GOButtonSoundToggleImage.GetComponent<Image>().color = Color.black;
		}

		// Each mode is set to the opposite of its stored value and then toggled, so the toggle
		// restores the stored value while applying frame rate, effects, tilt and icon, and writes
		// the value back to PlayerPrefs. Example: a stored BatterySave of 1 becomes 0, and the
		// toggle turns it back to 1 and sets 30 frames per second.
		if (BatterySave == 1) {
			BatterySave = 0;
			ToggleBatterySave();
		}else{
			BatterySave = 1;
			ToggleBatterySave();
		}

		// Same invert-then-toggle pattern, after which glow, vignette and tilt are off exactly
		// when PerformanceMode is 1.
		if (PerformanceMode == 1) {
			PerformanceMode = 0;
			TogglePerformanceMode();
		}else{
			PerformanceMode = 1;
			TogglePerformanceMode();
		}

		// CHECK IF NIGHTMODE SHOULD BE SET
		if (SetNight == 1) {
			// Night mode turns the camera, fog and every listed panel background black and dims
			// the light to 0.45; the other branch restores the default colors and a light of 1.35.
			Camera.main.backgroundColor = Color.black;
			GOBcgGradient.GetComponent<Image>().color = BlackTrans;
			GOGameOverBcg.GetComponent<Image>().color = Color.black;
			GOMenuBcg.GetComponent<Image>().color = Color.black;
			GOButtonNightToggleImage.GetComponent<Image>().color = Color.black;
			RenderSettings.fogColor = Color.black;
			GOBackground.GetComponent<Image>().color = Color.black;
			GOConfirmBcg.GetComponent<Image>().color = Color.black;
			GOHardmodeBcg.GetComponent<Image>().color = Color.black;
			GOTut1Bcg.GetComponent<Image>().color = Color.black;
			GOTut2Bcg.GetComponent<Image>().color = Color.black;
			GOTut3Bcg.GetComponent<Image>().color = Color.black;
			GOTut4Bcg.GetComponent<Image>().color = Color.black;
			GOTut5Bcg.GetComponent<Image>().color = Color.black;
			GOLight.intensity = 0.45f;
		}else{
			Camera.main.backgroundColor = DefaultBcgColor;
			GOBcgGradient.GetComponent<Image>().color = BcgGradientStored;
			GOGameOverBcg.GetComponent<Image>().color = DefaultGameOverBcgColor;
			GOMenuBcg.GetComponent<Image>().color = DefaultMenuBcgColor;
			RenderSettings.fogColor = Color.white;
			GOButtonNightToggleImage.GetComponent<Image>().color = DefaultMenuButtonInactive;
			GOBackground.GetComponent<Image>().color = Color.white;
			GOConfirmBcg.GetComponent<Image>().color = Color.white;
			GOHardmodeBcg.GetComponent<Image>().color = Color.white;
			GOTut1Bcg.GetComponent<Image>().color = Color.white;
			GOTut2Bcg.GetComponent<Image>().color = Color.white;
			GOTut3Bcg.GetComponent<Image>().color = Color.white;
			GOTut4Bcg.GetComponent<Image>().color = Color.white;
			GOTut5Bcg.GetComponent<Image>().color = Color.white;
			GOLight.intensity = 1.35f;
		}// eo if

		if ( ZenMode == 0) {
			GOButtonZenToggleImage.GetComponent<Image>().color = DefaultMenuButtonInactive;
			// Zen mode hides the map's cylinder1group child and the distraction-free button; with
			// zen off the group is shown, but this method does not reactivate the button.
			GOMap.transform.Find("cylinder1group").gameObject.SetActive(true);
		}else{
			GOButtonZenToggleImage.GetComponent<Image>().color = Color.black;
			GOMap.transform.Find("cylinder1group").gameObject.SetActive(false);
			GOButtonDistractionFree.SetActive(false);
		}
			
		gyro.enabled = PerformanceMode == 0;

		// ps comes from the main camera's child named Particles, which must exist for this line to
		// succeed.
		ps = Camera.main.transform.Find("Particles").GetComponent<ParticleSystem>();

		// SET NEW GAME OR CONTINUE
		if (PlayerPrefs.GetInt("firstgame") == 0) {
			// Only a stored firstgame of 0 starts NewGame, and Awake stores 1 on a first run, so
			// that run goes to the tutorial. NewGame is started by name, which lets StopCoroutine
			// stop it by the same name.
			StartCoroutine("NewGame");
		}else{
			GetComponent<Tutorial>().StartTutorial();
		}

	} // eo fun

	// Battery save lowers the frame rate while on.
	public void ToggleBatterySave () {
		// 1 minus the value flips between 0 and 1, and it stays in that range only if the stored
		// value was 0 or 1; a 2 would become -1.
		BatterySave = 1 - BatterySave;
		PlayerPrefs.SetInt ("batterysave", BatterySave);
		if (BatterySave == 1) {
			Application.targetFrameRate = 30;
			GoBatteryIcon.GetComponent<Image>().color = Color.black;
		}else{
			Application.targetFrameRate = 60;
			GoBatteryIcon.GetComponent<Image>().color = DefaultMenuButtonInactive;
		}
	} // eo fun

	// Performance mode turns the camera effects and the tilt off while on.
	public void TogglePerformanceMode () {
		// The same flip as battery save; the effects and the tilt are enabled only while the mode
		// is 0.
		PerformanceMode = 1 - PerformanceMode;
		PlayerPrefs.SetInt ("performancemode", PerformanceMode);
		glowFX.enabled = PerformanceMode == 0;
		vignetteFX.enabled = PerformanceMode == 0;
		gyro.enabled = PerformanceMode == 0;
		if (PerformanceMode == 1) {
			GoPerformanceIcon.GetComponent<Image>().color = Color.black;
		}else{
			GoPerformanceIcon.GetComponent<Image>().color = DefaultMenuButtonInactive;
		}
	} // eo fun

	public IEnumerator UpdateFovZoomOut() {
		// Tweens the field of view from its current value to 34.1 over 0.5 seconds and sends each
		// step to UpdateFovZoom. The 0.51 second wait lets a caller that yields on this coroutine
		// resume after the tween has ended.
		iTween.ValueTo(Camera.main.gameObject, iTween.Hash("from", Camera.main.fieldOfView, "to", 30 + 4.1f, "time", 0.5f, "onupdatetarget", gameObject, "onupdate", "UpdateFovZoom", "onstartparams", "currentfov", "easeType", "easeOutCubic" ));
		yield return new WaitForSeconds(0.51f);
	}

	public IEnumerator UpdateFovZoomIn() {
		// Same tween back to 30, the value that the zoom out starts 4.1 above.
		iTween.ValueTo(Camera.main.gameObject, iTween.Hash("from", Camera.main.fieldOfView, "to", 30f, "time", 0.5f, "onupdatetarget", gameObject, "onupdate", "UpdateFovZoom", "onstartparams", "currentfov", "easeType", "easeOutCubic" ));
		yield return new WaitForSeconds(0.51f);
	}

	public IEnumerator DelayTouchSingleEnabled() {
		// Sets touchSingleEnabled to true after 0.1 seconds; this coroutine never sets it to
		// false.
		yield return new WaitForSeconds(0.1f);
		touchSingleEnabled = true;
	}

	public IEnumerator EnableEaseCam() {
		float fov = Camera.main.fieldOfView;
		float animtime = 0.1f + 0.35f * ((60f - fov)/60f);
		animtime = 0.2f;
		// Yields for 0.25 seconds, since animtime is 0.2 when this line runs, whatever the field
		// of view was.
		yield return new WaitForSeconds(animtime + 0.05f);
	} // eo fun
} // eo class
