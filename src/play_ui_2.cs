/*
 * A second start menu that draws a background texture scaled to fit the screen, then three
 * unlabelled buttons styled by stil, stilRate and stilGaz. The first quits, the second opens url
 * and the third loads level_select.
 */
using UnityEngine;

/////// baslangic de ki play ui
public class play_ui_2 : MonoBehaviour
{
	public GUIStyle stil;
	public GUIStyle stilRate;
	public GUIStyle stilGaz;
	private int oran;
	private string url = "market://details?id=com.example.gtparking3d";
	public Texture2D arkaplan;

	void Start()
	{
		oran = Screen.width / 16;
		stil.fontSize = oran;
		stilGaz.fontSize = oran;
	}

	void OnGUI()
	{
		// The background is drawn first so the buttons paint over it.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), arkaplan, ScaleMode.ScaleToFit, true, 0);
		// The top edge simplifies to width/8 + width/32 + height/6, which is 320 at 1280 x 720.
		if (GUI.Button(new Rect(Screen.width - Screen.width / 1.1f, Screen.height - (Screen.height - (Screen.width / 8) - (Screen.width / 32)) + Screen.height / 6, Screen.width / 5.24f, Screen.width / 3.53f), "", stil))
		{
			Application.Quit();
		}
		if (GUI.Button(new Rect(Screen.width - Screen.width / 1.7f, Screen.height - (Screen.height - (Screen.width / 8) - (Screen.width / 32)) + Screen.height / 6, Screen.width / 5.24f, Screen.width / 3.53f), "", stilRate))
		{
			Application.OpenURL(url);
		}
		// Unlike the other two buttons, this one's top leaves out Screen.height / 6, and it is
		// taller: width / 2.65 against width / 3.53.
		if (GUI.Button(new Rect(Screen.width - Screen.width / 3.4f, Screen.height - (Screen.height - (Screen.width / 8) - (Screen.width / 32)), Screen.width / 4.16f, Screen.width / 2.65f), "", stilGaz))
		{
			Application.LoadLevel("level_select");
		}
	}
}
