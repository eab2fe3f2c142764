/*
 * Moves a cloud sprite toward negative x while fading it in and out. Appear places and scales the
 * cloud and starts an iTween color fade from transparent to the configured color. Update then
 * slides the cloud toward its end point each frame and starts the fade-out once 80 percent of the
 * trip is covered. When the fade-out tween completes, iTween calls disappear by name, which clears
 * awake so a spawner can reuse the cloud.
 */
using UnityEngine;

public class CloudBehaviour : MonoBehaviour
{

	[SerializeField] 
	private Color color = Color.white;
	[SerializeField] 
	[Range(0.01f, 1.0f)]
	[Tooltip("How fast the cloud should move.")]
	private float movementSpeed = 0.1f;
	[SerializeField] 
	[Tooltip("Fade-in effect transition speed.")]
	[Range(0.0f, 5.0f)]
	private float fadeInSpeed = 2.0f;
	[SerializeField] 
	[Tooltip("Fade-out effect transition speed.")]
	[Range(0.0f, 5.0f)]
	private float fadeOutSpeed = 2.0f;
	[SerializeField] 
	[Tooltip("Size of the cloud.")]
	[Range(0.1f, 10.0f)]
	private float size = 1;
	[SerializeField] 
	[Tooltip("How far the cloud should travel in x-axis before hiding.")]
	[Range(0.1f, 2.0f)]
	private float distance = 1;

	private static readonly string[] CLOUD_SPRITE_NAMES = new string[] { "cloud1", "cloud2", "cloud3" };

	private tk2dSprite cloudSprite;
	/// <summary>
	/// Read by the spawner; true from Appear until the fade-out tween completes.
	/// </summary>
	public bool awake;
	/// <summary>
	/// Keeps Update from starting another fade-out tween on every frame after the 80 percent mark.
	/// </summary>
	private bool fadingOut;
	private Vector3 startPoint;
	private Vector3 endPoint;
	private float journeyLength;
	private float startTime;

	private Color transparentColor;

	// Use this for initialization
	void Awake()
	{
		cloudSprite = GetComponent<tk2dSprite>();
		awake = false;
		// Built once here, so changing color afterwards does not change the transparent end of
		// either fade.
		transparentColor = new Color(color.r, color.g, color.b, 0.0f);
	}

	// Update is called once per frame
	void Update()
	{
		if (awake)
		{
			float distCovered = (Time.time - startTime) * movementSpeed;
			// Example: movementSpeed 0.1 and distance 1 give a fraction of 0.8 after 8 seconds and
			// 1.0 after 10. Vector3.Lerp clamps past 1, so the cloud holds at the end point while
			// the fade finishes.
			float fractionOfJourney = distCovered / journeyLength;


			if (fractionOfJourney > 0.8 && !fadingOut)
			{
				FadeOut();
			}

			transform.position = Vector3.Lerp(startPoint, endPoint, fractionOfJourney);
		}
	}

	public void Appear(Vector3 position)
	{
		awake = true;
		fadingOut = false;
		startTime = Time.time;
		startPoint = position;
		// The cloud always travels distance units toward negative x, so journeyLength equals
		// distance.
		endPoint = new Vector3(position.x - distance, position.y, position.z);
		journeyLength = Vector3.Distance(startPoint, endPoint);
		cloudSprite.scale = Vector3.one * size;
		transform.position = position;

		// fadeInSpeed is passed as the tween time in seconds, so larger values fade more slowly.
		// SetSpriteColor is looked up by name on this object.
		iTween.ValueTo(cloudSprite.gameObject, iTween.Hash("time", fadeInSpeed,
		                                       "from", transparentColor,
		                                       "to", color,
		                                       "onupdate", "SetSpriteColor",
		                                       "onupdatetarget", gameObject));
	}

	private void SetSpriteColor(Color color)
	{
		cloudSprite.color = color;
	}

	private void FadeOut()
	{
		fadingOut = true;
		iTween.ValueTo(cloudSprite.gameObject, iTween.Hash("time", fadeOutSpeed,
		                                       "from", color,
		                                       "to", transparentColor,
		                                       "onupdate", "SetSpriteColor",
		                                       "oncomplete", "disappear",
		                                       "onupdatetarget", gameObject));
	}
	
	private void disappear()
	{
		awake = false;
	}
}
