// Stand-in for Unity's components and assets (GUI elements, textures and sprites, camera, audio,
// animation, physics bodies, particles): blank placeholders with no assets, no rendering and no
// physics solving; sounds and particles log. Unity is not rebuilt; see shared/unity-stand-in.md.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }

        public int height { get; set; }
    }

    public class Sprite : Object
    {
        public Rect textureRect { get; set; }

        public float pixelsPerUnit { get; set; } = 100;
    }

    public class AudioClip : Object
    {
    }

    public class GUIText : Behaviour
    {
        public string text = string.Empty;
        public int fontSize;
        public Color color;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color;
        public Rect pixelInset;

        /// <summary>
        /// The transform's position is in screen fractions; pixelInset offsets and sizes it in pixels.
        /// </summary>
        public Rect GetScreenRect()
        {
            return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>
        /// The active camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); }
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log("play " + name);
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Debug.Log("play " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class AnimationState
    {
        public bool playing;
        public float normalizedTime;
        public float speed = 1;
    }

    /// <summary>
    /// Every clip is a blank 1 s clip that plays once at its speed.
    /// </summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState state))
                {
                    state = new AnimationState();
                    states[name] = state;
                }
                return state;
            }
        }

        public bool IsPlaying(string name)
        {
            return this[name].playing;
        }

        public void CrossFade(string animation, float fadeLength)
        {
            AnimationState state = this[animation];
            if (!state.playing)
            {
                state.playing = true;
                state.normalizedTime = 0;
            }
        }

        void Update()
        {
            foreach (AnimationState state in states.Values)
            {
                if (state.playing)
                {
                    state.normalizedTime += Time.deltaTime * state.speed;
                    state.playing = state.normalizedTime < 1;
                }
            }
        }
    }

    /// <summary>
    /// Mass 1 and no gravity: AddForce adds force x 1/60 to the velocity.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            velocity = velocity + force * (1 / 60f);
        }
    }

    public class Collider : Component
    {
    }

    public class CharacterController : Collider
    {
    }

    /// <summary>
    /// What a collision message carries about the other object.
    /// </summary>
    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }

        public Rigidbody rigidbody
        {
            get { return gameObject.GetComponent<Rigidbody>(); }
        }
    }

    public class ParticleSystem : Component
    {
        public void Play()
        {
            Debug.Log("particles " + name);
        }
    }
}
