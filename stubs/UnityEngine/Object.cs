// Stand-in for the Unity engine's objects (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, ScriptableObject, Transform, RectTransform). It keeps the scene's state, calls the
// scripts' lifecycle methods through Engine and draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private string _name;
        internal bool _destroyed;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        internal static bool Alive(Object theObject)
        {
            return !ReferenceEquals(theObject, null) && !theObject._destroyed;
        }

        public static implicit operator bool(Object theObject)
        {
            return Alive(theObject);
        }

        public static bool operator ==(Object a, Object b)
        {
            return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object theObject ? this == theObject : other == null && !Alive(this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name;
        }

        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }

        /// <summary>
        /// Here destruction takes effect at once, unlike Unity, which delays it until after the
        /// current Update loop. Objects that are neither a GameObject nor a Component, such as a
        /// ScriptableObject or a Material, are left as they are here.
        /// </summary>
        public static void Destroy(Object theObject)
        {
            if (theObject is GameObject gameObject)
            {
                Engine.Destroy(gameObject);
            }
            else if (theObject is Component component && Alive(component))
            {
                Engine.Disable(component);
                component._destroyed = true;
                component.gameObject._components.Remove(component);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var gameObject = target as GameObject ?? ((Component)target).gameObject;
            // Keeps the target's root whatever the target is, while Unity's DontDestroyOnLoad only
            // works on root GameObjects or components on them and warns otherwise.
            Engine.Kept.Add(gameObject.transform.root.gameObject);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            var gameObject = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copy = Engine.Copy(gameObject, null);
            copy.SetActive(gameObject.activeSelf);
            return original is GameObject ? (T)(Object)copy : (T)(Object)copy.GetComponent(original.GetType());
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copy = Instantiate(original);
            var transform = copy is GameObject gameObject ? gameObject.transform : ((Component)(Object)copy).transform;
            transform.position = position;
            transform.rotation = rotation;
            return copy;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> _components = new List<Component>();
        private bool _activeSelf = true;

        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
            // Every GameObject here gets a RectTransform, whereas one made this way in Unity gets
            // a plain Transform.
            transform = new RectTransform { _gameObject = this };
            _components.Add(transform);
        }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        public bool activeInHierarchy
        {
            get { return !_destroyed && _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            var wasActive = activeInHierarchy;
            var subtree = Engine.ActiveSubtree(this);
            _activeSelf = value;
            Engine.ActivationChanged(this, wasActive, subtree);
        }

        public static GameObject Find(string name)
        {
            return Engine.Objects.FirstOrDefault(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType, true);
            component._gameObject = this;
            Engine.SetSerializedDefaults(component);
            _components.Add(component);
            Engine.Register(component);
            if (activeInHierarchy)
            {
                Engine.Enable(component);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public Component GetComponent(Type componentType)
        {
            return _components.Where(Alive).FirstOrDefault(componentType.IsInstanceOfType);
        }

        public T[] GetComponents<T>()
        {
            return _components.Where(Alive).OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return Engine.ActiveSubtree(this).Select(gameObject => gameObject.GetComponent<T>())
                .FirstOrDefault(component => component != null);
        }

        public T GetComponentInParent<T>()
        {
            for (var current = transform; current != null; current = current.parent)
            {
                var component = current.gameObject.GetComponent<T>();
                if (component != null)
                {
                    return component;
                }
            }
            return default(T);
        }

        public void SendMessage(string methodName)
        {
            if (!GetComponents<MonoBehaviour>().Select(behaviour => Engine.Call(behaviour, methodName)).ToList().Contains(true))
            {
                Debug.LogError(string.Format("SendMessage {0} has no receiver!", methodName));
            }
        }
    }

    public class Component : Object
    {
        internal GameObject _gameObject;

        public GameObject gameObject
        {
            get { return _gameObject; }
        }

        public Transform transform
        {
            get { return _gameObject.transform; }
        }

        public override string name
        {
            get { return _gameObject.name; }
            set { _gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;
        internal bool _awoken;
        internal bool _started;
        internal bool _enableCalled;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                {
                    return;
                }
                if (!value)
                {
                    Engine.Disable(this);
                }
                _enabled = value;
                if (value && gameObject.activeInHierarchy)
                {
                    Engine.Enable(this);
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return _enabled && _awoken && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError(string.Format("Coroutine couldn't be started because the game object '{0}' is inactive!", name));
                return null;
            }
            var coroutine = new Coroutine(this, routine);
            Engine.Coroutines.Add(coroutine);
            coroutine.Advance();
            return coroutine;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var coroutine in Engine.Coroutines.Where(coroutine => coroutine.Routine == routine))
            {
                coroutine.Done = true;
            }
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            // Sets name to the type's name, whereas in Unity a newly created instance has an empty
            // name.
            return new T { name = typeof(T).Name };
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform _parent;
        private readonly List<Transform> _children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }

        public Transform root
        {
            get { return _parent == null ? this : _parent.root; }
        }

        public Transform GetChild(int index)
        {
            return _children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return _children.ToList().GetEnumerator();
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            var worldPosition = position;
            var worldRotation = rotation;
            var wasActive = gameObject.activeInHierarchy;
            var subtree = Engine.ActiveSubtree(gameObject);
            if (_parent != null)
            {
                _parent._children.Remove(this);
            }
            _parent = newParent;
            if (newParent != null)
            {
                newParent._children.Add(this);
            }
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
            }
            Engine.ActivationChanged(gameObject, wasActive, subtree);
        }

        public void SetAsLastSibling()
        {
            if (_parent != null)
            {
                _parent._children.Remove(this);
                _parent._children.Add(this);
            }
        }

        public Vector3 position
        {
            // Only the parents' positions and rotations enter here and localScale is never
            // applied, unlike Unity, where a parent's scale also scales its children's positions.
            get { return _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition; }
            set { localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position); }
        }

        public Quaternion rotation
        {
            get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
            set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public void Rotate(Vector3 eulers)
        {
            localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        internal void CopyFrom(Transform other)
        {
            localPosition = other.localPosition;
            localRotation = other.localRotation;
            localScale = other.localScale;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 pivot = new Vector2(0.5f, 0.5f);

        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
