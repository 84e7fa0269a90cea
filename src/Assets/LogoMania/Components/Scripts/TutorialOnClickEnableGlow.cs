/*
 * Handles a click on a tutorial answer. It plays the error sound, shows the glow and spawns an
 * explosion at this object's position. It then hides the child named Option and turns off this
 * object's collider.
 */
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts
{
    public class TutorialOnClickEnableGlow : MonoBehaviour
    {
        public GameObject Glow;
        public GameObject Explosion;
        private GameObject _option;
        private Transform _transform;

        public void Start()
        {
            _transform = GetComponent<Transform>();
            _option = transform.FindChild("Option").gameObject;
        }

        public void OnClick()
        {
            AudioController.Play("fx_error");

            Glow.SetActive(true);
            SpawnExplosion();
            DisableOption();
        }

        private void DisableOption()
        {
            _option.SetActive(false);
            // Turning off the collider stops further clicks, so the effect plays only once.
            collider.enabled = false;
        }

        private void SpawnExplosion()
        {
            var newObject = CFX_SpawnSystem.GetNextObject(Explosion, true);
            newObject.transform.position = _transform.position;
        }
    }
}
