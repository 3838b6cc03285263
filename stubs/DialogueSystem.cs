// Stand-in for the dialogue system add-on (PixelCrushers.DialogueSystem): its Lua, done by
// MoonSharp with a Variable table, and the Lua observers, checked every frame and after each
// Lua.Run and called when their expression's value changes, until removed. Usable is an empty
// component.
using System.Collections.Generic;
using System.Linq;
using MoonSharp.Interpreter;
using UnityEngine;

namespace PixelCrushers.DialogueSystem
{
    public enum LuaWatchFrequency
    {
        /// <summary>
        /// Only EveryUpdate is defined in this stub; the Dialogue System's enum also has
        /// EveryDialogueEntry and EndOfConversation.
        /// </summary>
        EveryUpdate,
    }

    public delegate void LuaChangedDelegate(LuaWatchItem luaWatchItem, Lua.Result newValue);

    public class LuaWatchItem
    {
        public string luaExpression;
        internal readonly LuaChangedDelegate _luaChangedHandler;
        private string _currentValue;

        internal LuaWatchItem(string luaExpression, LuaChangedDelegate luaChangedHandler)
        {
            this.luaExpression = luaExpression;
            _luaChangedHandler = luaChangedHandler;
            _currentValue = Lua.Evaluate(luaExpression).AsString;
        }

        internal void Check()
        {
            var result = Lua.Evaluate(luaExpression);
            if (result.AsString != _currentValue)
            {
                _currentValue = result.AsString;
                _luaChangedHandler(this, result);
            }
        }
    }

    public static class DialogueManager
    {
        private static readonly List<LuaWatchItem> Observers = new List<LuaWatchItem>();

        /// <summary>
        /// The observer is checked every frame and after each Lua.Run, whatever the frequency.
        /// </summary>
        public static void AddLuaObserver(string luaExpression, LuaWatchFrequency frequency, LuaChangedDelegate luaChangedHandler)
        {
            if (Observers.Count == 0)
            {
                Application.onBeforeRender += CheckObservers;
            }
            Observers.Add(new LuaWatchItem(luaExpression, luaChangedHandler));
        }

        public static void RemoveLuaObserver(string luaExpression, LuaWatchFrequency frequency, LuaChangedDelegate luaChangedHandler)
        {
            Observers.RemoveAll(observer => observer.luaExpression == luaExpression && observer._luaChangedHandler == luaChangedHandler);
        }

        internal static void CheckObservers()
        {
            foreach (var observer in Observers.ToList())
            {
                observer.Check();
            }
        }
    }

    public static class Lua
    {
        private static readonly Script Environment = NewEnvironment();

        public struct Result
        {
            private readonly DynValue _value;

            public Result(DynValue value)
            {
                _value = value;
            }

            /// <summary>
            /// Only AsString is given here; the add-on's Lua.Result also reads its value as a bool,
            /// a number or a table.
            /// </summary>
            public string AsString
            {
                get { return _value == null || _value.IsNil() ? string.Empty : _value.ToPrintString(); }
            }
        }

        private static Script NewEnvironment()
        {
            var script = new Script();
            script.Globals["Variable"] = new Table(script);
            return script;
        }

        public static Result Run(string luaCode)
        {
            var result = new Result(Environment.DoString(luaCode));
            DialogueManager.CheckObservers();
            return result;
        }

        internal static Result Evaluate(string luaExpression)
        {
            return new Result(Environment.DoString("return " + luaExpression));
        }
    }

    public class Usable : MonoBehaviour
    {
    }
}
