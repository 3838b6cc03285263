// Stand-in for the Unity engine's player loop: lifecycle calls, coroutines, time, level loading,
// key input and logging. Engine is the stand-in's own entry, through which Host registers its
// level builders, presses keys and steps frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> Kept = new HashSet<GameObject>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        private static readonly List<Behaviour> Behaviours = new List<Behaviour>();
        private static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action>();
        private static readonly HashSet<KeyCode> PendingKeys = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        internal static int Frame;
        internal static double Time;
        internal static string LoadedLevel = string.Empty;

        public static bool QuitRequested { get; internal set; }

        public static IEnumerable<GameObject> ActiveObjects
        {
            get { return Objects.Where(gameObject => gameObject.activeInHierarchy).ToList(); }
        }

        public static void RegisterLevel(string levelName, Action build)
        {
            Levels[levelName] = build;
        }

        public static void PressKey(KeyCode key)
        {
            PendingKeys.Add(key);
        }

        /// <summary>
        /// Destroys every object, kept ones too, and sets time back to zero.
        /// </summary>
        public static void Reset()
        {
            foreach (var gameObject in Objects.Where(gameObject => gameObject.transform.parent == null).ToList())
            {
                Destroy(gameObject);
            }
            Kept.Clear();
            Coroutines.Clear();
            Frame = 0;
            Time = 0;
            UnityEngine.Time.deltaTime = 0;
            LoadedLevel = string.Empty;
            QuitRequested = false;
        }

        public static void Step(float deltaTime)
        {
            Frame++;
            Time += deltaTime;
            UnityEngine.Time.deltaTime = deltaTime;
            KeysDown = new HashSet<KeyCode>(PendingKeys);
            PendingKeys.Clear();

            // Only Start and Update are called each frame; FixedUpdate, LateUpdate and OnGUI,
            // which Unity also calls, are not called in this stub.
            foreach (var behaviour in Behaviours.ToList().Where(behaviour => behaviour.isActiveAndEnabled && !behaviour._started))
            {
                behaviour._started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in Behaviours.ToList().Where(behaviour => behaviour.isActiveAndEnabled && behaviour._started))
            {
                Call(behaviour, "Update");
            }
            foreach (var coroutine in Coroutines.ToList().Where(coroutine => !coroutine.Done && coroutine.Ready))
            {
                coroutine.Advance();
            }
            Coroutines.RemoveAll(coroutine => coroutine.Done);
            Application.RaiseBeforeRender();
            KeysDown.Clear();
        }

        internal static void LoadLevel(string levelName)
        {
            foreach (var root in Objects.Where(gameObject => gameObject.transform.parent == null && !Kept.Contains(gameObject)).ToList())
            {
                Destroy(root);
            }
            LoadedLevel = levelName;
            Action build;
            if (Levels.TryGetValue(levelName, out build))
            {
                build();
            }
            else
            {
                Debug.LogError(string.Format("Level '{0}' couldn't be loaded because it has not been added to the build settings.", levelName));
            }
        }

        internal static void Register(Component component)
        {
            if (component is Behaviour behaviour)
            {
                Behaviours.Add(behaviour);
            }
        }

        /// <summary>
        /// Awake once, then OnEnable, as a component becomes active and enabled.
        /// </summary>
        internal static void Enable(Component component)
        {
            var behaviour = component as Behaviour;
            if (!Object.Alive(behaviour))
            {
                return;
            }
            if (!behaviour._awoken)
            {
                behaviour._awoken = true;
                Call(behaviour, "Awake");
            }
            if (behaviour.enabled && !behaviour._enableCalled && behaviour.gameObject.activeInHierarchy)
            {
                behaviour._enableCalled = true;
                Call(behaviour, "OnEnable");
            }
        }

        internal static void Disable(Component component)
        {
            var behaviour = component as Behaviour;
            if (Object.Alive(behaviour) && behaviour._enableCalled)
            {
                behaviour._enableCalled = false;
                Call(behaviour, "OnDisable");
            }
        }

        internal static List<GameObject> ActiveSubtree(GameObject root)
        {
            var result = new List<GameObject>();
            if (root.activeInHierarchy)
            {
                AddSubtree(root, result, true);
            }
            return result;
        }

        private static void AddSubtree(GameObject gameObject, List<GameObject> result, bool activeOnly)
        {
            result.Add(gameObject);
            foreach (Transform child in gameObject.transform)
            {
                if (!activeOnly || child.gameObject.activeSelf)
                {
                    AddSubtree(child.gameObject, result, activeOnly);
                }
            }
        }

        internal static void ActivationChanged(GameObject gameObject, bool wasActive, List<GameObject> subtreeBefore)
        {
            var isActive = gameObject.activeInHierarchy;
            if (wasActive && !isActive)
            {
                Deactivate(subtreeBefore);
            }
            else if (!wasActive && isActive)
            {
                foreach (var component in ActiveSubtree(gameObject).SelectMany(active => active._components.ToList()))
                {
                    Enable(component);
                }
            }
        }

        private static void Deactivate(List<GameObject> gameObjects)
        {
            foreach (var component in gameObjects.SelectMany(gameObject => gameObject._components.ToList()))
            {
                Disable(component);
                foreach (var coroutine in Coroutines.Where(coroutine => coroutine.Owner == component))
                {
                    coroutine.Done = true;
                }
            }
        }

        internal static void Destroy(GameObject gameObject)
        {
            if (!Object.Alive(gameObject))
            {
                return;
            }
            Deactivate(ActiveSubtree(gameObject));
            var subtree = new List<GameObject>();
            AddSubtree(gameObject, subtree, false);
            foreach (var behaviour in subtree.SelectMany(destroyed => destroyed._components).OfType<Behaviour>().Where(behaviour => behaviour._awoken))
            {
                Call(behaviour, "OnDestroy");
            }
            foreach (var destroyed in subtree)
            {
                destroyed._destroyed = true;
                destroyed._components.ForEach(component => component._destroyed = true);
                Objects.Remove(destroyed);
                Kept.Remove(destroyed);
                Behaviours.RemoveAll(behaviour => behaviour.gameObject == destroyed);
            }
            gameObject.transform.SetParent(null, false);
        }

        /// <summary>
        /// An inactive copy of the object with its components and children; references between
        /// them point at the copies.
        /// </summary>
        internal static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies = null)
        {
            var isRoot = copies == null;
            copies = copies ?? new Dictionary<Object, Object>();
            var copy = new GameObject(isRoot ? original.name + "(Clone)" : original.name);
            copy.SetActive(!isRoot && original.activeSelf);
            copy.transform.SetParent(parent, false);
            copy.layer = original.layer;
            copy.transform.CopyFrom(original.transform);
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (var component in original._components.Where(component => !(component is Transform)))
            {
                var clone = (Component)component.Clone();
                clone._gameObject = copy;
                if (clone is Behaviour behaviour)
                {
                    behaviour._awoken = behaviour._started = behaviour._enableCalled = false;
                }
                copy._components.Add(clone);
                Register(clone);
                copies[component] = clone;
            }
            foreach (Transform child in original.transform)
            {
                Copy(child.gameObject, copy.transform, copies);
            }
            if (isRoot)
            {
                foreach (var clone in copies.Values.OfType<Component>())
                {
                    foreach (var field in Fields(clone.GetType()).Where(field => typeof(Object).IsAssignableFrom(field.FieldType)))
                    {
                        var value = field.GetValue(clone) as Object;
                        if (value is object && copies.ContainsKey(value))
                        {
                            field.SetValue(clone, copies[value]);
                        }
                    }
                }
            }
            return copy;
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (; type != typeof(Object); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    yield return field;
                }
            }
        }

        /// <summary>
        /// As Unity's serializer does, a serialized field of an event, [Serializable] class, List or
        /// array type that holds nothing gets a new empty value.
        /// </summary>
        internal static void SetSerializedDefaults(Component component)
        {
            foreach (var field in Fields(component.GetType()).Where(field => field.IsPublic || field.IsDefined(typeof(SerializeField), false)))
            {
                var type = field.FieldType;
                if (field.GetValue(component) != null)
                {
                    continue;
                }
                if (type.IsArray)
                {
                    field.SetValue(component, Array.CreateInstance(type.GetElementType(), 0));
                }
                else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)
                    || type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !type.IsAbstract && !typeof(Delegate).IsAssignableFrom(type)
                    && !typeof(Object).IsAssignableFrom(type) && !(type.Namespace ?? string.Empty).StartsWith("System")
                    && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    field.SetValue(component, Activator.CreateInstance(type));
                }
            }
        }

        /// <summary>
        /// Calls the behaviour's method of that name with no arguments, private ones too; a method
        /// that returns an IEnumerator runs as a coroutine. False when it has no such method.
        /// </summary>
        internal static bool Call(Behaviour behaviour, string methodName)
        {
            MethodInfo method = null;
            for (var type = behaviour.GetType(); method == null && type != typeof(Object); type = type.BaseType)
            {
                method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            }
            if (method == null)
            {
                return false;
            }
            try
            {
                if (method.Invoke(behaviour, null) is IEnumerator routine && behaviour is MonoBehaviour monoBehaviour)
                {
                    monoBehaviour.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return true;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour Owner;
        internal readonly IEnumerator Routine;
        internal bool Done;
        private object _waitFor;
        private int _yieldFrame;
        private double _resumeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Owner = owner;
            Routine = routine;
        }

        internal bool Ready
        {
            get
            {
                if (Engine.Frame <= _yieldFrame)
                {
                    return false;
                }
                if (_waitFor is WaitForSeconds)
                {
                    return Engine.Time >= _resumeTime - 1e-6;
                }
                if (_waitFor is Coroutine coroutine)
                {
                    return coroutine.Done;
                }
                // A WaitForEndOfFrame falls through to here like null, so it resumes in the next
                // frame's coroutine pass, whereas Unity resumes it at the end of the same frame.
                return !(_waitFor is AsyncOperation operation) || operation.isDone;
            }
        }

        internal void Advance()
        {
            try
            {
                if (!Routine.MoveNext())
                {
                    Done = true;
                    return;
                }
                _waitFor = Routine.Current;
                _yieldFrame = Engine.Frame;
                if (_waitFor is WaitForSeconds wait)
                {
                    _resumeTime = Engine.Time + wait.Seconds;
                }
                else if (_waitFor is IEnumerator nested)
                {
                    _waitFor = Owner.StartCoroutine(nested);
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                Done = true;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float time
        {
            get { return (float)Engine.Time; }
        }
    }

    public static class Application
    {
        public static event UnityAction onBeforeRender;

        public static string dataPath
        {
            // This is an Assets folder beside the running program, not the project or player data
            // folder that Unity gives.
            get { return Path.Combine(AppContext.BaseDirectory, "Assets"); }
        }

        public static string loadedLevelName
        {
            get { return Engine.LoadedLevel; }
        }

        public static void LoadLevel(string name)
        {
            // The level loads at once, before this call returns, destroying every root object that
            // is not kept; Unity finishes Application.LoadLevel only in the next frame.
            Engine.LoadLevel(name);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            // The level loads synchronously and the operation returned is already done, so a
            // coroutine that yields it resumes on the next frame; Unity loads over several frames
            // and reports progress.
            Engine.LoadLevel(name);
            return new AsyncOperation { isDone = true };
        }

        public static void Quit()
        {
            // This only raises a flag for the host to read; Unity's Quit closes the player.
            Engine.QuitRequested = true;
        }

        internal static void RaiseBeforeRender()
        {
            if (onBeforeRender != null)
            {
                onBeforeRender();
            }
        }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only these keys exist, numbered in declared order, unlike Unity's KeyCode values such as
        /// Space being 32.
        /// </summary>
        None, Space, Return, Escape,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Keypad0, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.KeysDown.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // Messages go to standard error, not to Unity's console, and carry no stack trace.
            Console.Error.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("[Error] " + message);
        }

        public static void LogError(object message, Object context)
        {
            // The context object is dropped; Unity uses it to link the console entry to that
            // object.
            LogError(message);
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine("[Exception] " + exception);
        }
    }

    public static class Screen
    {
        public static int width
        {
            // Fixed at 1920 by 1080, whereas Unity reports the real window size.
            get { return 1920; }
        }

        public static int height
        {
            get { return 1080; }
        }
    }

    public static class Random
    {
        private static readonly System.Random Generator = new System.Random();

        public static int Range(int min, int max)
        {
            return max > min ? Generator.Next(min, max) : min;
        }

        public static float Range(float min, float max)
        {
            return min + (max - min) * (Generator.Next(0, (1 << 24) + 1) / (float)(1 << 24));
        }
    }
}
