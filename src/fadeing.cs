/*
 * Covers the screen with a texture whose alpha each OnGUI call moves toward 0 or 1 in the
 * direction beginfade sets, and loading a level turns it toward transparent.
 */
using UnityEngine;

public class fadeing : MonoBehaviour 
{
    public Texture fadingin;

    public float fadespeed = 0.8f;
    private int drawdepth = -1000;
    private float alpha = 1.0f;
    private int fadedirection = -1;

    void OnGUI()
    {
        alpha += fadedirection * fadespeed * Time.deltaTime;
        // From alpha 1 at speed 0.8, the texture turns fully transparent after 1.25 seconds.
        alpha = Mathf.Clamp01(alpha);

        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        GUI.depth = drawdepth;

        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadingin);
    }
    public float beginfade(int direction)
    {
        fadedirection = direction;
        return (fadespeed);
    }
    void OnLevelWasLoaded(int level)
    {
        beginfade(-1);
    }
}
