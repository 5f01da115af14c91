using UnityEngine;

// The size of the NGUI root in UI units, and points in its coordinates.
public static class UIRootUtils
{
    public static float Height
    {
        get { return UIRoot.list[0].activeHeight; }
    }

    public static float Width
    {
        get { return Height * Screen.width / Screen.height; }
    }

    public static Vector3 RootCoordinates(Vector3 aPosition)
    {
        return UIRoot.list[0].transform.InverseTransformPoint(aPosition);
    }
}
