// Stand-in for Unity Standard Assets' cross-platform input: the virtual axes that the on-screen joystick sets.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput;

public class Joystick : UnityEngine.MonoBehaviour { }

public static class CrossPlatformInputManager
{
    static readonly Dictionary<string, float> axes = new();
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static void SetAxis(string name, float value) => axes[name] = value;
}
