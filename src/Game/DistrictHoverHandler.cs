/*
 * Hover callbacks that only write an enter or exit message to the Unity log.
 */
using UnityEngine;

namespace Game
{
    public class DistrictHoverHandler : MonoBehaviour {
        public void OnHoverEnter()
        {
            Debug.Log("Hover Enter");
        }

        public void OnHoverExit()
        {
            Debug.Log("Hover Exit");
        }
	}
}
