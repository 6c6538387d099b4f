using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the tutorial pages one at a time, each until a tap. The pages run as a coroutine on the
/// GameLogic component, so that SkipTutorial's StopAllCoroutines stops them.
/// </summary>
public class Tutorial : MonoBehaviour {

	private GameLogic game;

	public void StartTutorial () {
		game = GetComponent<GameLogic>();
		game.tutorialMode = true;
		game.GOTextTutorial.SetActive(true);
		game.GOSkipTutorial.SetActive(true);
		game.StartCoroutine(ShowPages());
	} // eo fun

	IEnumerator ShowPages () {
		GameObject[] pages = { game.GOTut1Bcg, game.GOTut2Bcg, game.GOTut3Bcg, game.GOTut4Bcg, game.GOTut5Bcg };
		foreach (GameObject page in pages) {
			page.SetActive(true);
			// the tap that opened this page is not the one that closes it
			do {
				yield return null;
			} while (!Input.GetMouseButtonDown(0));
			page.SetActive(false);

			// RePlay has started the game meanwhile
			if (!game.tutorialMode) {
				yield break;
			}
		}

		// The first-run tutorial starts play; one from the menu goes back to the board.
		if (game.FirstGame == 1) {
			game.ToggleTutorial();
		}else{
			game.GOTextTutorial.SetActive(false);
			game.GOSkipTutorial.SetActive(false);
			game.tutorialMode = false;
		}
	} // eo fun
} // eo class
