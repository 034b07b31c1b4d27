/*
 * Holds text and font settings and renders them into an Alpha8 Texture2D through UnityTexFont's
 * static bridge helpers. Each setter marks the object dirty only when the value really changes.
 * Nothing is redrawn until a caller runs Update, which creates the texture on first use and
 * obtains its native ID. It then registers the settings under that ID, reads back the sizes,
 * renders and clears the dirty flag. Destroy unregisters the ID and frees the texture, and a later
 * Update builds a fresh one.
 */
using UnityEngine;

public class UnityFontTexture : IUnityFontTexturable {
	protected string			_Text;
	protected string			_FontName;
	protected int				_FontSize;
	protected bool				_IsBold;
	protected bool				_IsItalic;
	protected UnityTexFont.Align _Align;
	protected int				_MaxWidthPixels;
	protected int				_MaxHeightPixels;
	protected int				_WidthPixels;
	protected int				_HeightPixels;
	protected int				_TextWidthPixels;
	protected int				_TextHeightPixels;
	/// <summary>
	/// Native texture ID used as the key for every UnityTexFont call; 0 means none has been
	/// obtained yet.
	/// </summary>
	protected int				_TextureID;
	protected Texture2D			_Texture;
	/// <summary>
	/// Set by the setters and DirtyTexture, cleared only by ClearDirtyTexture; Update never reads
	/// it, so callers check IsDirty themselves.
	/// </summary>
	protected bool				_IsDirty;

	public UnityFontTexture()
	{
		_Text = string.Empty;
		_FontName = string.Empty;
		_FontSize = 0;
		_IsBold = false;
		_IsItalic = false;
		_Align = UnityTexFont.Align.Left;
		_MaxWidthPixels = 0;
		_MaxHeightPixels = 0;
		_WidthPixels = 0;
		_HeightPixels = 0;
		_TextWidthPixels = 0;
		_TextHeightPixels = 0;
		_TextureID = 0;
		_Texture = null;
		_IsDirty = false;
	}

    public string Text {
		get { return _Text; }
		set {
			// Assigning an equal value is ignored, so re-setting the same text does not flag a
			// re-render; the other setters follow the same rule.
			if (_Text != value) {
				_Text = value;
				DirtyTexture();
			}
		}
    }

    public string FontName {
		get { return _FontName; }
		set {
			if (_FontName != value) {
				_FontName = value;
				DirtyTexture();
			}
		}
    }

    public int FontSize {
		get { return _FontSize; }
		set {
			if (_FontSize != value) {
				_FontSize = value;
				DirtyTexture();
			}
		}
    }

    public bool IsBold {
		get { return _IsBold; }
		set {
			if (_IsBold != value) {
				_IsBold = value;
				DirtyTexture();
			}
		}
    }

    public bool IsItalic {
		get { return _IsItalic; }
		set {
			if (_IsItalic != value) {
				_IsItalic = value;
				DirtyTexture();
			}
		}
    }

    public UnityTexFont.Align Align {
		get { return _Align; }
		set {
			if (_Align != value) {
				_Align = value;
				DirtyTexture();
			}
		}
    }

    public int MaxWidthPixels {
		get { return _MaxWidthPixels; }
		set {
			if (_MaxWidthPixels != value) {
				_MaxWidthPixels = value;
				DirtyTexture();
			}
		}
    }

    public int MaxHeightPixels {
		get { return _MaxHeightPixels; }
		set {
			if (_MaxHeightPixels != value) {
				_MaxHeightPixels = value;
				DirtyTexture();
			}
		}
    }
    
    public int WidthPixels {
		get { return _WidthPixels; }
    }

    public int HeightPixels {
		get { return _HeightPixels; }
    }
    
    public int TextWidthPixels {
		get { return _TextWidthPixels; }
    }

    public int TextHeightPixels {
		get { return _TextHeightPixels; }
    }
    
    public Texture2D Texture {
		get { return _Texture; }
    }
    
    public bool IsDirty {
		get { return _IsDirty; }
    }

    /// <summary>
    /// Public so a caller can force a re-render without changing any setting.
    /// </summary>
    public void DirtyTexture()
    {
		_IsDirty = true;
    }

    public void Destroy()
    {
		if (_Texture != null)
		{
			// The native side is told to drop the texture only if an ID was obtained, but the
			// Texture2D is destroyed either way.
			if (_TextureID != 0)
			{
				UnityTexFont.RemoveTexture(_TextureID);
				_TextureID = 0;
			}

			UnityTexFont.SafeDestroy(_Texture);
			_Texture = null;
		}
    }
    
    public void ClearDirtyTexture()
    {
		_IsDirty = false;
    }

    public bool Update()
    {
		if (_Texture == null)
		{
			// Uploaded by Apply with mipmaps off and makeNoLongerReadable on, so no CPU-side pixel
			// copy is kept.
			_Texture = new Texture2D(1, 1, TextureFormat.Alpha8, false);
			// DontSave keeps the texture out of saved scenes and out of automatic unloading, which
			// is why Destroy must free it explicitly.
			_Texture.hideFlags = HideFlags.HideInInspector | HideFlags.DontSave;
			_Texture.filterMode = FilterMode.Point;
			_Texture.wrapMode = TextureWrapMode.Clamp;
			_Texture.Apply(false, true);
			// A new texture needs a new native ID, so any old one is forgotten.
			_TextureID = 0;
		}

		if (_Texture == null)
			return false;

		if (_TextureID == 0)
		{
			_TextureID = _Texture.GetNativeTextureID();

			// On a 0 ID the texture is kept and the dirty flag stays set, so the next Update
			// retries only the ID fetch.
			if (_TextureID == 0)
				return false;
		}

		// Settings must be registered before the size queries and the render, because all four
		// sizes are read back from the native side for this ID.
		UnityTexFont.AddTexture(_TextureID, _Text, _FontName, _FontSize, _IsBold, _IsItalic, _Align, _MaxWidthPixels, _MaxHeightPixels);
		_WidthPixels = UnityTexFont.GetTextureWidth(_TextureID);
		_HeightPixels = UnityTexFont.GetTextureHeight(_TextureID);
		_TextWidthPixels = UnityTexFont.GetTextWidth(_TextureID);
		_TextHeightPixels = UnityTexFont.GetTextHeight(_TextureID);
		UnityTexFont.RenderToTexture(_TextureID);
		// Reached only on success; both early returns leave the dirty flag as it was.
		ClearDirtyTexture();

		return true;
    }
}
