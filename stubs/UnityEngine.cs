// Stand-in for Unity: one scene of objects, nothing rendered.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private static readonly List<Object> scene = new();
        public Object() => scene.Add(this);
        public string name { get; set; }
        public static T[] FindObjectsOfType<T>() where T : Object => scene.OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        /// <summary>
        /// Matches only the object's own components, since this stub has no child hierarchy.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component => FindObjectsOfType<T>().FirstOrDefault(component => component.gameObject == gameObject);
    }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        public GameObject(string name) => this.name = name;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            // Awake runs only if it is declared non-public on T itself, unlike Unity, which calls
            // it regardless of its access.
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text = ""; }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new();

        public class ButtonClickedEvent
        {
            private Action listeners;
            public void AddListener(Action listener) => listeners += listener;
            public void Invoke() => listeners?.Invoke();
        }
    }
}
