// Stand-in for NGUI's UIEventListener: turns the touch messages an object receives into delegate calls.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public object parameter;
    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;
    public VoidDelegate onDragOut;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }

    // The guide drives a button as if it was tapped.
    public void OnClickFormGuide()
    {
        if (onClick != null) onClick(gameObject);
    }

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }

    void OnPress(bool isPressed)
    {
        if (onPress != null) onPress(gameObject, isPressed);
    }

    void OnDrag(Vector2 delta)
    {
        if (onDrag != null) onDrag(gameObject, delta);
    }

    void OnDragOut(GameObject draggedObject)
    {
        if (onDragOut != null) onDragOut(gameObject);
    }
}

// Stand-in for NGUI's UIButtonScale: the press/flash scaling of a button is only visual; nothing changes here.
public class UIButtonScale : MonoBehaviour
{
    public void Twinkle(bool bFinish) { }
}
