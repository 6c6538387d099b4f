/*
 * Declares the shared state of the GameLogic MonoBehaviour. It holds Inspector references to scene
 * and UI objects, player setting switches, and per-ring sums, move counts and flags. It also holds
 * camera, touch and fog parameters, and fixed tables of colors, effect values, number triples and
 * localized tips. Because the class is partial, every other part of GameLogic reads and writes
 * these same fields, so renaming or retyping one touches all of them. Unity serializes the public
 * fields, so their initializers are only defaults that saved scene values override, while private
 * fields start from the values written here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;
using UnityStandardAssets.ImageEffects;

public partial class GameLogic : MonoBehaviour {
	/// <summary>
	/// Header and Space only group and space the following fields in the Inspector; they change
	/// nothing at runtime.
	/// </summary>
	[Header ("World Map GO ")]
	[Space (5)]
	public GameObject GOMap;
	/// <summary>
	/// GOLight is public like GOMap, so both are wired in the Inspector rather than looked up in
	/// code here.
	/// </summary>
	public Light GOLight;
	public int SetNight = 0;
	public int ZenMode = 0;				// no moves calculation
	public int BatterySave = 0;		// script ignores screen updates unless required, reduces battery and cpu usage
	public int PerformanceMode = 0;// effects, gyro and complex map not in use, also add script ignores screen updates unless required, reduces battery and cpu usage
	public int ContrastMode = 0;	// high contrast rings
	public int NewbieLevels = 0;	// let users pass first 16 levels, on every next unlock
	/// <summary>
	/// level has no initializer, so a new component starts at 0 unless the scene stores another
	/// value.
	/// </summary>
	public int level;
	private int LostInARow;
	/// <summary>
	/// randomNumber and randomNumberNext are public and therefore serialized and visible in the
	/// Inspector, while randomNumberPrev below is private and always starts at 0.
	/// </summary>
	public int randomNumber;
	public int randomNumberNext;
	private int randomNumberPrev;
	private int randomArraySet;
	private int randomArrayGroup;
	private int score;
	private int counter;
	public int ringsWon;
/// <summary>
/// Both effect types come from the standard image-effects namespace imported above; with no
/// initializer, the two references are null until assigned.
/// </summary>
private BloomOptimized glowFX;
private VignetteAndChromaticAberration vignetteFX;
	
	[Header ("Interface GO")]
	[Space (5)]
	public GameObject GOCanvas;
	public GameObject GOMenusCanvas;
	public GameObject GOMenu;
	public GameObject GOResetConfirmationPopup;
	public GameObject GOHardmodePopup;
	public GameObject GOCreditsPopup;
	public GameObject GOLanguagePopup;
	public GameObject GOMenuButtonIcon;
	/// <summary>
	/// GOGameOverCenter and GOGameOverHidden are two separate Inspector references, and nothing in
	/// this class links one to the other.
	/// </summary>
	public GameObject GOGameOverCenter;
	public GameObject GOGameOverHidden;
	public GameObject GOGameOverBcg;
	public GameObject GOMenuBcg;
	public GameObject GOConfirmBcg;
	public GameObject GOBackground;
	public GameObject GOMenuBcgL1;
	public GameObject GOMenuBcgL2;
	public GameObject GOButtonOpenMenu;
	public GameObject GOButtonDistractionFree;
	public GameObject GOButtonDistractionLabel;
	public GameObject GOButtonTakeScreenshot;
	public GameObject GOButtonCloseMenu;
	public GameObject GOButtonSoundToggleImage;
	public GameObject GOButtonMusicToggleImage;
	public GameObject GOButtonNightToggleImage;
	public GameObject GOButtonChallengeToggleImage;
	public GameObject GOButtonZenToggleImage;
	public GameObject GoBatteryIcon;
	public GameObject GoPerformanceIcon;
	public GameObject GOBcgIntroMask;
	public GameObject ImgProgress;
	public GameObject ImgProgressMenu;
	public GameObject labelProgress;
	public GameObject GOPanoramaTutorial;
	public GameObject GOPanoramaTutorialBtn;
	public GameObject GOHardmodeBcg;
	public GameObject GOTut1Bcg;
	public GameObject GOTut2Bcg;
	public GameObject GOTut3Bcg;
	public GameObject GOTut4Bcg;
	public GameObject GOTut5Bcg;
	public int panoramaTutorialRotated;
	public int hardModeTutorialshowed;
	public int lostSeries;
	/// <summary>
	/// menuRotated is public, while the four rotation counters after it are private; all five start
	/// at 0.
	/// </summary>
	public int menuRotated = 0;
	private int gameoverRotated = 0;
	private int creditsRotated = 0;
	private int languageRotated = 0;
	private int resetPopupRotated = 0;
	private bool quickInstruction;
	private int latestRingTouched;
	/// <summary>
	/// Each of the six rings has a parallel set of fields in this class: a sum, a stored move
	/// count, a success flag, a label object, a shadow object, a moveTo flag, a move count and a
	/// start angle. A change to how one ring is handled usually needs the same change in all six.
	/// </summary>
	[Header ("Rings controls")]
	[Space (5)]
	public int sumRingOne;
	public int sumRingTwo;
	public int sumRingThree;
	public int sumRingFour;
	public int sumRingFive;
	public int sumRingSix;
	/// <summary>
	/// These private copies are not serialized and start at 0, unlike the public
	/// movesRingOne…movesRingSix fields further down, which start at 3.
	/// </summary>
	private int movesRingOneStored;
	private int movesRingTwoStored;
	private int movesRingThreeStored;
	private int movesRingFourStored;
	private int movesRingFiveStored;
	private int movesRingSixStored;
	/// <summary>
	/// The six success flags are private bools, so each starts false on every new instance.
	/// </summary>
	private bool successRingOne;
	private bool successRingTwo;
	private bool successRingThree;
	private bool successRingFour;
	private bool successRingFive;
	private bool successRingSix;
	[Header ("Audio")]
	[Space (5)]
	public AudioSource[] triangles;
	[Header ("UI Gameover ")]
	[Space (5)]
	public GameObject GOGameOver;
	/// <summary>
	/// GOGameOverBcgL1 and GOGameOverBcgL2 mirror the GOMenuBcgL1 and GOMenuBcgL2 pair declared
	/// under the interface header.
	/// </summary>
	public GameObject GOGameOverBcgL1;
	public GameObject GOGameOverBcgL2;
	public GameObject GOGameOverShield;
	public GameObject GOOutOfMoves;
	public GameObject GOBadMove;
	public string BadNumber;
	[Header ("UI Menus & Game")]
	[Space (5)]
	public GameObject GOGreat;
	public GameObject GOTextTutorial;
	public GameObject GOTextTutorialHigher;
	public GameObject GOSkipTutorial;
	public GameObject GOrandomNumber;
	public GameObject GOrandomNumberNext;
	public GameObject GONumberNextLabel;
	public GameObject GOscore;
	public GameObject GOGOscore;
	public GameObject GOGamesLeft;
	public GameObject GONewRecord;
	public GameObject GOBestScore;
	public GameObject GOBestScoreSecond;
	public GameObject GOBestScoreThird;
	/// <summary>
	/// bestscore is private and starts at 0; the three GOBestScore objects above it are only
	/// display references.
	/// </summary>
	private int bestscore;
	public GameObject GOMenuBestscore;
	public GameObject GOBcgGradient;
	public GameObject GOBcgGradientSky;
	public GameObject GOBarLeft;
	public GameObject GOBarRight;
	public GameObject GOlevelText;
	public GameObject TextMenuLabel;
	public GameObject TextScoreLabel;
	public GameObject RandomNumberTextChild;
	public GameObject GOTipText;
	public GameObject GOTipWelcomeText;
	public GameObject GOTipWelcomeTextHelper;
	public GameObject GONumbersLabel;
	public GameObject GOWOnRingBucket;
	public GameObject GOQInstrButton;
	public GameObject GOQInstrButtonIcon;
	public GameObject GOQInstr;
	/// <summary>
	/// The six ring label objects below pair one to one with sumRingOne…sumRingSix.
	/// </summary>
	[Header ("UI Rings ")]
	[Space (5)]
	public GameObject GOsumRingOne;
	public GameObject GOsumRingTwo;
	public GameObject GOsumRingThree;
	public GameObject GOsumRingFour;
	public GameObject GOsumRingFive;
	public GameObject GOsumRingSix;
	[Space (5)]
	public GameObject GOBar12;
	/// <summary>
	/// Nine bar objects follow, each named with a pair of digits from 1 to 6.
	/// </summary>
	public GameObject GOBar13;
	public GameObject GOBar26;
	public GameObject GOBar23;
	public GameObject GOBar24;
	public GameObject GOBar34;
	public GameObject GOBar35;
	public GameObject GOBar45;
	public GameObject GOBar46;
	/// <summary>
	/// TriangleDefaultColor and the later TriangleColorDefault are distinct serialized fields
	/// despite their similar names, so they can hold different colors; check which one a change
	/// needs.
	/// </summary>
	public Color TriangleDefaultColor;
	/// <summary>
	/// Three sprites for the triangle images are set in the Inspector, alongside the three triangle
	/// objects that follow.
	/// </summary>
	public Sprite TriangleImg;
	public Sprite TriangleWonImg;
	public Sprite TrianglostImg;
	public GameObject GOtriangleOne;
	public GameObject GOtriangleTwo;
	public GameObject GOtriangleThree;
	[Space (5)]
	public GameObject GOShadowRingOne;
	public GameObject GOShadowRingTwo;
	public GameObject GOShadowRingThree;
	public GameObject GOShadowRingFour;
	public GameObject GOShadowRingFive;
	public GameObject GOShadowRingSix;
	public Color TriangleColorDefault;
	public Color TriangleColorInactive;
	/// <summary>
	/// The six moveTo flags are public bools, so they are serialized and start false on a new
	/// component.
	/// </summary>
	public bool moveToRingOne;
	public bool moveToRingTwo;
	public bool moveToRingThree;
	public bool moveToRingFour;
	public bool moveToRingFive;
	public bool moveToRingSix;
	[Header ("UI Misc")]
	[Space (5)]
	private GameObject RandomNumberClone;
	/// <summary>
	/// The Header just above sits on the private RandomNumberClone; the public references from here
	/// on are the ones wired in the Inspector.
	/// </summary>
	public GameObject GOIndicator;
	public GameObject GOSumIndicator;
	public GameObject GOMovesIndicator;
	public GameObject GOTutorialIndicator;
	public GameObject GONumberOverflow;
	public GameObject GOMovesCounter;
	public GameObject GOMovesLabel;
	public GameObject GOPanoramaIcon;
	public GameObject GOTitleImage;
	/// <summary>
	/// The length of WonColors comes entirely from the Inspector; nothing in this class fixes it.
	/// </summary>
	public Color[] WonColors;
	private Color presentBcgColor;
	private float tempHue;
	private float tempSat;
	private float tempBri;
	private Color idleGOsumRingOneColor;
	private int scenery;
	private int prevRandomNext;
	private bool distractionFree;
	private float fogCurrent;
	private Vector3 currentMouseClickWorldSpace;
	public GameObject GOLookAtTarget;
	public int altGameMode;
	/// <summary>
	/// The tap fields start as false, 0 and 0.0 by C# defaults, since none has an initializer.
	/// </summary>
	private bool touchSingleEnabled;
	private int tapCount;
	private float doubleTapTimer;
	private ParticleSystem ps;
	private int justRandomNumber;
	private int anotherChance;
	private int tutorialStep1;
	private int tutorialStep2;
	private int tutorialStep3;
	private int tutorialStep4;
	private int tutorialStep5;
	private bool movesTouchDown;
	private bool numbersTouchDown;
	/// <summary>
	/// The explicit 0.0f is the same value the field would get by default.
	/// </summary>
	private float fingerStartTime = 0.0f;
	private bool isSwipe;
	private int iconRotated;
	private int loopmode;
	private int seenPanorama;
	private bool zoomExitMode;	// trigger world ring with special care, no direct next level move
	private bool justWonRing;
	private bool isTraveling;
	public bool tutorialMode; // pause game for first ever moment

	// defaults
	private int movesStart = 33;		// game lenght
	/// <summary>
	/// movesAdvanceBonus starts at the same 33 as movesStart, while the single, triple and quad
	/// bonuses are 1, 1 and 3.
	/// </summary>
	private int movesAdvanceBonus = 33;
	private int movesSingleBonus = 1;
	private int movesTripleBonus = 1;
	private int movesQuadBonus = 3;
	/// <summary>
	/// travelTime is a private constant-like value of 5 that the Inspector cannot change.
	/// </summary>
	private float travelTime = 5f;
	/// <summary>
	/// The base offsets are 24 and 40, while their calculated counterparts start at 1, so the two
	/// pairs hold different values until something recomputes the calculated ones.
	/// </summary>
	private float GOMapDistanceOffset = 24f;
	private float GOMapAngleOffset = 40f;
	private float calculatedGOMapDistanceOffset = 1f;
	private float calculatedGOMapAngleOffset = 1f;

	//Find out where the mouse pos is
	private Vector3 mouse_pos;
	//Target of the Camera
	private Transform target;
	/// <summary>
	/// object_pos, like mouse_pos and target above it, is private and unserialized; target is a
	/// Transform reference and is null until assigned.
	/// </summary>
	private Vector3 object_pos;
	//Store the movement of the mouse
	private float screenXpos;
	private float screenYpos;
	private float cameraOffsetX;
	private float cameraOffsetY;
	/// <summary>
	/// pressureApplied and pressureAppliedToExit are ints, not floats, and both start at 0.
	/// </summary>
	private int pressureApplied;
	private int pressureAppliedToExit;
	/// <summary>
	/// iosBridge and gyro below are private references with no initializer, so each is null until
	/// assigned.
	/// </summary>
	private IOSBridge iosBridge;
	/// <summary>
	/// langNo starts at 0. motivateLow has 11 rows: English (20 tips), Polish (18), German (20),
	/// French, Japanese, Chinese, Italian and Spanish (14 each), then three rows of 4 entries. An
	/// index that is valid in the English row, such as 17, is out of range in every row of 14 or
	/// fewer.
	/// </summary>
	public int langNo = 0;
	public Animation GOMapAnim;
	private TiltController gyro;
	private int storedRing1;
	/// <summary>
	/// tempZoomFovUpdated and tempZoomFov both start at 55, so the two agree until one of them is
	/// changed.
	/// </summary>
	public float tempZoomFovUpdated = 55f;
	// new controls
	private float latestCamXPos;
	private float latestCamYPos;
	private bool justForceTouched;
	/// <summary>
	/// The rotation fields are public and serialized. Unlike _targetRotation, which is set to
	/// Quaternion.identity, currentRotation has no initializer, so a fresh instance holds the
	/// all-zero quaternion rather than identity until it is assigned.
	/// </summary>
	public Vector2 currentPosition;
	public Vector2 pastPosition;
	public float currentRotationX;
	public float currentRotationY;
	public Quaternion currentRotation;
	public Vector3 currentRotationV3;
	/// <summary>
	/// These rotation and offset floats are private and start at 0.
	/// </summary>
	private float rotationX;
	private float rotationY;
	private float rotationZ;
	private float camTFZoomOffsetX;
	private float camTFZoomOffsetY;

	[Header ("Game settings")]
	[Space (5)]
	public int FirstGame = 1;
	/// <summary>
	/// FirstGame, SetSound, SetMusic and Newbie all start at 1 on a new component, unlike the mode
	/// switches at the top, which start at 0.
	/// </summary>
	public int SetSound = 1;
	public int SetMusic = 1;
	public int Newbie = 1;
	/// <summary>
	/// Highest level index the game progresses to. Each levelNumbers entry serves two consecutive levels,
	/// so 84 entries cover levels up to about 167. levelCap = 83 therefore stays well inside the
	/// table.
	/// </summary>
	private int levelCap = 83;
	/// <summary>
	/// sceneryCap is 29, and arrayFx has 34 rows indexed 0 to 33.
	/// </summary>
	private int sceneryCap = 29;
	/// <summary>
	/// scoreT and scoreL are private and fixed at 1 and 2.
	/// </summary>
	private int scoreT = 1;
	private int scoreL = 2;
	/// <summary>
	/// moves starts at 33, the same value as movesStart; both are private.
	/// </summary>
	private int moves = 33;
	/// <summary>
	/// isNewGame starts true on every instance because it is private and not serialized.
	/// </summary>
	private bool isNewGame = true;
	
	/// <summary>
	/// The Fog values are public, so editing these initializers does not change a scene that
	/// already saved its own values; the serialized values win. Every arrayFx row also starts with
	/// -44, the same as the FogStart default.
	/// </summary>
	[Header ("Fog")]
	[Space (5)]
	public int FogStart = -44;
	public int FogEnd = 160;
	[Space (3)]
	public int FogStartTemp = -130;
	public int FogEndTemp = 150;
	
	/// <summary>
	/// indicatorDistance and the per-ring values below are public, so the Inspector can override
	/// these defaults.
	/// </summary>
	public float indicatorDistance = 18f;
	/// <summary>
	/// All six rings start with 3 moves.
	/// </summary>
	public int movesRingOne = 3;
	public int movesRingTwo = 3;
	public int movesRingThree = 3;
	public int movesRingFour = 3;
	public int movesRingFive = 3;
	public int movesRingSix = 3;
	/// <summary>
	/// All six start angles are 252.
	/// </summary>
	public float startAngleOne = 252f;
	public float startAngleTwo = 252f;
	public float startAngleThree = 252f;
	public float startAngleFour = 252f;
	public float startAngleFive = 252f;
	public float startAngleSix = 252f;

	[Header ("UI Colors ")]
	[Space (5)]
	public Color DefaultColor = new Color(12/255f, 183/255f, 163/255f, 1f);
	/// <summary>
	/// Each channel is written as an 8-bit value over 255f, which yields a float from 0 to 1. The f
	/// suffix matters: with integer division, 12/255 would be 0. For example, 12/255f ≈ 0.047 and
	/// 183/255f ≈ 0.718. DefaultColorStored starts identical to DefaultColor.
	/// </summary>
	public Color DefaultColorStored = new Color(12/255f, 183/255f, 163/255f, 1f);
	public Color DefaultBcgColor = new Color (231/255f, 231/255f, 231/255f, 1f);
	/// <summary>
	/// FailureColor (155, 0, 65) is a darker tone than FailureBcgColor (255, 0, 102).
	/// </summary>
	public Color FailureColor = new Color(155/255f, 0/255f, 65/255f, 1f);
	public Color FailureBcgColor = new Color(255/255f, 0/255f, 102/255f, 1f);
	public Color DefaultGameOverBcgColor = new Color(238/255f, 243/255f, 243/255f, 1f);
	/// <summary>
	/// DefaultMenuBcgColor (12, 184, 164) differs from DefaultColor by one step in green and blue,
	/// and DefaultMenuButtonInactive repeats it exactly.
	/// </summary>
	public Color DefaultMenuBcgColor = new Color(12/255f, 184/255f, 164/255f, 1f);
	public Color DefaultMenuButtonInactive = new Color(12/255f, 184/255f, 164/255f, 1f);
	/// <summary>
	/// WonColor mixes forms: green is the literal 0.3, while red is 51/255f = 0.2 and blue is
	/// 102/255f = 0.4.
	/// </summary>
	public Color WonColor = new Color (51/255f, 0.3f, 102/255f, 1f);
	/// <summary>
	/// StartColor is a dark grey (51 of 255 on each channel), and StartTextColor is a lighter grey
	/// (153).
	/// </summary>
	public Color StartColor = new Color (51/255f, 51/255f, 51/255f, 1f);
	public Color StartTextColor = new Color (153/255f, 153/255f, 153/255f, 1f);
	/// <summary>
	/// Both private colors use alpha 218/255f ≈ 0.855, so they are partly transparent. One is near
	/// white and the other near black.
	/// </summary>
	private Color BcgGradientStored = new Color (251/255f, 253/255f, 253/255f, 218/255f);
	private Color BlackTrans = new Color (1/255f, 1/255f, 1/255f, 218/255f);
	/// <summary>
	/// advCycle is private and starts at 1.
	/// </summary>
	private int advCycle = 1;
	/// <summary>
	/// The 33 here matches the limit stated in the first English tip of motivateLow, so changing
	/// one leaves the tip text out of step with it.
	/// </summary>
	private int sumCap = 33;	// cap of sum on rings
	private float fogStep = 30f;	// gap between levels parameters change

	// set of coorect modifiers by level [fogStart, cameraDistance, camera Field of View]
	private float[][] arrayFx = new float[][]{
		new float[]{-44, 115.5f, .55f},
		new float[]{-44, 149f, .35f},
		new float[]{-44, 123, .65f},
		new float[]{-44, 180, .6f},
		new float[]{-44, 175, .59f},
		new float[]{-44, 60, 1.164f},
		new float[]{-44, 175, 1.03f},
		new float[]{-44, 198, .65f},
		new float[]{-44, 162, .767f},
		new float[]{-44, 145, .568f},
		new float[]{-44, 199, 1.12f},
		new float[]{-44, 139, .661f},
		new float[]{-44, 131, .6611f},
		new float[]{-44, 146, 1.5612f},
		new float[]{-44, 135, .6613f},
		new float[]{-44, 185, .4614f},
		new float[]{-44, 160, .6615f},
		new float[]{-44, 118, .8616f},
		new float[]{-44, 150, .6617f},
		new float[]{-44, 130, .7618f},
		new float[]{-44, 125, 1.2619f},
		new float[]{-44, 140, .662f},
		new float[]{-44, 110, .6621f},
		new float[]{-44, 180, .6622f},
		new float[]{-44, 175, .6623f},
		new float[]{-44, 120, .6624f},
		new float[]{-44, 188, .7625f},
		new float[]{-44, 200, .6626f},
		new float[]{-44, 125, .8327f},
		new float[]{-44, 122, .6628f},
		new float[]{-44, 165, .6629f},
		new float[]{-44, 165, .663f},
		new float[]{-44, 165, .6631f},
		new float[]{-44, 165, .6632f}
	};
	// set of correct solutions per current "super level", which is every second level as "missing 3rd number" is reusable
	private int[][] levelNumbers = new int[][]{
		new int[]{1,2,3}, new int[]{2,3,4}, new int[]{1,3,5}, new int[]{1,4,9}, new int[]{-1,2,4},
		new int[]{2,4,5}, new int[]{-1,3,6}, new int[]{2,6,7}, new int[]{-1,6,8}, new int[]{3,5,9},
		new int[]{-2,1,4}, new int[]{-1,2,5}, new int[]{3,5,6}, new int[]{-3,3,7}, new int[]{1,4,8},
		new int[]{2,8,9}, new int[]{-3,2,4}, new int[]{-2,2,5}, new int[]{1,3,6}, new int[]{-1,5,7},
		new int[]{-3,1,8}, new int[]{2,3,9}, new int[]{-1,1,4}, new int[]{-3,4,5}, new int[]{2,5,6},
		new int[]{-2,5,7}, new int[]{3,4,8}, new int[]{-1,4,9}, new int[]{1,2,4}, new int[]{-1,3,5},
		new int[]{4,5,6}, new int[]{-1,4,7}, new int[]{-2,3,8}, new int[]{-4,3,9}, new int[]{1,3,4},
		new int[]{-2,4,5}, new int[]{3,4,6}, new int[]{2,4,7}, new int[]{1,5,8}, new int[]{-1,2,9},
		new int[]{-3,1,4}, new int[]{3,4,5}, new int[]{-4,1,6}, new int[]{1,3,7}, new int[]{-3,2,8},
		new int[]{3,5,9}, new int[]{-4,2,4}, new int[]{1,2,5}, new int[]{-3,2,6}, new int[]{1,5,7},
		new int[]{-3,4,8}, new int[]{-1,7,9}, new int[]{-4,1,5}, new int[]{2,3,6}, new int[]{-2,1,7},
		new int[]{1,2,8}, new int[]{-3,5,9}, new int[]{2,3,5}, new int[]{-2,5,6}, new int[]{1,4,7},
		new int[]{-4,1,8}, new int[]{-1,2,9}, new int[]{1,4,5}, new int[]{-1,2,6}, new int[]{-4,1,7},
		new int[]{1,3,8}, new int[]{-4,4,9}, new int[]{-2,3,5}, new int[]{1,5,6}, new int[]{-3,2,7},
		new int[]{1,6,8}, new int[]{-4,5,9}, new int[]{-1,3,5}, new int[]{1,2,6}, new int[]{-4,5,7},
		new int[]{2,4,8}, new int[]{1,3,9}, new int[]{-2,2,5}, new int[]{-3,4,6}, new int[]{2,3,7},
		new int[]{-2,5,8}, new int[]{-1,5,9}, new int[]{-3,2,1}
	};

	// motivational popups
	private string[][] motivateLow = new string[][]{
		new string[]{"You can add up the numbers up to 33.", "When the sum of two connected nodes equals the third – you color it.", "Color all 6 nodes to advance to the next level.", "Colored nodes behave like normal nodes. You can add numbers to them.", "The game is over when numbers on any connected nodes are equal.", "Puzzles too simple?? Choose the \"challenge mode\" from the menu.", "In challenge mode, when you color a node it doesn't reset to 0 – the sum stays on.", "You can turn the challenge mode on or off anytime in the menu.", "There is no time limit in Cotrio. Sit back, relax and play at your own pace.", "You get extra moves with every node you color.", "You can quickly view hints by pressing the '?' button in the bottom right corner of the screen.", "Access tutorial anytime from the menu.", "You can color a corner node by combining the two remaining other corner nodes.", "Each level has a unique set of three numbers. Higher levels get more challenging.", "Each generated number is always different than the previous one.", "You can make combos and color two or more nodes simultaneously.", "Press the button in the bottom left corner of the screen to enter the photo mode. Press it again to exit.", "When in the photo mode, pinch in or out to zoom, pan with your finger or firmly press* on the screen to zoom and explore the world (*3D Touch support required).", "To adjust the background visibility while playing, drag two fingers vertically along the screen.", "You can take screenshots in the photo mode by pressing the circle button."},
		new string[]{"Możesz zresetować postępy i zacząć grę od nowa.", "Możesz dodawać numery na kołach aż do 33. Dodając do 33 kolejny numer zerujesz go.", "Kolorujesz koło, kiedy zrówna się sumie dwóch innych połączonych z nim kół.", "Zaczynasz każdą rundę z 33 ruchami.\nZdobywasz dodatkowe ruchy za każde pokolorowane koło.", "Pokolorowane koła zachowują się normalnie, możesz dodawać do nich kolejne numery.", "Gra jest zbyt prosta? Aktywuj \"tryb wyzwania\" w menu.", "W trybie wyzwania - kiedy pokolorujesz koło, liczba na nim pozostaje.", "Możesz aktywować lub wyłączyć tryb wyzwania w menu w dowolnym momencie.", "Aby zobaczyć wskazówki, podczas gry naciśnij przycisk \"?\" ", "Możesz pokolorować koła na wierzchołkach sumując pozostałe 2 wierzchołki.", "Kolejny wylosowany numer będzie zawsze inny niż obecny.", "Możesz tworzyć kombinację aby pokolorować 2 i więcej koł naraz!", "Przycisk w lewym-dolnym narożniku ekranu przenosi w tryb fotograficzny. Naciśnij tam ponownie aby go opuścić.", "Aby zrobić zdjęcie w trybie fotograficznym naciśnij okrągły przycisk na dole.", "Każdy poziom to unikalny zestaw 3 liczb, z czasem poziom trudności rośnie.", "Aby kontrolować widocznośc tła podczas gry, przesuwaj 2 palce w górę/dół.", "Lubisz tą grę\nProszę oceń na App Store, lub podziel ze znajomymi.", "Grając umiejętnie możesz zdobywać kilka wierzchołków w jednym ruchu."},
		new string[]{"Du kannst die Zahlen in einem Kreis bis zum Wert von 33 addieren.", "Wird die Summe von zwei Kreisen dem dritten Kreis im Dreieck gleich - du färbst den!", "Färbe alle 6 Kreise, um weiter zu gehen.", "Gefärbte Kreise verhalten sich normal, du kannst die nächsten Zahlen hinzufügen", "Das Spiel ist verloren, wenn die Zahlen in zwei nebeneinander liegenden Kreisen den gleichen Wert haben.", "Ist das Spiel zu einfach? Aktiviere Herausforderungsmodus im Menü.", "Wenn einen Kreis im Herausforderungsmodus gefärbt ist, stellt die Zahl nicht auf Null.", "Herausforderungsmodus kannst Du im Menü im beliebigen Moment ausschalten.", "In Cotrio gibt es kein Zeitbegrenzung...du kannst dich entspannen und in eigenem Stil spielen.", "Du gewinnst zusätzlichen Zug für jeden gefärbten Kreis.", "Du kannst den Hinweisen folgen - berühre \"?\" in der rechten unteren Ecke.", "Tutorial findest du im Menü.", "Du kannst einen Kreis färben, wenn die Summe zwei anderer Kreise im Dreieck dem Dritten gleich ist.", "Nächste Zahl wird immer anders als vorherige.", "Du kannst Kombinationen bilden, um zwei oder mehrere Kreise auf einmal färben!", "Die Taste in der linken unteren Ecke aktiviert Fotomodus. Berühre wieder, um dies zu schließen.", "Im Fotomodus ziehe zwei Finger zusammen oder auseinander, um ein Bild entsprechend zu verkleinern oder zu vergrößern, wische Finger über das Bildschirm oder nutze 3D Touch, um die neuen Welten zu entdecken.", "Um die Sichtbarkeit des Hintergrundes während Spiel anzupassen, wische zwei Finger vertikal oben/unten.", "Du kannst ein Foto im Fotomodus machen, indem du die runde Taste unten drückst.", "Jeder Level ist ein einmaliger Satz von drei Zahlen."},
		new string[]{"Vous pouvez ajouter des nombres aux nœuds jusqu’à 33\u00A0fois.", "Un nœud se colorie quand il est égal à la somme des nombres sur deux autres nœuds connectés.", "Les nœuds coloriés se comportent de la même façon. Leurs nombres s’ajoutent et se cumulent toujours.", "Ce jeu est trop facile\u00A0? Testez le mode défi dans le menu.", "En mode défi, si vous coloriez un nœud, les numéros dessus ne se remettent pas à 0 mais restent.", "Activez/désactivez à tout moment le mode défi depuis le menu.", "Obtenez des conseils en appuyant sur le bouton “?” à l’écran.", "Combiner 3\u00A0nœuds d’angle permet de colorier un nœud.", "Le nombre suivant est toujours différent du précédent.", "Il est possible de créer des combinaisons pour colorier simultanément 2\u00A0nœuds ou plus.", "Appuyez sur un bouton au coin gauche de l’écran pour entrer en mode photo, appuyez de nouveau pour quitter.", "Prenez des captures d’écran en mode photo en appuyant sur le bouton cercle au milieu.", "Chaque niveau comporte une série de 3\u00A0nombres.", "Faites glisser 2\u00A0doigts vers le haut ou vers le bas pour faire disparaître l’arrière-plan en jouant."},
		new string[]{"33まで円の数字を足し続けられます", "色を塗るには2つの繋がってる円の合計が3つ目と同じである必要があります", "円は色を塗っても引き続き数字を足していくことができます", "簡単すぎるって？メニューからチャレンジモードに挑戦しよう", "チャレンジモードでは円に色を塗っても数字が0に戻ってはくれません", "チャレンジモードのON/OFFはメニューでいつでも行なえます", "ヒントを見るには「?」ボタンを押して下さい", "角の3個の円を合計すると色を塗れます", "次の数字は必ず前の数字とは異なります", "コンボを起こして同時に2個以上の円に色を塗ることも可能です", "左下のボタンを押すとフォトモードに入れます（再度押すと閉じます）", "フォトモードでは中心の丸ボタンを押すとスクリーンショットが撮れます", "各レベルには異なる3種類の数字が用意されてます", "指2本を上下のどちらかにスライドすると背景がフェードします"},
		new string[]{"您可以将圆圈上的数字相加得到33 ", "当其他两个相连圆圈上的数字之和等于第三个时，\n 您将点亮该圆圈。 ", "已点亮的圆圈正常运行。\n 您仍然可以在其上添加和相加数字 ", "游戏太简单了？\n 在菜单中进入挑战模式 ", "在挑战模式下，当您点亮圆圈时，上面的数字不会重置为0，但计数仍保持不变。 ", "您可以随时在菜单中打开/关闭挑战模式 ", "点击屏幕上的“？”按钮可以查看提示 ", "您可以组合3个对角的圆圈来点亮一个圆圈 ", "新数字总与之前的数字不同 ", "您可以组合配对，\n 同时点亮2个或多个圆圈 ", "按屏幕左下角的按钮进入照片模式，再按一次退出 ", "点击照片模式中间的圆圈按钮获取截图 ", "用两只手指向上或向下滑动以在游戏时调整背景亮度", "每个关卡都有一组独特的3个数字 "},
		new string[]{"Ad ogni punto puoi aggiungere numeri fino a raggiugnere un massimo di 33.", "Un punto viene colorato quando la somma degli altri due punti connessi lo equivale.", "I punti colorati si comportano normalmente. Puoi sempre aggiungere numeri.", "Il livello di gioco è troppo semplice? Attiva la modalità sfida nel menu.", "Quando colori un punto nella modalità sfida, il numero non si ripristina sullo zero, ma rimane come è.", "La modalità sfida può essere disattivata in ogni momento nel menu.", "Visualizza i suggerimenti premendo il tasto '?' ", "Puoi colorare un punto combinando 3 punti in un angolo.", "Il numero successivo è sempre diverso dal precedente.", "Puoi creare una combinazione per colorare 2 o più punti contemporaneamente.", "Premi il bottone nell'angolo in basso a destra dello schermo per entrare in modalità foto. Premi di nuovo per uscire.", "Effettua uno screenshot in modalità foto ammaccando il bottone al centro.", "Ogni livello ha un unico gruppo di 3 numeri.", "Fai scorrere le due dita su e giu per sfumare lo sfondo mentre stai giocando."},
		new string[]{"Puedes añadir hasta 33 números en nodos.", "Cuando la suma de dos nodos sea el número de un nodo, podrás colorear este último.", "Los nodos coloreados son iguales. Puedes seguir añadir y apilar números sobre ellos.", "¿Demasiado fácil para ti? Prueba el modo desafío en el menú.", "En el modo desafío, cuando coloreas un nodo el número no baja a 0, sino que se queda como está.", "Puedes activar o desactivar el modo desafío en el menú en cualquier momento.", "Pulsa el botón ? para recibir pistas.", "Puedes colorear un nodo combinando tres nodos de esquina.", "El siguiente número siempre será distinto al anterior.", "Puedes hacer diferentes combinaciones para colorear dos nodos a la vez.", "Para abrir el modo foto, pulsa el botón de la esquina inferior izquierda. Pulsa otra vez para cerrarlo.", "Pulsa el círculo del centro para hacer capturas de pantalla.", "Cada nivel tiene tres sets de números únicos.", "Desliza dos dedos arriba y abajo para difuminar el fondo mientras juegas."},
		new string[]{"CN tip1", "CN tip1", "CN tip1", "CN tip2"},
		new string[]{"RU", "RU", "RU", "RU"},
		new string[]{"PT", "PT", "PT", "PT"}
	};

	// set of labels
	public string textGreat = "Great!";
	/// <summary>
	/// These labels are public, so the Inspector can replace the English defaults per scene. The
	/// localized tips, by contrast, live in motivateLow.
	/// </summary>
	public string textCongrats = "Congratulations!";
	public string textNice = "Nice!";
	public string textNumbers = "numbers";
	public string textTapToStart = "∙ tap to start ∙";
	public string textTapToContinue = "∙ tap to continue ∙";
	/// <summary>
	/// textOhNo and textOhNoNewbie start as identical strings, each wrapped in leading and trailing
	/// line breaks.
	/// </summary>
	public string textOhNo = "\nOh no!\nEqual numbers\non connected nodes!\n";
	public string textOhNoNewbie = "\nOh no!\nEqual numbers\non connected nodes!\n";

	// swipe & zoom
	private Vector2 fingerStartPos = Vector2.zero;
	/// <summary>
	/// A movement that has to satisfy both limits must cover at least 200 units within 0.5 seconds,
	/// an average of 400 units per second.
	/// </summary>
	private float minSwipeDist = 200f;
	private float maxSwipeTime = 0.5f;
	/// <summary>
	/// The two screen offsets start equal at 2, and zoomFactor halves them to 1 when it is applied
	/// as a multiplier.
	/// </summary>
	private float zoomScreenOffsetX = 2f;
	private float zoomScreenOffsetY = 2f;
	private float zoomFactor = 0.5f;
	/// <summary>
	/// maxDevicePressure is a private float fixed at 1.
	/// </summary>
	private float maxDevicePressure = 1f;
	/// <summary>
	/// Both zoom speeds are 0.5 and public, so the Inspector can tune them separately.
	/// </summary>
	public float perspectiveZoomSpeed = 0.5f;
	public float orthoZoomSpeed = 0.5f;
	/// <summary>
	/// tempZoomFov starts at 55, the same value as tempZoomFovUpdated.
	/// </summary>
	public float tempZoomFov = 55f;

	// dynamic change of speed in update
	private Quaternion _targetRotation = Quaternion.identity;

	// remote sound triggers
	private int feedAudio = 1;
	
}
