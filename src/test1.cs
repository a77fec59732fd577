/*
 * Draws a 100 by 20 button with a label and an icon at the top-left corner; its click result is
 * ignored.
 */
using System;
using UnityEngine;

[System.Serializable]
public class test1 : MonoBehaviour
{
    public Texture icon;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.Button(new Rect(0, 0, 100, 20), new GUIContent("Click me", this.icon));
    }
}
