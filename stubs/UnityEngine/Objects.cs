// Stand-in for the Unity engine: objects, components and scripts, with only the members that the game
// and its host program call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Inactive objects are searched too, whereas Unity's FindObjectOfType returns only active
        /// ones.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Component
        {
            foreach (var o in Engine.Objects)
            {
                var found = o.GetComponent<T>();
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; private set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        /// <summary>
        /// This finds inactive objects too and takes no path, unlike Unity's GameObject.Find, which
        /// sees only active objects.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.Objects.Find(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // A RectTransform takes the place of the object's Transform, as on Unity's UI objects.
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            if (c is Transform)
            {
                components.Remove(transform);
                transform = (Transform)c;
            }
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var c in components)
                if (c is T)
                    return (T)c;
            return null;
        }

        /// <summary>
        /// This only sets the flag; no OnEnable or OnDisable runs, as they would in Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return gameObject.audio; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// The position does not move with the parent, unlike Unity, where a child's world position
        /// follows its parent's.
        /// </summary>
        public Vector3 position;
        public Vector3 forward = new Vector3(0, 0, 1);
        Transform parentTransform;
        List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            set { parentTransform = value; value.children.Add(this); }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void LookAt(Vector3 worldPosition)
        {
            var d = new Vector3(worldPosition.x - position.x, worldPosition.y - position.y, worldPosition.z - position.z);
            var length = Vector3.Distance(worldPosition, position);
            if (length > 0)
                forward = new Vector3(d.x / length, d.y / length, d.z / length);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Camera : Behaviour { }

    public class Light : Behaviour { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        // There is no sound device: the clip's name is printed instead.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            Console.WriteLine("clip: " + clip.name);
        }
    }
}
