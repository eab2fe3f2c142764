using UnityEngine;

using Common.Signal;

namespace Game
{
	// Switches the localization to the language that CHANGE_LANGUAGE names by its index.
	public class LanguageChangeHandler : MonoBehaviour
	{
		private void Awake()
		{
			GameSignals.CHANGE_LANGUAGE.AddListener(ChangeLanguage);
		}

		private void OnDestroy()
		{
			GameSignals.CHANGE_LANGUAGE.RemoveListener(ChangeLanguage);
		}

		private void ChangeLanguage(ISignalParameters parameters)
		{
			LocalizationCenter.SetLanguage((int)parameters.GetParameter(SignalParameterKeys.INDEX));
		}
	}
}
