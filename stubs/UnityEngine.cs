// Stand-in for the Unity engine's UnityEngine namespace, which can't be had here. It holds only the
// members that the game's scripts, the tests and the example call, each doing the simple real
// thing: objects live until the process ends, and scene loads finish at once.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// `if (o)` is true for an object that exists.
        /// </summary>
        public static implicit operator bool(Object iObject)
        {
            return !ReferenceEquals(iObject, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        private static List<GameObject> _gameObjects = new List<GameObject>();

        private List<Component> _components = new List<Component>();

        public GameObject(string iName)
        {
            name = iName;
            _gameObjects.Add(this);
        }

        public static GameObject Find(string iName)
        {
            return _gameObjects.Find(l_gameObject => l_gameObject.name == iName);
        }

        /// <summary>
        /// Sends Awake to the new component, as the engine does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var l_component = new T { gameObject = this };
            _components.Add(l_component);
            Send(l_component, "Awake");
            return l_component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)_components.Find(l_component => l_component is T);
        }

        /// <summary>
        /// Calls the method of that name, public or not, on each component that has one.
        /// </summary>
        public void SendMessage(string iMethodName)
        {
            foreach (var l_component in _components.ToArray())
            {
                Send(l_component, iMethodName);
            }
        }

        private static void Send(Component iComponent, string iMethodName)
        {
            var l_method = iComponent.GetType().GetMethod(iMethodName,
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                System.Type.EmptyTypes);
            l_method?.Invoke(iComponent, null);
        }
    }

    public static class Debug
    {
        public static void Log(object iMessage)
        {
            System.Console.WriteLine(iMessage);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The folder that the environment variable PERSISTENT_DATA_PATH names, else the current
        /// folder.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                return System.Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? System.IO.Directory.GetCurrentDirectory();
            }
        }
    }

    /// <summary>
    /// Hands the work to Newtonsoft.Json: public fields in, and an ArgumentException for text that is
    /// not a JSON object, as the engine's JsonUtility throws.
    /// </summary>
    public static class JsonUtility
    {
        public static string ToJson(object iObject)
        {
            return JsonConvert.SerializeObject(iObject);
        }

        public static T FromJson<T>(string iJson)
        {
            T l_result;
            try
            {
                l_result = JsonConvert.DeserializeObject<T>(iJson);
            }
            catch (JsonException l_exception)
            {
                throw new System.ArgumentException("JSON parse error: " + l_exception.Message, l_exception);
            }
            if (l_result == null)
            {
                throw new System.ArgumentException("JSON parse error: The document is empty.");
            }
            return l_result;
        }
    }

    /// <summary>
    /// Loads finish at once here, so every operation is done, and a handler added to it runs at once,
    /// as the engine does for a finished operation.
    /// </summary>
    public class AsyncOperation
    {
        public event System.Action<AsyncOperation> completed
        {
            add { value(this); }
            remove { }
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays nothing: Play writes the clip's name to the console.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Debug.Log("Playing " + clip.name + (loop ? " (loop)" : ""));
        }
    }
}
