using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.LogoMania.Components.Scripts.Analytics;

// DO NOT CHANGE LINES ABOVE THIS LINE
/// <summary>
/// Provides a loader implementation for the LogoManiaTutorial level
/// </summary>
public class LogoManiaTutorial : LogoManiaTutorialBase
{
	/// <summary>
	/// LogoManiaTutorial constructor
	/// </summary>
    public LogoManiaTutorial()
    {
        
    }

	/// <summary>
	/// Loads the level
	/// </summary>
	/// <param name="progress">Call this periodically to report progress to the system</param>
	/// <returns>Standard unity coroutine result</returns>
	public override IEnumerator Load(UpdateProgressDelegate progress)
	{
        // Don't wait on anything, just return done once we're out here

        //End of level load progress
        yield break;
	}
}
