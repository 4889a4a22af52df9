// Stands in for the Unity engine so that these scripts build and run outside it: only the members
// that src/ and play/ call. AudioSource.Play stands in for the speaker by writing to the console.
using System;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class GameObject
    {
        public bool activeSelf = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; } = new GameObject();

        // Calls this component's method of that name, private ones too, as the engine does with Start.
        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(this, null);
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play()
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction listeners;

        public void AddListener(UnityAction call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}

namespace UnityEngine.EventSystems
{
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
    }

    public class InputField : MonoBehaviour
    {
    }
}
