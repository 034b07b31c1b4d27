using UnityEngine;
using Xunit;

public class TextTextureTests
{
    [Fact]
    public void UpdateMeasuresTheTextAndDestroyUnregistersIt()
    {
        UnityFontTexture label = new UnityFontTexture();
        label.Text = "Lap 1\nBest 00:42";
        label.FontSize = 20;
        Assert.True(label.IsDirty);
        Assert.True(label.Update());
        Assert.False(label.IsDirty);
        Assert.Equal(100, label.TextWidthPixels);
        Assert.Equal(40, label.TextHeightPixels);
        Assert.Equal(128, label.WidthPixels);
        Assert.Equal(64, label.HeightPixels);

        label.FontSize = 20;
        Assert.False(label.IsDirty);
        label.MaxWidthPixels = 60;
        Assert.True(label.IsDirty);
        Assert.True(label.Update());
        Assert.Equal(60, label.TextWidthPixels);
        Assert.Equal(64, label.WidthPixels);

        Texture2D texture = label.Texture;
        int id = texture.GetNativeTextureID();
        label.Destroy();
        Assert.Null(label.Texture);
        Assert.False(texture);
        Assert.Equal(1, UnityTexFont.GetTextWidth(id));

        Assert.True(label.Update());
        Assert.NotEqual(id, label.Texture.GetNativeTextureID());
        Assert.Equal(60, label.TextWidthPixels);
    }

    [Fact]
    public void DrawMaterialLivesFromInitializeToQuit()
    {
        Assert.Same(UnityTexFont.Instance, UnityTexFont.Instance);
        UnityTexFont.Instance.Initialize();
        Color tint = new Color { r = 1.0f, a = 0.5f };
        Material material = UnityTexFont.Instance.GetUIDrawMaterial(tint);
        Assert.NotNull(material);
        Assert.Equal(tint, material.color);

        UnityTexFont.Instance.ApplicationQuit();
        Assert.Null(UnityTexFont.Instance.GetUIDrawMaterial(tint));
        Assert.False(material);
    }
}
