/*
 * Hides one answer option when the save game marks it disabled. Awake finds the option view on the
 * same object and the texture on the child named Option. After bind, a coroutine waits for the
 * option view to be initialized and then replays all three saved flags. Each
 * DisabledOptionNChanged acts only when this option's number is N, hiding the texture and turning
 * off the collider.
 */
using System.Collections;
using UnityEngine;
using Assets.Code.ViewModel.Generated;

public class SaveGameDisableLogoView : SaveGameDisableLogoViewViewBase
{
    private LogoManiaOptionView _optionView;
    private UITexture _optionTexture;

    public override void Awake()
    {
        base.Awake();
        _optionView = GetComponent<LogoManiaOptionView>();
        var option = transform.FindChild("Option");
        _optionTexture = option.gameObject.GetComponent<UITexture>();
    }

    public override void AfterBind()
    {
        base.AfterBind();

        StartCoroutine(DisableOnLaunch());
    }

    private IEnumerator DisableOnLaunch()
    {
        // Checked once per frame; the three flags are replayed only after Initialized becomes
        // true.
        while (!_optionView.Initialized)
        {
            yield return null;
        }

        DisabledOption1Changed(SaveGame.DisabledOption1);
        DisabledOption2Changed(SaveGame.DisabledOption2);
        DisabledOption3Changed(SaveGame.DisabledOption3);
    }

    public override void DisabledOption1Changed(bool value)
    {
        base.DisabledOption1Changed(value);
        if (_optionView.OptionNumber == 1)
        {
            DisableOption(value);
        }
    }

    public override void DisabledOption2Changed(bool value)
    {
        base.DisabledOption2Changed(value);
        if (_optionView.OptionNumber == 2)
        {
            DisableOption(value);
        }
    }

    public override void DisabledOption3Changed(bool value)
    {
        base.DisabledOption3Changed(value);
        if (_optionView.OptionNumber == 3)
        {
            DisableOption(value);
        }
    }

    private void DisableOption(bool value)
    {
        _optionTexture.enabled = !value;
        // Turning off the collider stops the option from receiving clicks while it is hidden.
        collider.enabled = !value;
    }
}
