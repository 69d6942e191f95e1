// Stand-in for the game engine's API (not the engine): Resources read from files beside the built assembly, text and image assets (images are blank placeholders of the right size), WWW for file URLs.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;

        internal TextAsset(byte[] data)
        {
            this.data = data;
        }

        public byte[] bytes
        {
            get { return data; }
        }

        /// <summary>The bytes read as UTF-8 (a byte-order mark is dropped).</summary>
        public string text
        {
            get
            {
                using (StreamReader r = new StreamReader(new MemoryStream(data), Encoding.UTF8, true))
                {
                    return r.ReadToEnd();
                }
            }
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    /// <summary>A blank texture: only its size is kept.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>Takes the size from PNG data (the only images whose size the game reads, its mods' icons); false (size unchanged) otherwise.</summary>
        public bool LoadImage(byte[] data)
        {
            if (!ImageSize(data, out int w, out int h)) return false;
            width = w;
            height = h;
            return true;
        }

        internal static bool ImageSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d == null) return false;
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G' && d[12] == 'I' && d[13] == 'H' && d[14] == 'D' && d[15] == 'R')
            {
                w = BigEndian(d, 16, 4);
                h = BigEndian(d, 20, 4);
                return true;
            }
            return false;
        }

        static int BigEndian(byte[] d, int at, int count)
        {
            int v = 0;
            for (int k = 0; k < count; k++) v = (v << 8) | d[at + k];
            return v;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        /// <summary>Null when the texture is null.</summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            if (texture == null) return null;
            return new Sprite { texture = texture };
        }
    }

    /// <summary>
    /// Load reads Resources/&lt;path&gt;.&lt;ext&gt; beside the built assembly ('\' read as '/'):
    /// .txt and .bytes give a TextAsset; .png gives a Texture2D, or a Sprite when one is asked for.
    /// No file, or no asset of the asked type, gives null.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            path = path.Replace('\\', '/');
            string basePath = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            foreach (string ext in new[] { ".txt", ".bytes", ".png" })
            {
                string file = basePath + ext;
                if (!File.Exists(file)) continue;
                byte[] data = File.ReadAllBytes(file);
                Object asset;
                if (ext != ".png")
                {
                    asset = new TextAsset(data);
                }
                else
                {
                    Texture2D tex = new Texture2D(0, 0);
                    tex.LoadImage(data);
                    asset = systemTypeInstance == typeof(Sprite)
                        ? Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f))
                        : tex;
                }
                asset.name = Path.GetFileName(path);
                if (systemTypeInstance.IsInstanceOfType(asset)) return asset;
            }
            return null;
        }

        /// <summary>Every asset of the type in Resources/&lt;path&gt;/ (the Lua library looks for its scripts so).</summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (!Directory.Exists(dir)) return new Object[0];
            return Directory.GetFiles(dir).Select(f => Load(Path.Combine(path, Path.GetFileNameWithoutExtension(f)), systemTypeInstance)).Where(o => o != null).ToArray();
        }

        /// <summary>Does nothing.</summary>
        public static void UnloadAsset(Object assetToUnload)
        {
        }
    }

    /// <summary>Reads file:// URLs at once (nothing is fetched from the network: other URLs end with an error).</summary>
    public class WWW : IDisposable
    {
        readonly byte[] data;

        public WWW(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                if (uri.IsFile && File.Exists(uri.LocalPath)) data = File.ReadAllBytes(uri.LocalPath);
            }
            catch (UriFormatException)
            {
            }
        }

        public bool isDone
        {
            get { return true; }
        }

        /// <summary>The image; when the data is not one, a small 8x8 placeholder, as the engine gives.</summary>
        public Texture2D texture
        {
            get
            {
                Texture2D tex = new Texture2D(8, 8);
                tex.LoadImage(data);
                return tex;
            }
        }

        public void Dispose()
        {
        }
    }
}
