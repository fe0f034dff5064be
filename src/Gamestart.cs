/*
 * Instantiates the gameManager prefab on Awake only while GameBi_Title.first is set.
 */
using UnityEngine;

public class Gamestart : MonoBehaviour {
	public GameObject gameManager;
	
	void Awake () 
	{
		if (GameBi_Title.first)
		{
			Instantiate(gameManager);
			// Clearing the shared flag keeps any later Awake from spawning another copy.
			GameBi_Title.first = false;
		} 
	}
}
