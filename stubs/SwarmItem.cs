// Stand-in for echo17's Swarm Item Manager: an item that goes back to its pool, hidden, when killed or recycled.
using UnityEngine;

public class SwarmItem : MonoBehaviour
{
	public void Kill()
	{
		gameObject.SetActive(false);
	}

	public void Recycle()
	{
		Kill();
	}
}
