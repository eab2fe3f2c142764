using UnityEngine;

namespace Game
{
	public class EventDataCenter : MonoBehaviour
	{
	}
}
