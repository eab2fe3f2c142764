/*
 * Threaten action resolver view; on Awake it takes the StaffActionToggleDisplay from its own game
 * object and asserts that it exists.
 */
using Game;
using UnityEngine;
using UnityEngine.UI;

public class ThreatenActionResolverView : ThreatenActionResolverViewViewBase 
{
	public StaffActionToggleDisplay actionToggle;
	
	public override void Awake()
	{
		base.Awake();
		
		actionToggle = GetComponent<StaffActionToggleDisplay>();
		Assertion.AssertNotNull(actionToggle);
	}
}
