using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace Game
{
	// The openers of one notification type: shown at once on the player's turn, kept during the opponent's until the player's turn starts.
	public class NotificationOpenerHandler<T> where T : ViewBase, IRecyclable, Initializable
	{
		private readonly NotificationCenterViewBase owner;
		private readonly Transform container;
		private readonly string prefabName;
		private readonly Action<ViewModel> remove;

		private readonly List<ViewModel> stored = new List<ViewModel>();
		private readonly List<T> opened = new List<T>();

		public NotificationOpenerHandler(NotificationCenterViewBase owner, Transform container, string prefabName, Action<ViewModel> remove)
		{
			this.owner = owner;
			this.container = container;
			this.prefabName = prefabName;
			this.remove = remove;
		}

		public void AddView(ViewModel model)
		{
			// Before the first turn, during the game's setup, no candidate has the turn yet.
			CandidateViewModel current = owner.NotificationCenter.ModelCenter.CandidatesManager.CurrentCandidate;
			if (current == null || current.IsAiControlled())
			{
				stored.Add(model);
				return;
			}
			Open(model);
		}

		public void AddAllStoredNotifications()
		{
			foreach (ViewModel model in stored)
			{
				Open(model);
			}
			stored.Clear();
		}

		public void RemoveView(ViewModel model)
		{
			stored.Remove(model);
			T view = opened.Find(opener => opener.ViewModelObject == model);
			if (view != null)
			{
				opened.Remove(view);
				view.Recycle();
			}
		}

		// The openers shown so far go, and their notifications with them.
		public void ClearOpenedViews()
		{
			foreach (T view in opened.ToArray())
			{
				remove(view.ViewModelObject);
				RemoveView(view.ViewModelObject);
			}
		}

		private void Open(ViewModel model)
		{
			T view = (T)owner.InstantiateView(prefabName, model);
			view.transform.SetParent(container);
			opened.Add(view);
			view.Init();
		}
	}
}
