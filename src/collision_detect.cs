using UnityEngine;

public class collision_detect : MonoBehaviour
{
	public static bool gameOverKontrol = false;
	public static bool gameOverKontrol2 = false;

	//a new level starts with the game going on.
	void Start()
	{
		gameOverKontrol = false;
		gameOverKontrol2 = false;
	}

	//the bus hit something: the game is over.
	void OnCollisionEnter()
	{
		gameOverKontrol = true;
	}
}
