/*
 * Shows a concern as an icon, chosen by concern name, next to a numeric value. UpdateDisplay sets
 * both, and either one can be updated alone.
 */
using UnityEngine;
using UnityEngine.UI;
using Common.Query;

namespace Game
{
    public class SimpleConcernDisplay : MonoBehaviour
    {
        [SerializeField] private IconDisplay iconDisplay;
        [SerializeField] private Text valueLabel;

        private void Awake()
        {
            Assertion.AssertNotNull(this.iconDisplay);
            Assertion.AssertNotNull(this.valueLabel);
        }

        public void UpdateDisplay(string concernName, int value)
        {
            UpdateIcon(concernName);
            UpdateValue(value);
        }

        public void UpdateIcon(string concernName)
        {
            this.iconDisplay.UpdateDisplay(concernName);
        }

        /// <summary>
        /// The number is shown as is, without sign or other formatting.
        /// </summary>
        public void UpdateValue(int value)
        {
            this.valueLabel.text = value.ToString();
        }
    }
}
