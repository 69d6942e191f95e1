// Stand-in for the game engine's API (not the engine): renderers, materials, text meshes, fonts, meshes, the camera, animator, 2D colliders. Nothing is drawn; a material keeps the values set on it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Texture mainTexture { get; set; }

        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetInt(string name, int value) { values[name] = (float)value; }
        public void SetColor(string name, Color value) { values[name] = value; }
        public void SetColorArray(string name, Color[] values) { this.values[name] = values; }
        public void SetVector(string name, Vector4 value) { values[name] = value; }
        public void SetVectorArray(string name, Vector4[] values) { this.values[name] = values; }
    }

    public class Renderer : Component
    {
        /// <summary>Set by whoever builds the object (the engine computes it from what is drawn).</summary>
        public Bounds bounds { get; set; }

        public Material sharedMaterial { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public Vector2 size { get; set; } = new Vector2(1, 1);
    }

    /// <summary>Its geometry is only drawn, and nothing is drawn.</summary>
    public class Mesh : Object
    {
        public void SetVertices(Vector3[] inVertices) { }
        public void SetUVs(int channel, Vector2[] uvs) { }
        public void SetColors(Color[] inColors) { }
    }

    public class MeshFilter : Component
    {
        Mesh own;

        public Mesh mesh
        {
            get { return own ?? (own = new Mesh()); }
            set { own = value; }
        }
    }

    /// <summary>Keeps its text and the values set on it; what a screen shows is the text of its active TextMeshes.</summary>
    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; }
        public float characterSize { get; set; } = 1f;
        public Color color { get; set; } = Color.white;
    }

    /// <summary>Glyph metrics from a font: fixed for every character (see Font).</summary>
    public struct CharacterInfo
    {
        public int advance { get; set; }
        public int width { get; set; }
        public int minX { get; set; }
        public int maxX { get; set; }
        public int minY { get; set; }
        public int maxY { get; set; }
        public Vector2 uvBottomLeft { get; set; }
        public Vector2 uvBottomRight { get; set; }
        public Vector2 uvTopLeft { get; set; }
        public Vector2 uvTopRight { get; set; }
    }

    /// <summary>
    /// Fixed metrics so the wrapping code runs: the font's own size is 16, its lineHeight 16, and
    /// every glyph advances half the requested size (size 0 means the font's own size).
    /// </summary>
    public class Font : Object
    {
        const int OwnSize = 16;

        public int lineHeight
        {
            get { return OwnSize; }
        }

        public void RequestCharactersInTexture(string characters)
        {
        }

        public void RequestCharactersInTexture(string characters, int size)
        {
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info)
        {
            return GetCharacterInfo(ch, out info, 0);
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            int s = size > 0 ? size : OwnSize;
            int advance = s / 2;
            info = new CharacterInfo { advance = advance, width = advance, minX = 0, maxX = advance, minY = 0, maxY = s };
            return true;
        }
    }

    /// <summary>An orthographic camera at its transform's position, seeing orthographicSize world units above and below the centre of the screen.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        public float aspect
        {
            get { return (float)Screen.width / Screen.height; }
        }

        /// <summary>The first enabled camera on an active object, or null when there is none.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.AllObjects())
                {
                    if (!go.activeInHierarchy) continue;
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        /// <summary>Screen pixels to world units; z is the distance in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - Screen.width / 2f) * unitsPerPixel,
                               c.y + (position.y - Screen.height / 2f) * unitsPerPixel,
                               c.z + position.z);
        }
    }

    /// <summary>Nothing animates, so its parameters change nothing.</summary>
    public class Animator : Behaviour
    {
        public void SetFloat(string name, float value)
        {
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public static class Physics2D
    {
        /// <summary>No collider is made here (colliders come with the scenes, which are not built), so no point is over one.</summary>
        public static Collider2D OverlapPoint(Vector2 point, int layerMask)
        {
            return null;
        }
    }
}
