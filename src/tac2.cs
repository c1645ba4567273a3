/*
 * Opens the moreGames link when a left click or tap, cast as a ray from the main camera, hits this
 * object's own collider.
 */
using UnityEngine;

public class tac2 : MonoBehaviour
{
	void Start()
	{
	}

	public RaycastHit hit;
	private string moreGames = "https://play.google.com/store/apps/developer?id=Example+Studio";

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			// collider.Raycast tests only this collider, so other objects in front of it do not
			// block the hit.
			if (collider.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity))
			{
				Application.OpenURL(moreGames);
			}
		}
	}
}
