// Stand-in for the NGUI user-interface plugin: labels, sprites, sliders and buttons as plain
// components that hold their state. UIButton is what the start's buttons are made of.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour { public string text = ""; }
public class UISprite : MonoBehaviour { public Color color = Color.white; }
public class UI2DSprite : MonoBehaviour { }
public class UISlider : MonoBehaviour { public float value; }

/// <summary>One handler of a button's click: a method of a component, with its argument if it takes one.</summary>
public class EventDelegate
{
    public MonoBehaviour target;
    public string methodName;
    public object[] arguments = new object[0];
    public EventDelegate(MonoBehaviour target, string methodName, params object[] arguments)
    {
        this.target = target;
        this.methodName = methodName;
        this.arguments = arguments;
    }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>Calls each handler in turn, as a tap on an active, enabled button does.</summary>
    public void Click()
    {
        foreach (var d in onClick) Engine.Call(d.target, d.methodName, d.arguments);
    }
}
