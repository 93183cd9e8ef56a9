/*
 * Clears every PlayerPrefs entry on each frame this component runs.
 */
using System;
using UnityEngine;

[Serializable]
public class DeleteAllPrefs : MonoBehaviour
{
    public string Attention = string.Empty;

    public void Update() => PlayerPrefs.DeleteAll();

    public void Main()
    {
    }
}
