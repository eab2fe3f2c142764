/*
 * Shows the model center's difficulty and opponent type in two labels. Each can be moved to its
 * next choice, wrapping round at the end; difficulties come from an inspector list and opponent
 * types from a query.
 */
using System;
using Common.Query;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The difficulty and the opponent's type, each stepped through its choices.
public class DifficultySettingsView : DifficultySettingsViewViewBase
{
    [SerializeField]
    private string[] difficulties;

    [SerializeField]
    private Text difficultyLabel;

    [SerializeField]
    private Text opponentTypeLabel;

    public override void DifficultyChanged(string value)
    {
        difficultyLabel.text = value;
    }

    public override void OpponentTypeChanged(string value)
    {
        opponentTypeLabel.text = value;
    }

    public void SelectNextDifficulty()
    {
        // A difficulty not in the list gives IndexOf -1, so the first is picked. With three
        // choices, the third wraps back to index 0.
        ExecuteSetDifficulty(difficulties[(Array.IndexOf(difficulties, ModelCenter.Difficulty) + 1) % difficulties.Length]);
    }

    public void SelectNextOpponentType()
    {
        OpponentTypeData[] types = QuerySystem.Query<OpponentTypeData[]>("GetAllOpponentTypes");
        int index = Array.FindIndex(types, type => type.Id == ModelCenter.OpponentType);
        ExecuteSetOpponentType(types[(index + 1) % types.Length].Id);
    }
}
