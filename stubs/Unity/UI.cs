// Stand-in for Unity's UI, audio, video, events and event-system types (not Unity itself): plain state holders.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T>(T arg);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        readonly List<KeyValuePair<Object, string>> persistent = new List<KeyValuePair<Object, string>>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        /// <summary>A listener set in the scene: a target object's method by name, which Instantiate re-points to the copy.</summary>
        public void AddPersistentListener(Object target, string method) { persistent.Add(new KeyValuePair<Object, string>(target, method)); }
        public void Invoke()
        {
            foreach (KeyValuePair<Object, string> p in persistent.ToArray())
                p.Key.GetType().GetMethod(p.Value, System.Type.EmptyTypes).Invoke(p.Key, null);
            foreach (UnityAction a in listeners.ToArray()) a();
        }
        internal UnityEvent CopyFor(System.Func<Object, Object> remap)
        {
            UnityEvent e = (UnityEvent)System.Activator.CreateInstance(GetType());
            foreach (KeyValuePair<Object, string> p in persistent) e.persistent.Add(new KeyValuePair<Object, string>(remap(p.Key), p.Value));
            return e;
        }
    }

    public class UnityEvent<T>
    {
        readonly List<UnityAction<T>> listeners = new List<UnityAction<T>>();
        public void AddListener(UnityAction<T> call) { listeners.Add(call); }
        public void Invoke(T arg) { foreach (UnityAction<T> a in listeners.ToArray()) a(arg); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        /// <summary>
        /// Unity clamps fillAmount to 0..1 when it is set; this plain field keeps any value.
        /// </summary>
        public float fillAmount = 1f;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class InputField : Selectable
    {
        public string text = "";
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool _isOn;
        public bool isOn
        {
            get { return _isOn; }
            set { if (_isOn == value) return; _isOn = value; onValueChanged.Invoke(value); }
        }
    }

    public class ScrollRect : Behaviour { }
}

namespace UnityEngine
{
    public class Animator : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute, isPlaying;
        /// <summary>
        /// Only sets a flag, so no sound plays and isPlaying stays true until Stop. In Unity,
        /// isPlaying turns false once a clip that does not loop ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}

// Imports of absent assets that the project names but does not use.
namespace UnityEngine.Networking { }
namespace TMPro { }
namespace SocketIO { }
namespace Boomlagoon.JSON { }
namespace Socket.Quobject.SocketIoClientDotNet.Parser { }
