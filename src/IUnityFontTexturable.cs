/*
 * Contract for an object that holds text and font settings, reports the resulting pixel sizes and
 * exposes the rendered Texture2D.
 */
using UnityEngine;

public interface IUnityFontTexturable
{
	string Text { get; set; }
	string FontName { get; set; }
	int FontSize { get; set; }
	bool IsBold { get; set; }
	bool IsItalic { get; set; }
	UnityTexFont.Align Align { get; set; }
	int MaxWidthPixels { get; set; }
	int MaxHeightPixels { get; set; }
	/// <summary>
	/// Size properties are read-only because implementers fill them in after rendering.
	/// </summary>
	int WidthPixels { get; }
	int HeightPixels { get; }
	int TextWidthPixels { get; }
	int TextHeightPixels { get; }
    Texture2D Texture { get; }
}
