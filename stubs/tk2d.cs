// Stand-in for 2D Toolkit (tk2d, outside and not served): the camera only holds its scaling setting,
// and a button sends its message when a touch is released on its object.
using UnityEngine;

public class tk2dCameraResolutionOverride
{
    public enum AutoScaleMode { None, StretchToFit }

    public AutoScaleMode autoScaleMode;
}

public class tk2dCamera : MonoBehaviour
{
    public tk2dCameraResolutionOverride CurrentResolutionOverride = new tk2dCameraResolutionOverride();

    public override string ToString() => base.ToString() + " " + CurrentResolutionOverride.autoScaleMode;
}

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";

    void OnMouseUp()
    {
        if (enabled && targetObject != null) targetObject.SendMessage(messageName);
    }
}
