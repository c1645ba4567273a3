// Stand-in for the Unity engine, which is not rebuilt here: time, screen, input and the application,
// as values that the host sets and records that the host and the tests read. Nothing is opened.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width, height;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	//in pixels from the bottom left of the screen.
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		//true in a frame whose mouse button 0 went down.
		public static bool mouseButtonDown;

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseButtonDown; }
	}

	public static class Application
	{
		public static string loadedLevelName, openedURL;
		public static bool hasQuit;

		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static void OpenURL(string url) { openedURL = url; }
		public static void Quit() { hasQuit = true; }
	}
}
