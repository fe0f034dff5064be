// Stand-in for the Unity engine: camera, sprites (a size and a colour, nothing is drawn), 2D
// bodies and boxes, particle effects and sound (playing writes "sound: NAME" through Debug.Log).
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        /// <summary>
        /// The screen size is fixed here at 720 by 1280, whereas Unity's camera reports the real
        /// screen.
        /// </summary>
        public int pixelWidth = 720, pixelHeight = 1280;
        public float nearClipPlane = 0.3f, farClipPlane = 1000;

        public static Camera main
        {
            get
            {
                return Engine.objects.Where(g => g.tag == "MainCamera" && g.InScene && g.activeInHierarchy)
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
            }
        }

        public float aspect { get { return (float)pixelWidth / pixelHeight; } }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            float h = orthographicSize, w = h * aspect;
            return new Vector3(p.x + (position.x * 2 - 1) * w, p.y + (position.y * 2 - 1) * h, p.z + position.z);
        }
    }

    public class Renderer : Component
    {
        public Vector2 size = new Vector2(1, 1);

        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.localScale;
                return new Bounds(transform.position, new Vector3(size.x * Math.Abs(s.x), size.y * Math.Abs(s.y), 0));
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    /// <summary>
    /// No gravity acts in this stub, and only velocity moves the body, unlike Unity's default
    /// gravity scale of 1.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);

        /// <summary>
        /// Boxes in this stub ignore rotation and offset.
        /// </summary>
        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            Vector3 sa = transform.localScale, sb = other.transform.localScale;
            return Math.Abs(a.x - b.x) * 2 < size.x * Math.Abs(sa.x) + other.size.x * Math.Abs(sb.x)
                && Math.Abs(a.y - b.y) * 2 < size.y * Math.Abs(sa.y) + other.size.y * Math.Abs(sb.y);
        }
    }

    public class ParticleSystem : Component
    {
        public class MainModule
        {
            public float duration = 1;
        }

        public MainModule main { get; } = new MainModule();
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log("sound: " + (clip != null ? clip.name : ""));
        }

        public void Stop() { isPlaying = false; }
    }
}
