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
		bool golf = true;
		oran = Screen.width / 27;
		guiText.fontSize = (int)(oran * 1.5f);
		if (level_select.level1 == golf)
		{
			RemainingTime = 30;
			zamanDevam = true;
		}
		if (level_select.level2 == golf)
		{
			RemainingTime = 30;
			zamanDevam = true;
		}
		if (level_select.level3 == golf)
		{
			RemainingTime = 40;
			zamanDevam = true;
		}
		if (level_select.level4 == golf)
		{
			RemainingTime = 50;
			zamanDevam = true;
		}
		if (level_select.level5 == golf)
		{
			RemainingTime = 40;
			zamanDevam = true;
		}
		if (level_select.level6 == golf)
		{
			RemainingTime = 40;
			zamanDevam = true;
		}
		if (level_select.level7 == golf)
		{
			RemainingTime = 45;
			zamanDevam = true;
		}
		if (level_select.level8 == golf)
		{
			RemainingTime = 45;
			zamanDevam = true;
		}
		if (level_select.level9 == golf)
		{
			RemainingTime = 60;
			zamanDevam = true;
		}
		if (level_select.level10 == golf)
		{
			RemainingTime = 60;
			zamanDevam = true;
		}
		if (level_select.level11 == golf)
		{
			RemainingTime = 60;
			zamanDevam = true;
		}
		if (level_select.level12 == golf)
		{
			RemainingTime = 60;
			zamanDevam = true;
		}
		if (level_select.level13 == golf)
		{
			RemainingTime = 70;
			zamanDevam = true;
		}
		if (level_select.level14 == golf)
		{
			RemainingTime = 70;
			zamanDevam = true;
		}
		if (level_select.level15 == golf)
		{
			RemainingTime = 100;
			zamanDevam = true;
		}
		if (level_select.level16 == golf)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level17 == golf)
		{
			RemainingTime = 80;
			zamanDevam = true;
		}
		if (level_select.level18 == golf)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level19 == golf)
		{
			RemainingTime = 100;
			zamanDevam = true;
		}
		if (level_select.level20 == golf)
		{
			RemainingTime = 100;
			zamanDevam = true;
		}
		if (level_select.level21 == golf)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level22 == golf)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level23 == golf)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level24 == golf)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level25 == golf)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level26 == golf)
		{
			RemainingTime = 90;
			zamanDevam = true;
		}
		if (level_select.level27 == golf)
		{
			RemainingTime = 100;
			zamanDevam = true;
		}
		if (level_select.level28 == golf)
		{
			RemainingTime = 130;
			zamanDevam = true;
		}
		if (level_select.level29 == golf)
		{
			RemainingTime = 150;
			zamanDevam = true;
		}
		if (level_select.level30 == golf)
		{
			RemainingTime = 160;
			zamanDevam = true;
		}
	}

	void Update()
	{
		if (zamanDevam)
		{
			RemainingTime = RemainingTime - Time.deltaTime;
			timerStatic = RemainingTime;
		}
		if (RemainingTime <= 0)
		{
			guiText.text = "0";
			collision_detect.gameOverKontrol2 = true;
			collision_detect.gameOverKontrol = true;
		}
		else
		{
			guiText.text = RemainingTime.ToString("F0");
		}
	}
}
