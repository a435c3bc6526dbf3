// Stand-in for Unity's scene objects and built-in components (not Unity's code): only the members
// that the scripts in src/ call, plus what the host or a test reads back (an AudioSource played,
// an Animation's clip, a Rigidbody's velocity).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>A copy of the object, with copies of its components, at the given place.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return original.Copy(position, rotation);
        }

        /// <summary>Ends the game object at the end of the frame, or after the given seconds.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.Destroy(obj, t);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components)
                if (c is T t) return t;
            return null;
        }

        /// <summary>Calls the named method on each component of an active object, private ones included.</summary>
        public void SendMessage(string methodName, object value)
        {
            if (!active || destroyed) return;
            foreach (var c in components.ToArray()) Engine.Call(c, methodName, value);
        }

        internal GameObject Copy(Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(name + "(Clone)") { tag = tag, active = active };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = transform.localScale;
            foreach (var c in components)
            {
                if (c is Transform) continue;
                var k = c.Clone();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            var c = (Component)MemberwiseClone();
            c.awoken = c.started = false;
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 forward => rotation * Vector3.forward;

        /// <summary>Moves along the transform's own axes.</summary>
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            Engine.Invoke(this, methodName, time, 0f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Invoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.CancelInvoke(this, methodName);
        }
    }

    /// <summary>No physics runs: AddForce adds the force to the velocity, as a push on a body of mass 1.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            velocity += force;
        }
    }

    public class AudioSource : Component
    {
        public int timesPlayed { get; private set; }

        public void Play()
        {
            timesPlayed++;
        }
    }

    public class Animation : Component
    {
        public string playing { get; private set; }

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }
    }

    public class Collider : Component
    {
    }

    /// <summary>What the physics engine hands to OnCollisionEnter, built here from the other object.</summary>
    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }
}
