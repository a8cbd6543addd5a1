// Stand-in for NGUI's UICamera: sends NGUI's event messages (OnHover, OnPress, OnSelect, OnClick,
// OnInput) to the object a touch is on. Nothing is raycast: the host says which object is touched,
// through Click (a tap: press, release, click) and Type (text into the selected input field).
// This game's modified NGUI added mouseOverObject, dragObject and overTouchStationary.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public enum ControlScheme
    {
        Mouse,
        Touch,
        Controller,
    }

    /// <summary>A touch or the mouse: where it went down and what it pressed.</summary>
    public class MouseOrTouch
    {
        public GameObject last;
        public GameObject pressed;
        /// <summary>The camera the touch goes through (this game's NGUI).</summary>
        public UICamera current;
        public float clickTime;
    }

    public static List<UICamera> list = new List<UICamera>();
    public static UICamera current;
    public static Camera currentCamera;
    public static ControlScheme currentScheme = ControlScheme.Touch;
    public static MouseOrTouch currentTouch;
    public static GameObject hoveredObject;
    public static GameObject mouseOverObject;
    public static GameObject dragObject;

    private static GameObject s_selectedObject;

    /// <summary>The object a touch rests on without moving (this game's NGUI: the tutorial sets it).</summary>
    public GameObject overTouchStationary;

    public Camera cachedCamera
    {
        get { return GetComponent<Camera>(); }
    }

    /// <summary>The object that has the focus (an input field being typed into).</summary>
    public GameObject selectedObject
    {
        get { return s_selectedObject; }
        set { SetSelection(value); }
    }

    /// <summary>Gives the focus to the object: the one that had it gets OnSelect(false), it gets OnSelect(true).</summary>
    public static void SetSelection(GameObject go)
    {
        if (s_selectedObject == go)
        {
            return;
        }
        GameObject before = s_selectedObject;
        s_selectedObject = go;
        if (before != null)
        {
            Notify(before, "OnSelect", false);
        }
        if (go != null)
        {
            Notify(go, "OnSelect", true);
        }
    }

    public static bool IsSelected(GameObject go)
    {
        return go != null && s_selectedObject == go;
    }

    protected virtual void OnEnable()
    {
        list.Add(this);
        if (current == null)
        {
            current = this;
            currentCamera = cachedCamera;
        }
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
        if (current == this)
        {
            current = list.Count > 0 ? list[0] : null;
            currentCamera = current != null ? current.cachedCamera : null;
        }
    }

    /// <summary>Sends an event message to the object, as NGUI does.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy)
        {
            return;
        }
        go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>A tap on the object: OnPress(true), OnSelect, OnPress(false) then OnClick, as a touch
    /// that goes down and up on it without dragging. The host's entry point for a tap or click.</summary>
    public static void Click(GameObject go)
    {
        if (go == null || !go.activeInHierarchy)
        {
            return;
        }
        Collider hit = go.GetComponent<Collider>();
        if (hit != null && !hit.enabled)
        {
            // As NGUI's raycast: an object whose collider is off is not hit.
            return;
        }
        if (current == null && list.Count > 0)
        {
            current = list[0];
        }
        currentCamera = current != null ? current.cachedCamera : currentCamera;
        currentTouch = new MouseOrTouch { current = current, pressed = go, last = go, clickTime = Time.unscaledTime };
        hoveredObject = go;
        mouseOverObject = go;
        if (currentScheme == ControlScheme.Mouse)
        {
            Notify(go, "OnHover", true);
        }
        Notify(go, "OnPress", true);
        SetSelection(go);
        Notify(go, "OnPress", false);
        Notify(go, "OnClick", null);
        if (currentScheme != ControlScheme.Mouse)
        {
            hoveredObject = null;
            mouseOverObject = null;
        }
        currentTouch = null;
    }

    /// <summary>Text typed while the object has the focus: it is selected, then gets OnInput with the
    /// text ('\n' submits, '\b' erases). The host's entry point for text input.</summary>
    public static void Type(GameObject go, string text)
    {
        if (go == null || !go.activeInHierarchy)
        {
            return;
        }
        SetSelection(go);
        Notify(go, "OnInput", text);
    }
}
