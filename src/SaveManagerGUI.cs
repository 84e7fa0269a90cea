/*
 * Draws two fixed labels, "Level: " and "Lives: ", without any values.
 */
using UnityEngine;

public class SaveManagerGUI : MonoBehaviour
{
    public void Start()
    {
    }

    public void OnGUI()
    {
        GUILayout.Label("Level: ");
        GUILayout.Label("Lives: ");
    }
}
