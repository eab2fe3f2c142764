/*
 * Keeps every child cloud in use: on the next physics step, any cloud that is not awake is
 * respawned at a random point in a band left or right of the center.
 */
using UnityEngine;
using System.Collections.Generic;

public class CloudsSimulator : MonoBehaviour
{
	private const float RANGE = 0.9f;
	private const float HALF_RANGE = 0.45f;

	[SerializeField]
	private List<CloudBehaviour> clouds = new List<CloudBehaviour>();

	// Use this for initialization
	private void Start()
	{
		// The serialized list is rebuilt from the children, by GetComponent on each one, only when
		// its count differs from the child count.
		if (clouds.Count != transform.childCount)
		{
			clouds.Clear();
			clouds.TrimExcess();

			for(int i = 0; i < transform.childCount; i++)
			{
				CloudBehaviour cloud = transform.GetChild(i).GetComponent<CloudBehaviour>();
				clouds.Add(cloud);
			}
		}
	}

	private void FixedUpdate()
	{
		for(int i = 0; i < clouds.Count; i++)
		{
			CloudBehaviour cloud = clouds[i];
			if (!cloud.awake)
			{
				// Even odds between the bands: x in [0.45, 0.9] on the right or [-0.9, -0.45] on
				// the left, y in [-0.9, 0.9], z zero.
				if (Random.value > 0.5)
				{
					cloud.Appear(new Vector3(Random.Range(HALF_RANGE, RANGE), Random.Range(-RANGE, RANGE)));
				}
				else
				{
					cloud.Appear(new Vector3(Random.Range(-RANGE, -HALF_RANGE), Random.Range(-RANGE, RANGE)));
				}
			}
		}
	}
}
