using UnityEngine;

//on the parking spot's trigger.
public class EndStateControl : MonoBehaviour
{
	public static bool EndGameState = false;

	void Start()
	{
		EndGameState = false;
	}

	//the bus reached the parking spot: the level ends and the clock stops.
	void OnTriggerEnter(Collider other)
	{
		EndGameState = true;
		timer.zamanDevam = false;
	}
}
