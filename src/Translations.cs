using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts GameLogic's labels into one language and keeps the choice as "Language". The indices are
/// Awake's: 0 German, 1 Spanish, 2 French, 3 Italian, 4 Portuguese, 5 Chinese (Simplified),
/// 6 Japanese, 7 Russian, 8 Turkish; English is GameLogic's own default text.
/// </summary>
public class Translations : MonoBehaviour {

	// great, congrats, nice, numbers, tap to start, tap to continue, equal numbers (both "oh no" labels)
	private string[][] labels = new string[][]{
		new string[]{"Super!", "Glückwunsch!", "Schön!", "Zahlen", "∙ tippe zum Starten ∙", "∙ tippe zum Fortfahren ∙", "\nOh nein!\nGleiche Zahlen\nauf verbundenen Kreisen!\n"},
		new string[]{"¡Genial!", "¡Felicidades!", "¡Bien!", "números", "∙ toca para empezar ∙", "∙ toca para continuar ∙", "\n¡Oh no!\nNúmeros iguales\nen nodos conectados!\n"},
		new string[]{"Génial !", "Félicitations !", "Bien !", "nombres", "∙ touchez pour commencer ∙", "∙ touchez pour continuer ∙", "\nOh non !\nNombres égaux\nsur des nœuds connectés !\n"},
		new string[]{"Grande!", "Congratulazioni!", "Bene!", "numeri", "∙ tocca per iniziare ∙", "∙ tocca per continuare ∙", "\nOh no!\nNumeri uguali\nsu punti collegati!\n"},
		new string[]{"Ótimo!", "Parabéns!", "Boa!", "números", "∙ toque para começar ∙", "∙ toque para continuar ∙", "\nAh não!\nNúmeros iguais\nem nós ligados!\n"},
		new string[]{"太棒了！", "恭喜！", "不错！", "数字", "∙ 点击开始 ∙", "∙ 点击继续 ∙", "\n哎呀！\n相连的圆圈\n数字相同！\n"},
		new string[]{"すごい！", "おめでとう！", "いいね！", "数字", "∙ タップしてスタート ∙", "∙ タップして続ける ∙", "\nああ！\nつながった円に\n同じ数字！\n"},
		new string[]{"Отлично!", "Поздравляем!", "Неплохо!", "числа", "∙ коснитесь, чтобы начать ∙", "∙ коснитесь, чтобы продолжить ∙", "\nО нет!\nРавные числа\nна соединённых кругах!\n"},
		new string[]{"Harika!", "Tebrikler!", "Güzel!", "sayılar", "∙ başlamak için dokun ∙", "∙ devam etmek için dokun ∙", "\nEyvah!\nBağlı dairelerde\naynı sayılar!\n"}
	};

	public void SetLanguageVoid (int n) {
		GameLogic game = GetComponent<GameLogic>();
		string[] label = labels[n];
		game.textGreat = label[0];
		game.textCongrats = label[1];
		game.textNice = label[2];
		game.textNumbers = label[3];
		game.textTapToStart = label[4];
		game.textTapToContinue = label[5];
		game.textOhNo = label[6];
		game.textOhNoNewbie = label[6];
		game.GONumbersLabel.GetComponent<Text>().text = game.textNumbers;
		game.langNo = n;
		PlayerPrefs.SetInt("Language", n);
	} // eo fun
} // eo class
