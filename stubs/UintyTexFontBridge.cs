// A plain stand-in for the native text renderer plug-in behind UnityTexFont (a renderer is not
// rebuilt). It keeps each texture id's settings and measures the text plainly from its font size:
// half the font size a character, the font size a line. It draws no pixels.
using System;
using System.Collections.Generic;

public class UintyTexFontBridge
{
    private class TextSettings
    {
        public string mText;
        public int mFontSize;
        public int mMaxWidthPixels;
        public int mMaxHeightPixels;
    }

    private static Dictionary<int, TextSettings> sTextures = new Dictionary<int, TextSettings>();

    public static void _UintyTexFont_AddTexture(int textureID, string text, string fontName, int fontSize, bool isBold, bool isItalic, UnityTexFont.Align align, int maxWidthPixels, int maxHeightPixels)
    {
        sTextures[textureID] = new TextSettings { mText = text, mFontSize = fontSize, mMaxWidthPixels = maxWidthPixels, mMaxHeightPixels = maxHeightPixels };
    }

    /// <summary>
    /// The widest line's characters times half the font size, capped by a max width above zero;
    /// 0 for an id that is not registered.
    /// </summary>
    public static int _UintyTexFont_GetTextWidth(int textureID)
    {
        TextSettings settings;
        if (!sTextures.TryGetValue(textureID, out settings))
        {
            return 0;
        }
        int widest = 0;
        foreach (string line in settings.mText.Split('\n'))
        {
            widest = Math.Max(widest, line.Length);
        }
        return Cap(widest * settings.mFontSize / 2, settings.mMaxWidthPixels);
    }

    /// <summary>
    /// The number of lines times the font size, capped by a max height above zero; 0 for an id
    /// that is not registered.
    /// </summary>
    public static int _UintyTexFont_GetTextHeight(int textureID)
    {
        TextSettings settings;
        if (!sTextures.TryGetValue(textureID, out settings))
        {
            return 0;
        }
        return Cap(settings.mText.Split('\n').Length * settings.mFontSize, settings.mMaxHeightPixels);
    }

    /// <summary>
    /// The texture that holds the text is its width rounded up to a power of two.
    /// </summary>
    public static int _UintyTexFont_GetTextureWidth(int textureID)
    {
        return TextureSize(_UintyTexFont_GetTextWidth(textureID));
    }

    public static int _UintyTexFont_GetTextureHeight(int textureID)
    {
        return TextureSize(_UintyTexFont_GetTextHeight(textureID));
    }

    /// <summary>
    /// The stand-in draws no pixels, so there is nothing to queue or render.
    /// </summary>
    public static void _UintyTexFont_RefreshTexture(int textureID)
    {
    }

    public static void _UintyTexFont_ProcessRender()
    {
    }

    public static void _UintyTexFont_RemoveTexture(int textureID)
    {
        sTextures.Remove(textureID);
    }

    private static int Cap(int pixels, int maxPixels)
    {
        return (maxPixels > 0) ? Math.Min(pixels, maxPixels) : pixels;
    }

    private static int TextureSize(int pixels)
    {
        int size = 0;
        if (pixels > 0)
        {
            size = 1;
            while (size < pixels)
            {
                size <<= 1;
            }
        }
        return size;
    }
}
