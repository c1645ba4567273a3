/*
 * Draws thirty numbered buttons in a grid and, for the one pressed, sets the matching static flag
 * and asks for the scene named "level" plus that number.
 */
using UnityEngine;

/////// level secme: one button a level, the chosen level is read by timer
public class level_select : MonoBehaviour
{
	public GUIStyle stil;
	/// <summary>
	/// After a choice only one of these flags is true; being static, they keep their values across
	/// scene loads.
	/// </summary>
	public static bool level1 = false;
	public static bool level2 = false;
	public static bool level3 = false;
	public static bool level4 = false;
	public static bool level5 = false;
	public static bool level6 = false;
	public static bool level7 = false;
	public static bool level8 = false;
	public static bool level9 = false;
	public static bool level10 = false;
	public static bool level11 = false;
	public static bool level12 = false;
	public static bool level13 = false;
	public static bool level14 = false;
	public static bool level15 = false;
	public static bool level16 = false;
	public static bool level17 = false;
	public static bool level18 = false;
	public static bool level19 = false;
	public static bool level20 = false;
	public static bool level21 = false;
	public static bool level22 = false;
	public static bool level23 = false;
	public static bool level24 = false;
	public static bool level25 = false;
	public static bool level26 = false;
	public static bool level27 = false;
	public static bool level28 = false;
	public static bool level29 = false;
	public static bool level30 = false;

	void Start()
	{
		// One twenty-fourth of the screen width by integer division, 33 at 800 pixels.
		stil.fontSize = Screen.width / 24;
	}

	void OnGUI()
	{
		for (int i = 0; i < 30; i++)
		{
			// Six columns and five rows, by integer division: on 800x480, button 8 (i = 7) has x =
			// 1*133 + 16 = 149 and y = 1*80 + 40 = 120, counted from the top left, and is 100 by
			// 60.
			float kare_x = (i % 6) * (Screen.width / 6) + Screen.width / 48;
			float kare_y = (i / 6) * (Screen.height / 6) + Screen.height / 12;
			if (GUI.Button(new Rect(kare_x, kare_y, Screen.width / 8, Screen.height / 8), (i + 1).ToString(), stil))
			{
				LevelSec(i + 1);
			}
		}
	}

	/// <summary>
	/// Any level from 1 to 30 leaves only its own flag true; the flags are set before LoadLevel so
	/// the next scene's scripts can read them.
	/// </summary>
	void LevelSec(int level)
	{
		level1 = level == 1;
		level2 = level == 2;
		level3 = level == 3;
		level4 = level == 4;
		level5 = level == 5;
		level6 = level == 6;
		level7 = level == 7;
		level8 = level == 8;
		level9 = level == 9;
		level10 = level == 10;
		level11 = level == 11;
		level12 = level == 12;
		level13 = level == 13;
		level14 = level == 14;
		level15 = level == 15;
		level16 = level == 16;
		level17 = level == 17;
		level18 = level == 18;
		level19 = level == 19;
		level20 = level == 20;
		level21 = level == 21;
		level22 = level == 22;
		level23 = level == 23;
		level24 = level == 24;
		level25 = level == 25;
		level26 = level == 26;
		level27 = level == 27;
		level28 = level == 28;
		level29 = level == 29;
		level30 = level == 30;
		Application.LoadLevel("level" + level);
	}
}
