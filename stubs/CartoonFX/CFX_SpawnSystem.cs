// Stand-in for Cartoon FX's spawn system: instead of taking an object from a pool, it hands out a new
// copy of the effect prefab and prints the effect's name.
using UnityEngine;

public static class CFX_SpawnSystem
{
	/// <summary>A new copy of the prefab, active if asked; null when there is no prefab.</summary>
	public static GameObject GetNextObject(GameObject prefab, bool activateObject)
	{
		if (prefab == null) return null;
		System.Console.WriteLine("[fx] " + prefab.name);
		var copy = (GameObject)Object.Instantiate(prefab);
		copy.SetActive(activateObject);
		return copy;
	}
}
