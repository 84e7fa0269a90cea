/*
 * Once at start, rescales this object by the gap between the aspect ratio of RootSize and that of
 * the screen.
 */
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts
{
    public class StretchProportional : MonoBehaviour
    {
        public Vector2 RootSize;

        private Transform _transform;

        public void Start()
        {
            _transform = GetComponent<Transform>();

            var screenSize = new Vector2(Screen.width, Screen.height);

            var rootRatio = RootSize.x / RootSize.y;
            var screenRatio = screenSize.x / screenSize.y;

            // Example: a root of 640x960 (0.667) on a 750x1334 screen (0.562) gives a factor of
            // 0.895. A screen wider than the root scales the object up.
            _transform.localScale = _transform.localScale * (1f - (rootRatio - screenRatio));
        }
    }
}
