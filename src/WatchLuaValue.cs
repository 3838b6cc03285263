/*
 * Raises OnValueChangedEvent whenever the Dialogue System reports that luaExpression's value
 * changed, checked at watchFrequency.
 */
using UnityEngine;
using PixelCrushers.DialogueSystem;
using UnityEngine.Events;

public class WatchLuaValue : MonoBehaviour {

    public string luaExpression = "Variable['Test']";
    public LuaWatchFrequency watchFrequency;
    public UnityEvent OnValueChangedEvent;

    private void Start () {
        DialogueManager.AddLuaObserver(luaExpression, watchFrequency, OnLuaValueChanged);
    }

    private void OnDestroy () {
        // Passes the same expression, frequency and handler as Start so the observer registered
        // there is matched.
        DialogueManager.RemoveLuaObserver(luaExpression, watchFrequency, OnLuaValueChanged);
    }

    void OnLuaValueChanged(LuaWatchItem luaWatchItem, Lua.Result newValue)
    {
        OnValueChangedEvent.Invoke();
    }
	
}
