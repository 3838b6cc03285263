// Stand-in for Unity's UI, events and event system (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems): the state of texts, images, buttons and scroll views, listeners that
// run when invoked, and the pointer and drag handler interfaces that Host calls. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    [Serializable]
    public class UnityEvent
    {
        private readonly List<UnityAction> _listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            _listeners.Add(call);
        }

        public void RemoveAllListeners()
        {
            _listeners.Clear();
        }

        public void Invoke()
        {
            foreach (var listener in _listeners.ToList())
            {
                listener();
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> _listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            _listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (var listener in _listeners.ToList())
            {
                listener(arg0);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; private set; }

        public GameObject currentSelectedGameObject { get; private set; }

        private void OnEnable()
        {
            current = this;
        }

        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            // Only stores the object, whereas Unity's EventSystem also sends deselect and select
            // events to the old and new selection.
            currentSelectedGameObject = selected;
        }
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }
    }

    public interface IEventSystemHandler
    {
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}

namespace UnityEngine
{
    /// <summary>
    /// The alpha that CrossFadeAlpha moves from where it stands to its target over its time.
    /// </summary>
    public class CanvasRenderer : Component
    {
        private float _from = 1;
        private float _to = 1;
        private float _start;
        private float _duration;

        public float GetAlpha()
        {
            return _duration <= 0 ? _to : Mathf.Lerp(_from, _to, (Time.time - _start) / _duration);
        }

        public void SetAlpha(float alpha)
        {
            _from = _to = alpha;
            _duration = 0;
        }

        internal void FadeTo(float alpha, float duration)
        {
            _from = GetAlpha();
            _to = alpha;
            _start = Time.time;
            _duration = duration;
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;

        public CanvasRenderer canvasRenderer
        {
            get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); }
        }

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            // ignoreTimeScale is ignored and the fade always follows Time.time, where Unity
            // follows unscaled time when it is true.
            canvasRenderer.FadeTo(alpha, duration);
        }
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Image : Graphic
    {
        public float fillAmount = 1;
        public bool fillClockwise = true;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;

        public void Select()
        {
            EventSystem.current.SetSelectedGameObject(gameObject, null);
        }
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Scrollbar : Selectable
    {
        /// <summary>
        /// A plain field, so setting it neither clamps it to 0..1 nor invokes onValueChanged as
        /// Unity's value property does.
        /// </summary>
        public float value;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
    }

    public class ScrollRect : MonoBehaviour
    {
        public float verticalNormalizedPosition;
        public float horizontalNormalizedPosition;
    }

    public class InputField : Selectable, IPointerClickHandler
    {
        public bool isFocused { get; private set; }

        public void ActivateInputField()
        {
            // Focuses at once whatever interactable is, whereas Unity first checks that the field
            // is active and interactable and then takes focus on a later update.
            isFocused = true;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            ActivateInputField();
        }
    }

    public class LayoutElement : MonoBehaviour
    {
    }
}
