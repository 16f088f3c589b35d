// A stand-in for the Unity engine, not the engine itself: only the members that shearCamera and
// its start call, so that the script builds and runs outside the editor.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public struct Quaternion
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public override string ToString()
        {
            return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")";
        }
    }

    public static class Input
    {
        public static Vector2 mouseScrollDelta; //set by the host each frame
    }

    public class Object
    {
        public static implicit operator bool(Object o)
        {
            return o is not null;
        }
    }

    public class Transform
    {
        public Vector3 position;
        Vector3 angles;

        // In degrees, read back in 0 to 360 as the engine does.
        public Vector3 localEulerAngles
        {
            get { return angles; }
            set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        static float Wrap(float degrees)
        {
            degrees %= 360;
            return degrees < 0 ? degrees + 360 : degrees;
        }

        // Faces the target with no roll: yaw 0 along +z and 90 along +x, pitch positive looking down.
        // With no target the rotation is left as it is.
        public void LookAt(Transform target)
        {
            if (target == null)
            {
                return;
            }
            float x = target.position.x - position.x;
            float y = target.position.y - position.y;
            float z = target.position.z - position.z;
            float Degrees = 180 / MathF.PI;
            localEulerAngles = new Vector3(MathF.Atan2(-y, MathF.Sqrt(x * x + z * z)) * Degrees, MathF.Atan2(x, z) * Degrees, 0);
        }
    }

    public class GameObject : Object
    {
        // The objects made so far; a host that builds a new scene clears it first.
        public static List<GameObject> Scene = new List<GameObject>();
        public string tag;
        public Transform transform { get; } = new Transform();

        public GameObject(string tag)
        {
            this.tag = tag;
            Scene.Add(this);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Scene.Find(o => o.tag == tag);
        }
    }

    public class MonoBehaviour : Object
    {
        public Transform transform { get; } = new Transform();

        // Calls the named method, private ones too, as the engine calls Start and Update.
        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Dropdown
    {
        public int value;
    }
}
