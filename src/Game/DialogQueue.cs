/*
 * Keeps a list of dialogs fed by two game signals, and the head of the list is the dialog on
 * screen. Enqueue ignores a dialog that is already listed and shows a new one only when the list
 * was empty. Dequeue drops every entry with the given id, then shows the new head only if the
 * removed entry was the one on screen.
 */
using System.Collections.Generic;

using Common.Signal;
using UnityEngine;

namespace Game
{
	// Shows the queued dialogs one at a time, the next once the shown one is taken off.
	public class DialogQueue : MonoBehaviour
	{
		private readonly List<Dialog> dialogs = new List<Dialog>();

		private void Awake()
		{
			GameSignals.ENQUEUE_DIALOG.AddListener(Enqueue);
			GameSignals.DEQUEUE_DIALOG.AddListener(Dequeue);
		}

		private void OnDestroy()
		{
			GameSignals.ENQUEUE_DIALOG.RemoveListener(Enqueue);
			GameSignals.DEQUEUE_DIALOG.RemoveListener(Dequeue);
		}

		private void Enqueue(ISignalParameters parameters)
		{
			Dialog dialog = (Dialog)parameters.GetParameter("Dialog");
			if (dialogs.Contains(dialog))
			{
				return;
			}
			dialogs.Add(dialog);
			if (dialogs.Count == 1)
			{
				dialog.Show();
			}
		}

		private void Dequeue(ISignalParameters parameters)
		{
			string dialogId = (string)parameters.GetParameter("DialogId");
			bool shown = dialogs.Count > 0 && dialogs[0].DialogId == dialogId;
			dialogs.RemoveAll(dialog => dialog.DialogId == dialogId);
			if (shown && dialogs.Count > 0)
			{
				dialogs[0].Show();
			}
		}
	}
}
