/*
 * Runs a coroutine on a component added to a given GameObject and draws a yellow "Loading" label
 * for it while that component exists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Data_load : MonoBehaviour
{
    public string label;
    public int idx;

    public static void Load(GameObject go, int idx, string label, IEnumerator ieNumerator)
    {
        // The coroutine runs on this new component, so it stops if the component or its GameObject
        // is destroyed.
        Data_load load = go.AddComponent<Data_load>();
        load.label = label;
        load.idx = idx;
        load.StartCoroutine(ieNumerator);
    }

    public void OnGUI()
    {
        GUIStyle labelStyle = new GUIStyle("label");
        labelStyle.fontSize = 42;
        GUI.color = Color.yellow;
        // Each row is 42 pixels high to match the font size, so idx 0, 1, 2 stack labels at y 0,
        // 42, 84 without overlapping.
        GUI.Label(new Rect(0, idx * 42, Screen.width, Screen.height), "Loading " + label + "", labelStyle);
    }
}
