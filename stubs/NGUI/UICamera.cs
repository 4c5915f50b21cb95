// Stand-in for NGUI's UICamera: the UI camera's event source. Touches come from the host through HostClick.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    static readonly List<UICamera> sList = new List<UICamera>();

    public static GameObject hoveredObject;
    public static Vector2 lastTouchPosition;
    public static Camera currentCamera;

    // The camera of the first live UICamera (the UI root's camera), else the main camera.
    public static Camera mainCamera
    {
        get
        {
            for (int i = 0; i < sList.Count; i++)
            {
                UICamera uc = sList[i];
                if (uc == null || !uc.enabled || !uc.gameObject.activeInHierarchy) continue;
                Camera cam = uc.GetComponent<Camera>();
                if (cam != null) return cam;
            }
            return Camera.main;
        }
    }

    void Awake()
    {
        if (!sList.Contains(this)) sList.Add(this);
    }

    void OnDestroy()
    {
        sList.Remove(this);
    }

    // Nothing has geometry here, so a ray from a screen point hits no widget.
    public static bool Raycast(Vector3 inPos)
    {
        return false;
    }

    // What a finger tap on `go` does: the touch is placed on it, then it gets OnPress(true), OnPress(false)
    // and OnClick (sent to all its components: UIEventListener, UIToggle... and the game's own handlers).
    // Returns false when the object is missing or hidden (a tap cannot reach it).
    public static bool HostClick(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        currentCamera = mainCamera;
        Vector3 screen = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f);
        if (currentCamera != null) screen = currentCamera.WorldToScreenPoint(go.transform.position);
        lastTouchPosition = new Vector2(screen.x, screen.y);
        hoveredObject = go;
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        if (go != null && go.activeInHierarchy)
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        if (go != null && go.activeInHierarchy)
            go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        return true;
    }
}
