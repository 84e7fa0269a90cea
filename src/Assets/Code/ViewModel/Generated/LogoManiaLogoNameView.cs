/*
 * Puts the logo name, upper-cased, on the UILabel of the same GameObject. With Wait set, the text
 * changes after a one-second delay. In challenge mode the component disables itself after binding.
 */
namespace Assets.Code.ViewModel.Generated {
	using UnityEngine;
	using System.Collections;
	using Assets.LogoMania.Components.Scripts;
	
	public class LogoManiaLogoNameView : LogoManiaLogoNameViewViewBase
	{
        public bool Wait = false;
	    private UILabel _label;

        public override void Awake()
        {
            base.Awake();
            _label = GetComponent<UILabel>();
        }

	    public override void AfterBind()
	    {
	        base.AfterBind();
	        if (GameModeFinder.IsChallenge)
	        {
	            enabled = false;
	        }
	    }

		public override void NameChanged(string value)
		{
			base.NameChanged(value);
            
            // A null name leaves the label showing its previous text.
            if(value == null) {
                return;
            }

			if (Wait)
            {
                // Each change starts its own delayed update, so quick successive names land in the
                // order they were requested, one second later each.
                StartCoroutine(WaitBeforeChange(value));
            }
            else
            {
                _label.text = value.ToUpper();
            }
            
		}

        private IEnumerator WaitBeforeChange(string value)
        {
            yield return new WaitForSeconds(1f);
            _label.text = value.ToUpper();
        }
	}
}
