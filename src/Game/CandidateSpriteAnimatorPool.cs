/*
 * Pools candidate sprite animators placed under this object. The "GetCandidateSpriteAnimator"
 * query lends one out by GameObject name. The RETURN_CANDIDATE_SPRITE_ANIMATOR signal takes one
 * back by reparenting it here at zero local position. The resolver and listener are registered in
 * Awake and removed in OnDestroy.
 */
using UnityEngine;
using Common;
using Common.Query;
using Common.Signal;

namespace Game
{
	class CandidateSpriteAnimatorPool : MonoBehaviour 
	{
		[SerializeField] private tk2dSpriteAnimator[] animators = null;

		void Awake()
		{
			QuerySystem.RegisterResolver("GetCandidateSpriteAnimator", (request, result) =>
				{
					string name = request.GetParameter("Name") as string;
					result.Set(Find(name));
				});

			GameSignals.RETURN_CANDIDATE_SPRITE_ANIMATOR.AddListener(ReturnAnimator);
		}

		void OnDestroy()
		{
			QuerySystem.RemoveResolver("GetCandidateSpriteAnimator");
			GameSignals.RETURN_CANDIDATE_SPRITE_ANIMATOR.RemoveListener(ReturnAnimator);
		}

		/// <summary>
		/// Returns the first animator whose GameObject name matches exactly. When nothing matches,
		/// the assertion fires and null is the result.
		/// </summary>
		tk2dSpriteAnimator Find(string name)
		{
			for (int i = 0; i < animators.Length; i++)
			{
				if(animators[i].gameObject.name.Equals(name))
				{
					return animators[i];
				}
			}

			Assertion.Assert(false, "Can't find sprite animator for: " + name);
			return null;
		}

		/// <summary>
		/// The signal must carry the animator under "Animator". Resetting localPosition puts it
		/// back at the pool's origin wherever it was moved to.
		/// </summary>
		void ReturnAnimator(ISignalParameters parameters)
		{
			tk2dSpriteAnimator animator = parameters.GetParameter("Animator") as tk2dSpriteAnimator;
			animator.transform.parent = this.transform;
			animator.transform.localPosition = VectorUtils.ZERO;
		}

	}


}
