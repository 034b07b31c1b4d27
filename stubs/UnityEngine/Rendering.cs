// A plain stand-in for the Unity engine (a host that is not rebuilt): shaders, materials and
// textures as the scripts handle them. Nothing is drawn.
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8
    }

    public enum FilterMode
    {
        Point
    }

    public enum TextureWrapMode
    {
        Clamp
    }

    public class Shader : Object
    {
        private Shader()
        {
        }

        /// <summary>
        /// A Shader when a .shader file in the running program's folder declares this name, else
        /// null.
        /// </summary>
        public static Shader Find(string name)
        {
            string declaration = "^\\s*Shader\\s+\"" + Regex.Escape(name) + "\"";
            foreach (string path in Directory.GetFiles(AppContext.BaseDirectory, "*.shader"))
            {
                if (Regex.IsMatch(File.ReadAllText(path), declaration, RegexOptions.Multiline))
                {
                    return new Shader();
                }
            }
            return null;
        }
    }

    public class Material : Object
    {
        public Color color;

        public Material(Shader shader)
        {
        }
    }

    public class Texture2D : Object
    {
        private static int sLastTextureID = 0;
        private int mTextureID;
        public FilterMode filterMode;
        public TextureWrapMode wrapMode;

        /// <summary>
        /// Each texture gets a non-zero native id of its own.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            mTextureID = ++sLastTextureID;
        }

        /// <summary>
        /// There is no GPU to upload to.
        /// </summary>
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
        }

        public int GetNativeTextureID()
        {
            return mTextureID;
        }
    }
}
