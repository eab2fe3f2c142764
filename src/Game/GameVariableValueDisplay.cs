/*
 * Writes the prefix followed by one game variable's value into a text label, once in Awake, so
 * later changes to the variable are not shown.
 */
using UnityEngine;
using UnityEngine.UI;


namespace Game
{
internal class GameVariableValueDisplay: MonoBehaviour
{
    [SerializeField]
    private Text label;

    [SerializeField]
    private string gameVariableId;

    [SerializeField]
    private string prefix;
    
    private void Awake()
    {
        Assertion.AssertNotNull(label);
        Assertion.AssertNotNull(gameVariableId);
        
        // A null prefix formats as an empty string.
        label.text = string.Format("{0}{1}", prefix, GameVariablesQuery.Get(gameVariableId));
    }
}
} // namespace Game
