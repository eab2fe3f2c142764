using System;
using System.Collections.Generic;

using UnityEngine;

namespace Game
{
	// Runs its actions when a touch that began on this object is released inside its bounds.
	public class BoundedTouchRoutines : MonoBehaviour
	{
		private readonly List<Action> touchReleasedInsideActions = new List<Action>();

		public void AddTouchReleasedInsideAction(Action action)
		{
			touchReleasedInsideActions.Add(action);
		}

		public void ReleaseTouchInside()
		{
			foreach(Action action in touchReleasedInsideActions.ToArray()) {
				action();
			}
		}
	}
}
