/*
 * Runs a prize wheel that awards a number. When enabled, it shows the Roulette panel and resets
 * the wheel. StartSpinning picks a slot by weighted chance from the settings and tweens the wheel
 * through five turns plus that slot's angle. PostSpin then reads the slot back from the final
 * rotation, shows "+n", reports the number through ExecuteDismissGame and dismisses the panel
 * after a two-second pop-up. Update tilts the pointer while a slot boundary passes under it.
 */
using System;
using System.Collections;
using UnityEngine;

public class RouletteUnlockGameView : RouletteUnlockGameViewViewBase
{
    /// <summary>
    /// The values printed on the wheel, one per equal slice; their count sets the slice angle.
    /// </summary>
    public int[] Numbers;

    public Transform RouletteNumbers;
    public Transform Triangle;

    public Transform ResultPanel;

    /// <summary>
    /// 360 divided by the number of slots, set in Start; 8 numbers give 45 degrees.
    /// </summary>
    private float _divisionDegrees;
    private UILabel _result;
    private SettingsViewModel _settings;
    /// <summary>
    /// Only the first disable dismisses the panel here; later ones leave dismissal to Dismiss.
    /// </summary>
    private bool _firstRun = true;

    public override void AfterBind()
    {
        base.AfterBind();

        _settings = GameManager.Container.Resolve<SettingsViewModel>("Settings");
    }

    public override void Start()
    {
        base.Start();

        _divisionDegrees = 360f / Numbers.Length;

        _result = ResultPanel.GetComponentInChildren<UILabel>();
    }

    public override void EnabledChanged(bool unlockEnabled)
    {
        base.EnabledChanged(unlockEnabled);

        if (unlockEnabled)
        {
            PanelController.instance.EnterPanel("Roulette");
            ResetRouletteTransform();
        }
        else if (_firstRun)
        {
            PanelController.instance.DismissPanel("Roulette");
            _firstRun = false;
        }
    }

    void ResetRouletteTransform()
    {
        // Hides the result by scale, so Dismiss can grow it to full size with an elastic pop.
        ResultPanel.transform.localScale = Vector3.one * 0.00001f;
        RouletteNumbers.rotation = Quaternion.identity;
    }

    IEnumerator Dismiss()
    {
        AudioController.Play("fx_level_up");
        ResultPanel.scaleTo(1, Vector3.one, true).easeType = GoEaseType.ElasticOut;
        
        yield return new WaitForSeconds(2);
        
        AudioController.Play("fx_swoosh1");
        PanelController.instance.DismissPanel("Roulette");
    }
    
    /// <summary>
    /// Walks the running sum of the probabilities until it reaches a random draw in [0,1]. For
    /// example, weights 0.5, 0.3, 0.2 and a draw of 0.65 give sums of 0.5 and then 0.8, which
    /// returns index 1. When the weights add up to less than the draw, the last index is returned.
    /// </summary>
    int ChooseNumber()
    {
        var random = UnityEngine.Random.Range(0f, 1f);
        var sum = 0f;
        var index = 0;

        foreach (var probability in _settings.RouletteProbabilities)
        {
            var value = (float)probability;
            sum += value;
            if (sum >= random)
            {
                return index;
            }
            
            index++;
        }
        
        return index - 1;
    }

    public void StartSpinning()
    {
        var result = ChooseNumber();
        // Slots are counted clockwise from the top.
        float degree = _divisionDegrees * (Numbers.Length - 1 - result);

        float half = _divisionDegrees / 2;

        // Spins in the negative z direction through five full turns, then the slot's angle plus
        // half a slice so the pointer lands mid-slice. With 8 slots and result 2: degree = 45 * 5
        // = 225, so final = -1800 - 225 - 22.5 = -2047.5.
        var final = -360f * 5f - degree - half;
        var finalVector = new Vector3(0, 0, final);

        DebugTools.Log("Roulette rotation to: {0}", finalVector);
        var config = new GoTweenConfig();
        // The rotation is relative to the current one, which ResetRouletteTransform zeroes on each
        // enable.
        config.rotation(finalVector, true);
        config.setEaseType(GoEaseType.ExpoOut);
        config.onComplete(PostSpin);
        Go.to(RouletteNumbers, 3, config);
    }

    void PostSpin(AbstractGoTween tween)
    {
        // eulerAngles.z lies in [0,360). Continuing the example, -2047.5 reads as 112.5, and
        // floor(112.5 / 45) = 2 gives back the chosen slot.
        float degree = RouletteNumbers.localRotation.eulerAngles.z % 360;
        var index = Mathf.FloorToInt(degree / _divisionDegrees);

        DebugTools.Log("Roulette result: {0}", Numbers[index]);

        _result.text = string.Format("+{0}", Numbers[index]);

        ExecuteDismissGame(Numbers[index]);
        StartCoroutine(Dismiss());
    }

    public void Update()
    {
        // Within 3 degrees of a slot boundary the pointer is tilted 20 degrees; otherwise it rests
        // upright.
        float degree = RouletteNumbers.localRotation.eulerAngles.z % _divisionDegrees;
        float half = 3;

        if (!(half < degree && degree < _divisionDegrees - half))
        {
            Triangle.localRotation = Quaternion.Euler(0, 0, 20f);
        }
        else
        {
            Triangle.localRotation = Quaternion.identity;
        }
    }

    /// <summary>
    /// The angle is in radians.
    /// </summary>
    private Vector3 PolarToCartesian(float angle, float r)
    {
        return new Vector3(r * Mathf.Cos(angle), r * Mathf.Sin(angle), 0);
    }

    /// <summary>
    /// Editor gizmo that draws magenta unit-length spokes from the wheel's centre, one for each
    /// slice boundary.
    /// </summary>
    public void OnDrawGizmos()
    {
        if (RouletteNumbers == null) return;

        Gizmos.color = Color.magenta;

        var numDividors = Numbers.Length;
        float step = 360f / numDividors;

        var center = RouletteNumbers.transform.position;
        for (int i = 0; i < numDividors; i++)
        {
            Gizmos.DrawLine(center, center + PolarToCartesian(step * Mathf.Deg2Rad * i, 1));
        }
    }
}
