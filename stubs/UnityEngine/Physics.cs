// Stand-in for the engine: bodies, colliders, contacts, renderers and audio. The physics engine
// is not rebuilt: a body only moves by its velocity; collisions and triggers are reported by the host.
namespace UnityEngine
{
    public enum ForceMode { Force = 0, VelocityChange = 2 }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1;
        public bool freezeRotation { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            velocity += mode == ForceMode.VelocityChange ? force : force * (Time.fixedDeltaTime / mass);
        }

        internal void Step(float step)
        {
            if (isKinematic) return;
            // Gravity is fixed at −9.81 on y here, while Unity takes it from Physics.gravity,
            // which scripts can change.
            if (useGravity) velocity += new Vector3(0, -9.81f, 0) * step;
            transform.position += velocity * step;
        }
    }

    public class Collider : Component { }
    public class CapsuleCollider : Collider { }

    public struct ContactPoint
    {
        public Vector3 point { get; }
        public ContactPoint(Vector3 point) { this.point = point; }
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public ContactPoint[] contacts { get; }
        public Transform transform => gameObject.transform;
        public Collision(GameObject other, params ContactPoint[] contacts) { gameObject = other; this.contacts = contacts; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    /// <summary>Nothing is heard: Play and Stop are written into the engine's log.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.log.Add("play " + clip?.name);
        }

        public void Stop()
        {
            if (isPlaying) Engine.log.Add("stop " + clip?.name);
            isPlaying = false;
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }
}
