/*
 * Wraps the native text bridge in static helpers keyed by native texture ID. As a singleton it
 * also owns one material built from a hidden blend shader. Initialize must run before
 * GetUIDrawMaterial can return anything, and ApplicationQuit frees the material.
 */
using UnityEngine;

public class UnityTexFont : Singleton<UnityTexFont> {
	public enum Align
	{
		Left = 0,
		Center,
		Right,
	}

	private const string SHADER_PATH = "Hidden/UnityTexFont/Blend";
	/// <summary>
	/// Stays null until Initialize finds the shader; if the shader is missing, it remains null.
	/// </summary>
	private Material mMaterial;

	public UnityTexFont()
	{
		mMaterial = null;
	}

	public void Initialize()
	{
		Shader shader = Shader.Find(SHADER_PATH);

        if (shader)
		{
			mMaterial = new Material(shader);
			mMaterial.color = Color.white;
		}
		else
		{
			DebugLog.Error(GetType(), "Can not find shader:" + SHADER_PATH);
		}
	}

	public void ApplicationQuit()
	{
		if (mMaterial)
		{
			Object.Destroy(mMaterial);
			mMaterial = null;
		}
	}

	/// <summary>
	/// Tints the single shared material in place, so everyone holding it sees the latest color;
	/// returns null if Initialize failed or never ran.
	/// </summary>
	public Material GetUIDrawMaterial(Color color)
	{
        if (mMaterial)
		{
			mMaterial.color = color;
		}

        return mMaterial;
	}

    public static int GetTextureWidth(int textureID)
    {
        // Clamped to at least 1, so a native result of 0 reads as 1; the other three size getters
        // do the same.
        return Mathf.Max(UintyTexFontBridge._UintyTexFont_GetTextureWidth(textureID), 1);
    }

    public static int GetTextureHeight(int textureID)
    {
        return Mathf.Max(UintyTexFontBridge._UintyTexFont_GetTextureHeight(textureID), 1);
    }

    public static int GetTextWidth(int textureID)
    {
        return Mathf.Max(UintyTexFontBridge._UintyTexFont_GetTextWidth(textureID), 1);
    }

    public static int GetTextHeight(int textureID)
    {
        return Mathf.Max(UintyTexFontBridge._UintyTexFont_GetTextHeight(textureID), 1);
    }

    public static void AddTexture(int textureID, string text, string fontName, int fontSize, bool isBold, bool isItalic, Align align, int maxWidthPixels, int maxHeightPixels)
    {
        UintyTexFontBridge._UintyTexFont_AddTexture(textureID, text, fontName, fontSize, isBold, isItalic, align, maxWidthPixels, maxHeightPixels);
    }

    public static void RenderToTexture(int textureID)
    {
        // Refreshes this ID's texture first, then runs the bridge's render step.
        UintyTexFontBridge._UintyTexFont_RefreshTexture(textureID);
        UintyTexFontBridge._UintyTexFont_ProcessRender();
    }

    public static void RemoveTexture(int textureID)
    {
        UintyTexFontBridge._UintyTexFont_RemoveTexture(textureID);
    }

    public static void SafeDestroy(Object obj)
    {
        if (obj != null)
		{
			// Application.isEditor is also true in play mode, so in the editor objects are always
			// destroyed at once, while players defer destruction to the end of the frame.
			if (Application.isEditor)
            {
				Object.DestroyImmediate(obj);
            }
			else
            {
				Object.Destroy(obj);
            }
		}
    }
}
