/*
 * Draws the start menu's Play, Rate and Quit buttons in one column with IMGUI, sized from the
 * screen width; Play loads level_select, Rate opens url and Quit exits.
 */
using UnityEngine;

/////// baslangic de ki play ui
public class play_ui : MonoBehaviour
{
	public GUIStyle stil;
	private int oran;
	private string url = "market://details?id=com.example.busparking3d";

	void Start()
	{
		// The font size is Screen.width / 16 in integer division, which is 80 px at 1280 wide.
		oran = Screen.width / 16;
		stil.fontSize = oran;
	}

	void OnGUI()
	{
		float kare_x = Screen.width - Screen.width / 1.333f + (Screen.width / 20) + (Screen.width / 128) + Screen.width / 3;
		int kare_play = Screen.height - (Screen.height - (Screen.width / 8) - (Screen.width / 32)) + Screen.height / 6 - (Screen.width / 7);
		// The first two height terms cancel to width/8 + width/32. At 1280 x 720 Rate's top is 160
		// + 40 + 120 = 320, and Play and Quit sit width/7 = 182 above and below it, at 138 and
		// 502.
		int kare_rate = Screen.height - (Screen.height - (Screen.width / 8) - (Screen.width / 32)) + Screen.height / 6;
		int kare_quit = Screen.height - (Screen.height - (Screen.width / 8) - (Screen.width / 32)) + Screen.height / 6 + (Screen.width / 7);
		if (GUI.Button(new Rect(kare_x, kare_play, Screen.width / 3, Screen.width / 9), "Play", stil))
		{
			Application.LoadLevel("level_select");
		}

		if (GUI.Button(new Rect(kare_x, kare_rate, Screen.width / 3, Screen.width / 9), "Rate", stil))
		{
			Application.OpenURL(url);
		}

		if (GUI.Button(new Rect(kare_x, kare_quit, Screen.width / 3, Screen.width / 9), "Quit", stil))
		{
			Application.Quit();
		}
	}
}
