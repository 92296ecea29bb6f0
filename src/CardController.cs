using System.Linq;
using UnityEngine;

/// <summary>
/// Shows an income maker's puzzle card; its SpriteRenderer children are the puzzle positions in order.
/// </summary>
public class CardController : MonoBehaviour {
	public string IncomeMakerType;

	// A position held by a card of the highest level gained takes that level's colour, the rest Locked.
	public void UpdateSprites() {
		var cards = PlayerData.Instance.GainedPuzzleCards.FindAll(c => c.IncomeMakerType == IncomeMakerType);
		var top = cards.Select(c => c.Level).DefaultIfEmpty(AdditionalBonusLevel.Locked).Max();
		var pieces = GetComponentsInChildren<SpriteRenderer>();
		var sprite = QualityManager.CardBundle.LoadAsset<Sprite>(IncomeMakerType);

		for (int i = 0; i < pieces.Length; i++) {
			pieces[i].sprite = sprite;
			pieces[i].color = ShoeBoxManager.Instance.GetColor(cards.Any(c => c.Level == top && c.Position == i) ? top : AdditionalBonusLevel.Locked);
		}
	}
}
