// Stand-in for NGUI's UICamera: the UI camera's event source. A click on a widget comes from the host through
// HostClick; a touch the host feeds to Input (a tap or drag on the screen) is sent, once a frame, to the widget under it.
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

    // Widgets have no place on the screen here, except those as large as their UI root (full-screen backgrounds and
    // touch catchers): a screen point hits the topmost of these that takes touches (a live widget with an enabled
    // collider). It is kept as the hovered object.
    public static bool Raycast(Vector3 inPos)
    {
        GameObject best = null;
        int bestPanel = int.MinValue, bestDepth = int.MinValue;
        foreach (UIWidget w in FindObjectsOfType<UIWidget>())
        {
            UIRoot root = NGUITools.FindInParents<UIRoot>(w.gameObject);
            if (root == null || !w.enabled || w.width < root.manualWidth || w.height < root.manualHeight || !TakesTouches(w.gameObject, false)) continue;
            UIPanel panel = NGUITools.FindInParents<UIPanel>(w.gameObject);
            int panelDepth = panel == null ? 0 : panel.depth;
            if (panelDepth < bestPanel || (panelDepth == bestPanel && w.depth <= bestDepth)) continue;
            best = w.gameObject;
            bestPanel = panelDepth;
            bestDepth = w.depth;
        }
        hoveredObject = best;
        return best != null;
    }

    // An object with colliders takes touches only while one of them is enabled (the game switches a collider off to
    // refuse a click); one without any takes those the host clicks on it.
    static bool TakesTouches(GameObject go, bool withoutCollider)
    {
        Collider c = go.GetComponent<Collider>();
        Collider2D c2 = go.GetComponent<Collider2D>();
        if (c == null && c2 == null) return withoutCollider;
        return (c != null && c.enabled) || (c2 != null && c2.enabled);
    }

    static float sFrameTime = -1f;
    static GameObject sPressed;
    static Vector2 sPressPosition;
    static bool sDraggedOut;

    // A drag that the host starts on a widget it names (a small widget has no place on the screen here): the touch that
    // begins next presses that widget, as a finger put down on it would.
    public static GameObject hostPressTarget;

    // The fed touch, once a frame: Began presses the widget under it, Moved drags it (and, the first time the finger
    // is outside the pressed widget's collider, tells it the drag went out: OnDragOut), Ended releases it and clicks it
    // when the finger has not moved far.
    void Update()
    {
        if (Input.touchCount == 0 || sFrameTime == Time.realtimeSinceStartup) return;
        sFrameTime = Time.realtimeSinceStartup;
        Touch touch = Input.GetTouch(0);
        Vector2 delta = touch.position - lastTouchPosition;
        lastTouchPosition = touch.position;
        currentCamera = mainCamera;
        if (touch.phase == TouchPhase.Began)
        {
            sPressPosition = touch.position;
            sDraggedOut = false;
            if (hostPressTarget != null) hoveredObject = hostPressTarget;
            sPressed = hostPressTarget != null || Raycast(touch.position) ? hoveredObject : null;
            hostPressTarget = null;
            if (sPressed != null) sPressed.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        }
        else if (sPressed == null) return;
        else if (touch.phase == TouchPhase.Moved)
        {
            if (!sDraggedOut && Outside(sPressed, touch.position))
            {
                sDraggedOut = true;
                sPressed.SendMessage("OnDragOut", sPressed, SendMessageOptions.DontRequireReceiver);
            }
            if (sPressed != null) sPressed.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            GameObject go = sPressed;
            sPressed = null;
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
            if (touch.phase == TouchPhase.Ended && (touch.position - sPressPosition).magnitude < 40f && go != null && go.activeInHierarchy)
                go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        }
    }

    // Whether a screen point lies outside the box of the object's collider (in the object's own space); an object
    // without a box collider has no extent.
    static bool Outside(GameObject go, Vector2 point)
    {
        BoxCollider2D box2 = go.GetComponent<BoxCollider2D>();
        BoxCollider box = go.GetComponent<BoxCollider>();
        if (currentCamera == null || (box2 == null && box == null)) return true;
        Vector3 p = go.transform.InverseTransformPoint(currentCamera.ScreenToWorldPoint(new Vector3(point.x, point.y, 0f)));
        Vector3 c = box2 != null ? (Vector3)box2.center : box.center;
        Vector3 size = box2 != null ? (Vector3)box2.size : box.size;
        return Mathf.Abs(p.x - c.x) > size.x / 2f || Mathf.Abs(p.y - c.y) > size.y / 2f;
    }

    // What a finger tap on `go` does: the touch is placed on it, then it gets OnPress(true), OnPress(false)
    // and OnClick (sent to all its components: UIEventListener, UIToggle... and the game's own handlers).
    // Returns false when the object is missing or hidden (a tap cannot reach it), or refuses touches (its collider is off).
    public static bool HostClick(GameObject go)
    {
        if (go == null || !go.activeInHierarchy || !TakesTouches(go, true)) return false;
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
