// Stand-in for the cross-platform input plug-in: its axes are the stand-in Input's axes.
using UnityEngine;

public static class CrossPlatformInput
{
    public static float GetAxis(string name)
    {
        return Input.GetAxis(name);
    }
}
