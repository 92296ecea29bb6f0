/*
 * Keeps a scene singleton that collects the CardController children below it on Awake. It
 * refreshes their sprites on request, matching a card by income maker type, and maps each bonus
 * tier to a color set in the inspector.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ShoeBoxManager : MonoBehaviour
{
    public static ShoeBoxManager Instance{ get; private set;}

    private List<CardController> cardControls;

    public Color LockedColor;
    public Color UnlockedColor;
    public Color BronzeColor;
    public Color SilverColor;
    public Color GoldColor;
    public Color PlatinumColor;

    void Awake()
    {
        // A later copy keeps the first object as Instance and skips collecting its own cards.
        if (Instance != null)
        {
            return;
        }

        Instance = this;
        // By default GetComponentsInChildren finds only active children, so cards inactive at
        // Awake are never refreshed.
        cardControls = GetComponentsInChildren<CardController>().ToList();
    }

    void OnEnable()
    {
    }

    public void UpdateCard(string incomeMakerType)
    {
        // Find returns null when no card has that type, and the next line then throws
        // NullReferenceException.
        var card = cardControls.Find(c => c.IncomeMakerType == incomeMakerType);
        card.UpdateSprites();
    }

    public void UpdateAllCards()
    {
        // Every refresh is skipped while QualityManager.CardBundle is null.
        if (QualityManager.CardBundle != null) cardControls.ForEach(c => { c.UpdateSprites(); });
    }

	public Color GetColor(AdditionalBonusLevel lvl)
	{
		// Colors are read from Instance, not from this object, so any copy returns the singleton's
		// colors. Levels with no case, such as None, fall back to LockedColor.
		switch (lvl) {
			case AdditionalBonusLevel.Locked:
				return Instance.LockedColor;
			case AdditionalBonusLevel.Unlocked:
				return Instance.UnlockedColor;
			case AdditionalBonusLevel.Bronze:
				return Instance.BronzeColor;
			case AdditionalBonusLevel.Silver:
				return Instance.SilverColor;
			case AdditionalBonusLevel.Gold:
				return Instance.GoldColor;
			case AdditionalBonusLevel.Platinum:
				return Instance.PlatinumColor;
			default:
				return Instance.LockedColor;
		}
	}
}
