/*
 * Shows lives either as individual icons or, above a threshold, as a numeric label. Bind collects
 * the icons from Counter's children and sets the threshold to 4 in the main game and 6 otherwise.
 * A gain redraws at once. A loss spawns an explosion over the last visible icon or over the label,
 * then redraws from the saved lives a quarter second later.
 */
using System.Collections;
using Assets.LogoMania.Components.Scripts;
using UnityEngine;

public class SaveGameLiveCounterView : SaveGameLiveCounterViewViewBase
{
    public GameObject Counter;
    public GameObject AlternateCounter;
    public GameObject Explosion;

    private GameObject[] _counter;
    private UILabel _alternateCounterLabel;

    private int _previousLives = -1;
    /// <summary>
    /// Above this count the numeric label replaces the icons.
    /// </summary>
    private int _livesToSwitch = 6;

    public override void Bind()
    {
        if (GameModeFinder.IsMainGame)
        {
            _livesToSwitch = 4;
        }

        _counter = new GameObject[Counter.transform.childCount];
        for (int i = 0; i < Counter.transform.childCount; i++)
        {
            _counter[i] = Counter.transform.GetChild(i).gameObject;
        }

        _alternateCounterLabel = AlternateCounter.GetComponentInChildren<UILabel>();

        base.Bind();
    }

    public override void LivesChanged(int lives)
    {
        base.LivesChanged(lives);

        // Gains redraw at once. Losses, including an unchanged value, animate first on the counter
        // shown until then. The -1 start makes the first call a gain.
        if (_previousLives < lives)
        {
            UpdateCounter(lives);
        }
        else
        {
            // The choice uses the count shown before this change, so the explosion appears on
            // whichever display was visible.
            if (_previousLives > _livesToSwitch)
            {
                StartCoroutine(AnimateLossAlternateCounter());
            }
            else
            {
                StartCoroutine(AnimateLossCounter());
            }
        }

        _previousLives = lives;
    }

    private void UpdateCounter(int lives)
    {
        if (lives > _livesToSwitch)
        {
            Counter.SetActive(false);
            AlternateCounter.SetActive(true);

            // The label shows lives minus 3; with 9 lives it reads +6.
            _alternateCounterLabel.text = string.Format("+{0}", lives - 3);
        }
        else
        {
            Counter.SetActive(true);
            AlternateCounter.SetActive(false);
            // Only the first lives icons stay active; 2 lives with 4 icons shows icons 0 and 1.
            for (int i = 0; i < _counter.Length; i++)
            {
                _counter[i].SetActive(false);

                if (i < lives)
                {
                    _counter[i].SetActive(true);
                }
            }
        }
    }

    IEnumerator AnimateLossCounter()
    {
        Transform trans = null;
        // Searches from the end for the last active icon, which is the one about to go. If none is
        // active, the explosion keeps its spawn position.
        for (int i = _counter.Length - 1; i >= 0; i--)
        {
            if (_counter[i].activeSelf)
            {
                trans = _counter[i].transform;
                break;
            }
        }

        var explo = CFX_SpawnSystem.GetNextObject(Explosion, true);
        if (explo != null && trans != null)
        {
            explo.transform.position = trans.position;
        }

        yield return new WaitForSeconds(0.25f);
        // Redraws from SaveGame.Lives rather than from a passed value, so it shows the lives as
        // they are when the delay ends.
        UpdateCounter(SaveGame.Lives);
    }

    IEnumerator AnimateLossAlternateCounter()
    {
        var trans = _alternateCounterLabel.gameObject.transform;

        var explo = CFX_SpawnSystem.GetNextObject(Explosion, true);
        if (explo != null)
        {
            explo.transform.position = trans.position;
        }

        yield return new WaitForSeconds(0.25f);

        UpdateCounter(SaveGame.Lives);
    }
}
