using UnityEngine;

/// <summary>
/// On the player's camera: a released tap on the playfield shoots an arrow while the game runs.
/// </summary>
public class PlayerCamera : MonoBehaviour
{
	public GameObject ArrowPrefab;

	void Update()
	{
		if(GameManager.myScript.GameStateAt == GameManager.GameState.AtInGame && GameManager.myScript.Is_GameStarted && Input.GetMouseButtonUp(0))
		{
			GameManager.myScript.Arrows_Shooted++;
			Instantiate(ArrowPrefab, transform.position, Quaternion.identity);
		}
	}
}
