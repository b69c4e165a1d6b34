// Stand-in for UnityEngine assets and their players: Resources, TextAsset, Sprite, Texture2D, AudioClip, AudioSource, Animator, Canvas, CanvasGroup, Camera (headless engine stand-in; see README).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Blank = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        // views.txt 里的 prefab 给模板；图片、声音给空白占位；文本读 Resources 下的文件
        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance ?? typeof(Object);
            // Images and sounds come back as a cached blank for any path, even one with no file
            // behind it, whereas Unity returns null for a missing resource; the same type and path
            // always yield the same object.
            if (type == typeof(Sprite) || typeof(Texture).IsAssignableFrom(type) || type == typeof(AudioClip))
            {
                return Blank(path, type == typeof(Texture) ? typeof(Texture2D) : type);
            }
            GameObject prefab = Views.LoadPrefab(path);
            if (prefab != null)
            {
                if (type.IsAssignableFrom(typeof(GameObject)))
                {
                    return prefab;
                }
                return typeof(Component).IsAssignableFrom(type) ? prefab.GetComponent(type) : null;
            }
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                string file = FindFile(path);
                if (file != null)
                {
                    string ext = Path.GetExtension(file).ToLowerInvariant();
                    if (type == typeof(Object) && (ext == ".png" || ext == ".jpg"))
                    {
                        return Blank(path, typeof(Texture2D));
                    }
                    if (type == typeof(Object) && (ext == ".mp3" || ext == ".wav" || ext == ".ogg"))
                    {
                        return Blank(path, typeof(AudioClip));
                    }
                    TextAsset asset = new TextAsset(File.ReadAllBytes(file));
                    asset.name = Path.GetFileName(path);
                    return asset;
                }
            }
            return null;
        }

        private static string FindFile(string path)
        {
            string dir = Views.ResourcesDir;
            string full = dir == null ? null : Path.Combine(dir, path);
            if (full == null || !Directory.Exists(Path.GetDirectoryName(full)))
            {
                return null;
            }
            foreach (string f in Directory.GetFiles(Path.GetDirectoryName(full), Path.GetFileName(full) + ".*"))
            {
                if (Path.GetFileNameWithoutExtension(f) == Path.GetFileName(full) && !f.EndsWith(".meta"))
                {
                    return f;
                }
            }
            return null;
        }

        internal static Object Blank(string path, Type type)
        {
            string key = type.Name + ":" + path;
            Object o;
            lock (s_Blank)
            {
                if (!s_Blank.TryGetValue(key, out o))
                {
                    o = (Object)Activator.CreateInstance(type, true);
                    o.name = path.Substring(path.LastIndexOf('/') + 1);
                    s_Blank[key] = o;
                }
            }
            return o;
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        public TextAsset() : this(new byte[0])
        {
        }

        internal TextAsset(byte[] bytes)
        {
            m_Bytes = bytes;
        }

        public byte[] bytes
        {
            get { return m_Bytes; }
        }

        public string text
        {
            get { return System.Text.Encoding.UTF8.GetString(m_Bytes); }
        }
    }

    public class Texture : Object
    {
        internal int m_Width = 64;
        internal int m_Height = 64;

        public int width
        {
            get { return m_Width; }
        }

        public int height
        {
            get { return m_Height; }
        }
    }

    // 空白图片
    public class Texture2D : Texture
    {
        public Texture2D() : this(64, 64)
        {
        }

        public Texture2D(int width, int height)
        {
            m_Width = width;
            m_Height = height;
        }

        // 无屏幕可读
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        // 一张 1x1 的透明 PNG
        public byte[] EncodeToPNG()
        {
            // The same fixed image is returned whatever this texture's size or contents, whereas
            // Unity encodes the texture's pixels.
            return Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
        }
    }

    // 空白图
    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            // The texture, rect and pivot are ignored, so the sprite carries none of them, unlike
            // Unity's Sprite.Create.
            return new Sprite();
        }
    }

    // 空白声音，长度一秒
    public class AudioClip : Object
    {
        public float length
        {
            get { return 1f; }
        }
    }

    public class AudioSource : Behaviour
    {
        private float m_StartTime = -1f;

        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1f;

        public bool loop { get; set; }

        public bool isPlaying
        {
            get { return m_StartTime >= 0f && (loop || clip == null || Time.time - m_StartTime < clip.length); }
        }

        public void Play()
        {
            m_StartTime = Time.time;
        }

        public void Stop()
        {
            m_StartTime = -1f;
        }
    }

    // 无动画
    public class Animator : Behaviour
    {
        public void Play(string stateName)
        {
        }

        public void SetInteger(string name, int value)
        {
        }
    }

    public sealed class Canvas : Behaviour
    {
    }

    public sealed class CanvasGroup : Behaviour
    {
        private float m_Alpha = 1f;

        public float alpha
        {
            get { return m_Alpha; }
            set { m_Alpha = Mathf.Clamp01(value); }
        }

        public bool blocksRaycasts { get; set; } = true;

        public bool interactable { get; set; } = true;
    }

    public sealed class Camera : Behaviour
    {
    }
}
