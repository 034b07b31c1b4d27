// Draws a rendered text texture: its alpha, tinted by the material's colour, alpha-blended.
Shader "Hidden/UnityTexFont/Blend"
{
	Properties
	{
		_MainTex ("Text Texture", 2D) = "white" {}
		_Color ("Color", Color) = (1,1,1,1)
	}

	SubShader
	{
		Tags { "Queue"="Transparent" "IgnoreProjector"="True" "RenderType"="Transparent" }
		Blend SrcAlpha OneMinusSrcAlpha
		ZWrite Off
		Cull Off
		Lighting Off

		Pass
		{
			SetTexture [_MainTex]
			{
				constantColor [_Color]
				combine constant, texture * constant
			}
		}
	}
}
