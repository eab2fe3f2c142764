/*
 * One row in a list of save slots. It shows a file name, stripes its toggle's normal color by
 * index parity, and on selection dispatches SELECT_SAVE_SLOT with the row's name and index. The
 * row is a pooled SwarmItem and is released through Recycle.
 */
using UnityEngine;
using UnityEngine.UI;

using Game;

using Common;
using Common.Fsm;
using Common.Signal;

namespace Game
{
	class PersistenceItemRow : MonoBehaviour
	{
		private static Color32 PRIMARY_COLOR = new Color32(219, 222, 255, 255);
		private static Color32 ALTERNATE_COLOR = new Color32(230, 236, 255, 255);

		[SerializeField]
		private GameObject rootView;
		[SerializeField]
		private Toggle toggle;
		[SerializeField]
		private Image backgroundImage;
		[SerializeField]
		private Text fileNameLabel;
		
		public int index;
		public string fileName;

		private SwarmItem swarmItem;
		
		void Awake()
		{
			Assertion.AssertNotNull(backgroundImage);
			Assertion.AssertNotNull(fileNameLabel);

			swarmItem = GetComponent<SwarmItem>();
		}

		public void UpdateDisplay(int index, string fileName)
		{
			this.index = index;
			this.fileName = fileName;
			this.fileNameLabel.text = fileName;

			ColorBlock colors = toggle.colors;
			// Even rows use the primary color and odd rows the alternate color.
			colors.normalColor = index % 2 == 0 ? PRIMARY_COLOR : ALTERNATE_COLOR;
			toggle.colors = colors;
		}

		public void Show()
		{
			rootView.Activate();
		}

		public void Hide()
		{
			rootView.Deactivate();
		}

		public void Recycle()
		{
			swarmItem.Kill();
		}

		public void Select(bool isOn)
		{
			// The isOn argument is not read, so every call dispatches. Parameters are cleared
			// first because the signal object is shared.
			Signal signal = GameSignals.SELECT_SAVE_SLOT;
			signal.ClearParameters();
			signal.AddParameter("Name", fileName);
			signal.AddParameter("Index", index);
			signal.Dispatch();
		}
	}
}
