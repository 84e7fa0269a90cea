/*
 * Lays out the active elements in a row along local X, spaced by Offset and centred on zero, while
 * keeping their Y and Z. Inactive elements are skipped and keep their position. The script also
 * runs in edit mode, and by default it turns itself off after one pass.
 */
using System.Linq;
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts
{
    [ExecuteInEditMode]
    public class VerticalMiddleAlign : MonoBehaviour
    {
        public GameObject[] Elements;
        public float Offset;
        public bool DisableAfterFirstRun = true;

        private float _midPointX;

        public void Update()
        {
            var enabledGameObjects = ArrayCountEnabled(Elements);
            _midPointX = enabledGameObjects/2f;
            var enabledGameObjectsCount = 0;

            for (var i = 0; i < Elements.Length; i++)
            {
                var element = Elements[i];
                if (!element.activeSelf)
                {
                    enabledGameObjectsCount++;
                }
                else
                {
                    var pos = element.transform.localPosition;
                    // This is the index among active elements only, shifted so the row is centred.
                    // With three active elements the midpoint is 1.5, giving orders -1, 0 and 1,
                    // so X becomes -Offset, 0 and Offset.
                    var elementOrder = (i - enabledGameObjectsCount) - _midPointX + 0.5F;
                    var newPos = new Vector3(elementOrder*Offset, pos.y, pos.z);
                    element.transform.localPosition = newPos;
                }
            }

            // Turning the component off stops further Update calls until it is enabled again.
            if (DisableAfterFirstRun) enabled = false;
        }

        private static int ArrayCountEnabled(System.Collections.Generic.IEnumerable<GameObject> array)
        {
            return array.Count(go => go.activeSelf);
        }
    }
}
