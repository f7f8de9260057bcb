// Stand-in for the Unity engine's components and plain value types that the scripts call. No sound
// card, renderer or physics runs here: sounds and particles record whether they play and log it,
// the rest keep their values.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        /// <summary>
        /// In this stub, isPlaying stays true once Play is called, since nothing ends the sound; in
        /// Unity it turns false when the clip finishes.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log("Sound: " + gameObject.name + " plays");
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log("Particles: " + gameObject.name + " play");
        }

        public void Stop() => isPlaying = false;
    }

    public class Light : Component
    {
        public Color color;
        public Cubemap cookie;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public class HingeJoint : Component
    {
        public Rigidbody connectedBody;
        public bool useSpring;
    }

    public class MeshFilter : Component { }
    public class Mesh : Object { }
    public class Material : Object { }
    public class Cubemap : Object { }
    public struct Matrix4x4 { }

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header) { }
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

        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1;
        }

        public static Color black => new Color(0, 0, 0);
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)System.Math.Sin(f);
    }
}
