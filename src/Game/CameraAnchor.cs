/*
 * Keeps this object pinned to the centre, an edge or a corner of an orthographic camera's view, as
 * chosen by the two anchor enums. The camera comes from the inspector, or is looked up by name one
 * frame after Awake. CacheValues turns the camera's orthographic size and the screen size into
 * half-extents in world units, and Update adds the chosen half-extent to the camera position every
 * frame. ExecuteInEditMode makes it run in the editor as well.
 */
using UnityEngine;
using System.Collections;

namespace Game {
	[ExecuteInEditMode]
	public class CameraAnchor : MonoBehaviour {
		#region private properties
		[SerializeField]
		private Camera referenceCamera;

		[SerializeField]
		private string referenceCameraName;

		[SerializeField]
		[HideInInspector]
		private Transform cachedTransform;

		[HideInInspector]
		[SerializeField]
		private Transform cameraTransform;

		[SerializeField]
		private HorizontalAnchor horizontalAnchor = HorizontalAnchor.Center;

		[SerializeField]
		private VerticalAnchor verticalAnchor = VerticalAnchor.Middle;

		/// <summary>
		/// World units per screen pixel; for example, an orthographic size of 5 on a
		/// 1000-pixel-high screen gives 5 / 500 = 0.01.
		/// </summary>
		private float unitsPerPixel;
		private float top;
		private float bottom;
		private float left;
		private float right;
		#endregion

		#region private methods
		private void Awake() {
			ResolveCamera();
		}

		private void ResolveCamera() {
			if(referenceCamera == null) {
				if(!string.IsNullOrEmpty(referenceCameraName)) {
					StartCoroutine(ResolveCameraByName());
				}
			} else {
				CacheValues();
			}
		}

		private IEnumerator ResolveCameraByName() {
			// Defers the lookup by one frame, so it runs after this frame's Awake calls.
			yield return null;
			referenceCamera = Utils.GetRequiredComponent<Camera>(referenceCameraName);
			CacheValues();
		}

		private void CacheValues() {
			Assertion.Assert(referenceCamera.orthographic);

			cachedTransform = transform;
			cameraTransform = referenceCamera.transform;

			// These values are taken only once, so a later change to the screen size or the
			// orthographic size is not picked up.
			float halfScreenHeight = (Screen.height * 0.5f);
			unitsPerPixel = referenceCamera.orthographicSize / halfScreenHeight;

			top = referenceCamera.orthographicSize;
			bottom = -top;

			// Half the view width in world units; with 0.01 units per pixel, a 1920-pixel-wide
			// screen gives 9.6, so the left edge is at -9.6.
			right = unitsPerPixel * (Screen.width * 0.5f);
			left = -right;
		}

		private void Update() {
			// While no camera is known, resolution is tried again and no position is set.
			if(referenceCamera == null) {
				ResolveCamera();
				return;
			}

			if(cachedTransform == null) {
				cachedTransform = transform;
			}

			Vector3 newPosition = cachedTransform.position;

			// Only x and y follow the camera; z keeps its current value.
			newPosition.x = ResolveHorizontalPosition();
			newPosition.y = ResolveVerticalPosition();

			cachedTransform.position = newPosition;
		}

		private float ResolveHorizontalPosition() {
			if(cameraTransform == null) {
				cameraTransform = referenceCamera.transform;
			}

			float x = cameraTransform.position.x;

			// Center, like Middle below, falls to the default branch and keeps the camera's
			// coordinate.
			switch(horizontalAnchor) {
			case HorizontalAnchor.Left:
				x += left;
				break;
			case HorizontalAnchor.Right:
				x += right;
				break;
			default:
				break;
			}

			return x;
		}

		private float ResolveVerticalPosition() {
			if(cameraTransform == null) {
				cameraTransform = referenceCamera.transform;
			}

			float y = cameraTransform.position.y;

			switch(verticalAnchor) {
			case VerticalAnchor.Top:
				y += top;
				break;
			case VerticalAnchor.Bottom:
				y += bottom;
				break;
			default:
				break;
			}

			return y;
		}
		#endregion
	}
}
