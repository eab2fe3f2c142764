/*
 * Makes a sprite pulse. LeanTween scales it back and forth over cooldown seconds per leg, while
 * Update sets its alpha each frame from an ease-in-out curve that ping-pongs over game time.
 */
using UnityEngine;

namespace Game
{
    class BeachBehaviour : MonoBehaviour
    {
        [SerializeField]
        private bool invert;
        [SerializeField]
        private float maxSize = 1.05f;
        [SerializeField]
        private float cooldown = 3.0f;
        [SerializeField]
        private float alphaStart = 0.5f;
        [SerializeField]
        private float alphaEnd = 1.0f;

        private tk2dSprite sprite;
        private AnimationCurve curve;

        private void Start()
        {
            sprite = GetComponent<tk2dSprite>();
            // Inverted mode starts at maxSize and shrinks toward 1. Its alpha curve runs from 1.0
            // at 0.2 s to 0.5 at cooldown; alphaStart and alphaEnd are not used on this path.
            if (invert)
            {
                transform.localScale = Vector3.one * maxSize;
                LeanTween.scale(gameObject, Vector3.one, cooldown).setEase(LeanTweenType.easeInOutSine).setLoopPingPong();
                curve = AnimationCurve.EaseInOut(0.2f, 1.0f, cooldown, 0.5f);
                // PingPong wrap makes times past the last key bounce back; for example, with a 0
                // to 3 curve, Time.time 4 evaluates like 2.
                curve.preWrapMode = WrapMode.PingPong;
                curve.postWrapMode = WrapMode.PingPong;
            }
            else
            {
                LeanTween.scale(gameObject, Vector3.one * maxSize, cooldown).setEase(LeanTweenType.easeInOutSine).setLoopPingPong();
                curve = AnimationCurve.EaseInOut(0.0f, alphaStart, cooldown, alphaEnd);
                curve.preWrapMode = WrapMode.PingPong;
                curve.postWrapMode = WrapMode.PingPong;
            }
        }

        private void Update()
        {
            // Only alpha changes; the sprite's current RGB is kept.
            sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, curve.Evaluate(Time.time));
        }
    }
}
