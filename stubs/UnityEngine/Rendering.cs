// Stand-in for the Unity engine (UnityEngine): camera, sprites and audio. Nothing is drawn or heard
// here; the components only hold what the scripts give them.
namespace UnityEngine
{
    /// <summary>
    /// An orthographic camera on a portrait screen of pixelWidth by pixelHeight.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float pixelWidth = 1080f;
        public float pixelHeight = 1920f;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSize / pixelHeight;
            Vector3 fromCentre = new Vector3(position.x - pixelWidth / 2f, position.y - pixelHeight / 2f, 0f) * unitsPerPixel;
            return transform.position + fromCentre + new Vector3(0f, 0f, position.z);
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}
