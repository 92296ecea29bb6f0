/*
 * Describes one collectible puzzle card for an income maker: its tier, grid slot and platinum
 * sub-level, with a bonus percentage and puzzle size derived from the tier. Generate picks a
 * random income maker and inspects the player's gained cards for that maker to choose the next
 * tier. It then picks a random slot in that tier's grid, optionally skipping slots already held at
 * that tier.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

[DataContract]
public class ShoeBoxCard
{
    [DataMember]
    public string IncomeMakerType;

    [DataMember]
    public int Position;

    [DataMember]
    public AdditionalBonusLevel Level;

    [DataMember]
    public long PlatinumLevel;

    public ShoeBoxCard() { }
    public ShoeBoxCard(string incomeMakerType, int pos, AdditionalBonusLevel lvl, long platinumLevel)
    {
        IncomeMakerType = incomeMakerType;
        Position = pos;
        Level = lvl;
        PlatinumLevel = platinumLevel;
    }

    public float PercentBonus
    {
        get
        {
            // Platinum scales with its sub-level, so PlatinumLevel 2 gives 1000 + 2 * 100 = 1200.
            // Locked, Unlocked and any other value, such as None, give 0.
            switch (this.Level) {
                case AdditionalBonusLevel.Locked:
                    return 0;
                case AdditionalBonusLevel.Unlocked:
                    return 0;
                case AdditionalBonusLevel.Bronze:
                    return 100;
                case AdditionalBonusLevel.Silver:
                    return 300;
                case AdditionalBonusLevel.Gold:
                    return 600;
                case AdditionalBonusLevel.Platinum:
                    return 1000f + (this.PlatinumLevel * 100f);
                default:
                    return 0;
            }
        }
    }

    public int PuzzleWidth
    {
        get
        {
            // Side length of the puzzle grid per tier: 2 up to Bronze, 3 for Silver and Gold, 4
            // for Platinum. PuzzlePositionCount squares it, so Gold gives 9 slots. Generate
            // hardcodes the same 4/9/16 counts, so both places must change together.
            switch (Level) {
                case AdditionalBonusLevel.Locked:
                    return 2;
                case AdditionalBonusLevel.Unlocked:
                    return 2;
                case AdditionalBonusLevel.Bronze:
                    return 2;
                case AdditionalBonusLevel.Silver:
                    return 3;
                case AdditionalBonusLevel.Gold:
                    return 3;
                case AdditionalBonusLevel.Platinum:
                    return 4;
                default:
                    return 2;
            }
        }
    }

    public int PuzzlePositionCount
    {
        get
        {
            return PuzzleWidth * PuzzleWidth;
        }
    }
    
    public static ShoeBoxCard Generate(bool allNew = false)
    {
        // Randoming the income maker
        string maker = DbManager.GetRandomIncomeMaker();

        // Get all ShoeBoxCard related to the chosen income maker
        var boxes = PlayerData.Instance.GainedPuzzleCards.FindAll(b => b.IncomeMakerType == maker);

        // Default level and position
        var lvl = AdditionalBonusLevel.None;
        // Stays -1 when no slot can be picked, for example when lvl stays None or allNew filters
        // out every slot.
        var pos = -1;
        long platinumLvl = 0;

        // Determine the new card's level
        if (boxes != null && boxes.Count > 0) {
            // Platinum
            if (boxes.Any(b => b.Level == AdditionalBonusLevel.Platinum) || 
                boxes.Any(b => b.Level == AdditionalBonusLevel.Gold) && 
                boxes.Count(b => b.Level == AdditionalBonusLevel.Gold) == 9)
            {
                // The condition is met when any Platinum card exists or exactly nine Gold cards
                // exist. Because && binds before ||, the Gold Any check only pairs with the count,
                // and that count must be exactly nine.
                lvl = AdditionalBonusLevel.Platinum;

                // if already have lots of platinum cards
                if (boxes.Any(b => b.Level == AdditionalBonusLevel.Platinum))
                {
                    var platinums = boxes.FindAll(b => b.Level == AdditionalBonusLevel.Platinum);
                    // The max is taken over all of this maker's cards, but Generate builds
                    // non-Platinum cards with PlatinumLevel 0. It therefore yields the highest
                    // platinum sub-level reached.
                    var maxPlatinumLevel = boxes.Max(l => l.PlatinumLevel);

                    platinums = platinums.Where(b => b.PlatinumLevel == maxPlatinumLevel).ToList();

                    // if all max level platinum cards are filled
                    if (platinums.Count == 16) 
                    {
                        // Sixteen cards at the top sub-level open the next one: 16 cards at level
                        // 1 give platinumLvl 2, while 15 keep it at 1.
                        platinumLvl = maxPlatinumLevel + 1;
                    }
                    else
                    {
                        platinumLvl = maxPlatinumLevel;
                    }
                }
            }
            // Gold
            else if (boxes.Any(b => b.Level == AdditionalBonusLevel.Gold) ||
                     boxes.Count(b => b.Level == AdditionalBonusLevel.Silver) == 9)
            {
                // Reached by any Gold card that falls short of the Platinum rule, or by exactly
                // nine Silver cards.
                lvl = AdditionalBonusLevel.Gold;
            }
            // Silver
            else if (boxes.Any(b => b.Level == AdditionalBonusLevel.Silver) ||
                     boxes.Count(b => b.Level == AdditionalBonusLevel.Bronze) == 4)
            {
                // Reached by any Silver card or by exactly four Bronze cards; each tier below
                // follows the same pattern.
                lvl = AdditionalBonusLevel.Silver;
            }
            // Bronze
            else if (boxes.Any(b => b.Level == AdditionalBonusLevel.Bronze) ||
                     boxes.Count(b => b.Level == AdditionalBonusLevel.Unlocked) == 4)
            {
                lvl = AdditionalBonusLevel.Bronze;
            }
            else if (boxes.Any(b => b.Level == AdditionalBonusLevel.Unlocked) ||
                     boxes.Count(b => b.Level == AdditionalBonusLevel.Locked) == 4)
            {
                // If no branch matches, for example with only three Locked cards, lvl stays None.
                lvl = AdditionalBonusLevel.Unlocked;
            }
        }
        else { // Completely new card
            // A maker with no gained cards starts at Unlocked, not Locked.
            lvl = AdditionalBonusLevel.Unlocked;
        }

        // find free position
        var positions = new List<int>();
        // None and Locked have no case, so they leave the slot list empty.
        switch (lvl)
        {
            case AdditionalBonusLevel.Platinum:
                positions.AddRange(Enumerable.Range(0,16));
                break;
            case AdditionalBonusLevel.Gold:
                positions.AddRange(Enumerable.Range(0, 9));
                break;
            case AdditionalBonusLevel.Silver:
                positions.AddRange(Enumerable.Range(0, 9));
                break;
            case AdditionalBonusLevel.Bronze:
                positions.AddRange(Enumerable.Range(0, 4));
                break;
            case AdditionalBonusLevel.Unlocked:
                positions.AddRange(Enumerable.Range(0, 4));
                break;
        }

        if (allNew)
        {
            if (boxes != null && boxes.Count > 0)
            {
                // With allNew, a slot is dropped only if a card of the same tier already holds it;
                // a card of another tier at that slot does not block it. If every slot is held,
                // the list empties.
                positions = positions.Where(p => boxes.Any(b => b.Position == p && b.Level == lvl) == false).ToList();
            }

        }

        // randoming the position
        try
        {
            // The int overload of Random.Range excludes its upper bound, so any index is valid
            // while the list is non-empty. An empty list makes the indexing throw, and the catch
            // leaves pos at -1.
            pos = positions[UnityEngine.Random.Range(0, positions.Count)];
        }
        catch
        {
            Debug.Log("WTF Card c'mon!\n");
        }        

        // The card is returned even when pos is -1 or lvl is None.
        return new ShoeBoxCard(maker, pos, lvl, platinumLvl);
    }

    public string GetDebugString()
    {
        return IncomeMakerType + " | Pos: " + Position + " | " + Level + " | " + PlatinumLevel;
    }
}
