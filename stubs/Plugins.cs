// Plain stand-ins for the asset-store plug-ins that src/ uses, not the plug-ins themselves:
// NGUI's UILabel, the EMTransition screen effect (drawing it is the renderer's part) and
// SocialConnector's share sheet, which prints what a phone's sheet would get.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class EMTransition : MonoBehaviour { }

public static class SocialConnector
{
    public static void Share(string text, string url, string imagePath = null)
    {
        Console.WriteLine("Share: " + text + " | " + url + (imagePath == null ? "" : " | " + imagePath));
    }
}
