// Stand-in for the Unity engine, which is not rebuilt here: the immediate-mode GUI, whose drawing
// draws nothing; buttons and GUI textures answer the host's mouse and touches. Only the members that
// src/ and example/ call.
using System;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
	}

	public enum ScaleMode { ScaleToFit }

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		//true in a frame whose mouse button 0 went down inside the rect, which counts from the top left.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static void DrawTexture(Rect position, Texture2D image) { }
		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			float c = MathF.Cos(angle * Mathf.Deg2Rad), s = MathF.Sin(angle * Mathf.Deg2Rad);
			Matrix4x4 r = Matrix4x4.identity;
			r.m[0] = c; r.m[1] = -s; r.m[3] = pivot.x - c * pivot.x + s * pivot.y;
			r.m[4] = s; r.m[5] = c; r.m[7] = pivot.y - s * pivot.x - c * pivot.y;
			GUI.matrix = r * GUI.matrix;
		}
	}

	public class GUITexture : Behaviour
	{
		//its rect on the screen, in pixels from the bottom left.
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
	}
}
