// Stand-in for Unity's built-in components, not Unity: sound, animation, particles, sprites,
// cameras, 2D colliders and the raycast that finds them.
using System.Linq;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float playedAt = float.NegativeInfinity;

        /// <summary>
        /// No sound is produced; Play only records Time.time.
        /// </summary>
        public void Play() { playedAt = Time.time; }

        // Plays until clip.length seconds of Time.time have passed.
        public bool isPlaying { get { return clip != null && Time.time < playedAt + clip.length; } }
    }

    public class Animator : Behaviour
    {
        internal string state = "";

        public void Rebind() { state = ""; }
        /// <summary>
        /// Only stores the state name; Unity's Animator starts playing that state.
        /// </summary>
        public void Play(string stateName) { state = stateName; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public Vector2 size;
    }

    public class CanvasGroup : Component
    {
        public bool blocksRaycasts = true;
    }

    public class Camera : Behaviour
    {
        public static Camera[] allCameras
        {
            get { return Player.ActiveObjects().Select(go => go.GetComponent<Camera>()).Where(c => c != null && c.enabled).ToArray(); }
        }

        // One world unit a pixel.
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public class Collider2D : Behaviour
    {
        // The shape in world units, or null for none.
        internal virtual Rect? Box() { return null; }
    }

    public class PolygonCollider2D : Collider2D
    {
        public bool autoTiling;

        // The box around the opaque pixels of the sprite, around transform.position.
        internal override Rect? Box()
        {
            Sprite sprite = GetComponent<SpriteRenderer>()?.sprite;
            if (sprite == null) return null;
            Texture2D t = sprite.texture;
            int minX = int.MaxValue, minY = int.MaxValue, maxX = -1, maxY = -1;
            for (int row = 0; row < t.height; row++)
                for (int col = 0; col < t.width; col++)
                {
                    if (t.pixels[(row * t.width + col) * 4 + 3] == 0) continue;
                    minX = System.Math.Min(minX, col); maxX = System.Math.Max(maxX, col);
                    minY = System.Math.Min(minY, row); maxY = System.Math.Max(maxY, row);
                }
            if (maxX < 0) return null;
            float ppu = sprite.pixelsPerUnit;
            Vector3 p = transform.position;
            float left = p.x + (minX - sprite.pivot.x) / ppu, top = p.y + (t.height - minY - sprite.pivot.y) / ppu;
            float w = (maxX + 1 - minX) / ppu, h = (maxY + 1 - minY) / ppu;
            return new Rect(left, top - h, w, h);
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        // The first active collider whose shape holds the point.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // direction is ignored: only colliders holding the origin point count, where Unity
            // casts a ray along direction and can hit colliders past the origin.
            foreach (GameObject go in Player.ActiveObjects())
                foreach (Collider2D c in go.components.OfType<Collider2D>())
                {
                    Rect? box = c.enabled ? c.Box() : null;
                    if (box is Rect r && origin.x >= r.x && origin.x <= r.x + r.width && origin.y >= r.y && origin.y <= r.y + r.height)
                        return new RaycastHit2D { collider = c };
                }
            return new RaycastHit2D();
        }
    }
}
