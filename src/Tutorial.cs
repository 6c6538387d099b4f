using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the tutorial pages one at a time, each until a tap. The pages run as a coroutine on the
/// GameLogic component, so that SkipTutorial's StopAllCoroutines stops them before it ends the tutorial.
/// </summary>
public class Tutorial : MonoBehaviour {

	private GameLogic game;
	private GameObject[] pages;

	public void StartTutorial () {
		game = GetComponent<GameLogic>();
		game.tutorialMode = true;
		game.GOTextTutorial.SetActive(true);
		game.GOSkipTutorial.SetActive(true);
		pages = new GameObject[] { game.GOTut1Bcg, game.GOTut2Bcg, game.GOTut3Bcg, game.GOTut4Bcg, game.GOTut5Bcg };
		game.StartCoroutine(ShowPages());
	} // eo fun

	IEnumerator ShowPages () {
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
		EndTutorial();
	} // eo fun

	// After the last page or a skip: the first-run tutorial starts play; one from the menu goes back to the board.
	public void EndTutorial () {
		if (game.FirstGame == 1) {
			game.ToggleTutorial();
		}else{
			foreach (GameObject page in pages) {
				page.SetActive(false);
			}
			game.GOTextTutorial.SetActive(false);
			game.GOSkipTutorial.SetActive(false);
			game.tutorialMode = false;
		}
	} // eo fun
} // eo class
