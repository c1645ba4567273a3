/*
 * Runs a level's countdown on the attached GUIText. Start picks the starting seconds from
 * whichever level_select flag is set and turns counting on. Update decrements the time, publishes
 * it in timerStatic and shows it rounded. At zero it sets both collision_detect game-over flags,
 * and multiTouch checks gameOverKontrol before driving the motor.
 */
using UnityEngine;

public class timer : MonoBehaviour
{
	public float RemainingTime;

	private level_select level_select;
	private int oran;
	public static bool zamanDevam = false;
	private collision_detect col_det;
	public static float timerStatic;

	void Start()
	{
		oran = Screen.width / 27;
		// The font size is 1.5 times Screen.width / 27: at 1280 wide that is 47 in integer
		// division, times 1.5 gives 70.5, truncated to 70.
		guiText.fontSize = (int)(oran * 1.5f);
		// The checks run in order with no else, so if several flags are set the later level's time
		// wins. If none is set, RemainingTime keeps its inspector value and zamanDevam is not
		// changed here.
		if (level_select.level1)
		{
			RemainingTime = 30;
			zamanDevam = true;
		}
		if (level_select.level2)
		{
			RemainingTime = 30;
			zamanDevam = true;
		}
		if (level_select.level3)
		{
			RemainingTime = 40;
			zamanDevam = true;
		}
		if (level_select.level4)
		{
			RemainingTime = 50;
			zamanDevam = true;
		}
		if (level_select.level5)
		{
			RemainingTime = 40;
			zamanDevam = true;
		}
		if (level_select.level6)
		{
			RemainingTime = 40;
			zamanDevam = true;
		}
		if (level_select.level7)
		{
			RemainingTime = 45;
			zamanDevam = true;
		}
		if (level_select.level8)
		{
			RemainingTime = 45;
			zamanDevam = true;
		}
		if (level_select.level9)
		{
			RemainingTime = 60;
			zamanDevam = true;
		}
		if (level_select.level10)
		{
			RemainingTime = 60;
			zamanDevam = true;
		}
		if (level_select.level11)
		{
			RemainingTime = 60;
			zamanDevam = true;
		}
		if (level_select.level12)
		{
			RemainingTime = 60;
			zamanDevam = true;
		}
		if (level_select.level13)
		{
			RemainingTime = 70;
			zamanDevam = true;
		}
		if (level_select.level14)
		{
			RemainingTime = 70;
			zamanDevam = true;
		}
		if (level_select.level15)
		{
			RemainingTime = 100;
			zamanDevam = true;
		}
		if (level_select.level16)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level17)
		{
			RemainingTime = 80;
			zamanDevam = true;
		}
		if (level_select.level18)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level19)
		{
			RemainingTime = 100;
			zamanDevam = true;
		}
		if (level_select.level20)
		{
			RemainingTime = 100;
			zamanDevam = true;
		}
		if (level_select.level21)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level22)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level23)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level24)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level25)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level26)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level27)
		{
			RemainingTime = 100;
			zamanDevam = true;
		}
		if (level_select.level28)
		{
			RemainingTime = 130;
			zamanDevam = true;
		}
		if (level_select.level29)
		{
			RemainingTime = 150;
			zamanDevam = true;
		}
		if (level_select.level30)
		{
			RemainingTime = 160;
			zamanDevam = true;
		}
	}

	void Update()
	{
		if (zamanDevam)
		{
			// Subtracting deltaTime counts real seconds. The count keeps going below zero while
			// zamanDevam stays true, but the display shows 0.
			RemainingTime = RemainingTime - Time.deltaTime;
			timerStatic = RemainingTime;
		}
		// This runs every frame regardless of zamanDevam, so a RemainingTime of 0 or less sets the
		// game-over flags again on every frame.
		if (RemainingTime <= 0)
		{
			guiText.text = "0";
			collision_detect.gameOverKontrol2 = true;
			collision_detect.gameOverKontrol = true;
		}
		else
		{
			// F0 rounds to whole seconds, so 29.6 shows as 30.
			guiText.text = RemainingTime.ToString("F0");
		}
	}
}
