/*
 * Runs one round of a 1v1 match and moves between rounds, keeping the round counter and each round
 * winner in PlayerPrefs across scene reloads. Start shows the current round's banner. Update
 * watches the players list, which playerDied shrinks, and once one or no players remain it
 * schedules goToNextRound after three seconds. goToNextRound then loads "menu" or reloads "game"
 * with the next round number.
 */
using UnityEngine;
using System.Collections.Generic;
using Com.LuisPedroFonseca.ProCamera2D;

public class gameManager1v1 : MonoBehaviour {
	public List<GameObject> players;
	/// <summary>
	/// Latches once the round ends, so Update schedules goToNextRound and spawns the winner banner
	/// only once.
	/// </summary>
	bool gameOver;
	Texture banner, player1wins, player2wins, start, round;
	public GameObject output;
	int roundNumber;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey("round")) {
			roundNumber = PlayerPrefs.GetInt("round");
		} else {
			roundNumber = 1;
		}
		round = Resources.Load("Images/Rounds/Round" + roundNumber) as Texture;
		GameObject center = Instantiate(output, GameObject.Find("Canvas").transform);
		center.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
		GameObject.Find("Canvas/Output(Clone)/Text").GetComponent<UnityEngine.UI.RawImage>().texture = round;
	}
	
	// Update is called once per frame
	void Update () {
		if (!gameOver) {
			if (players.Count == 1) {
				Debug.Log(players[0].name + " wins!");
				gameOver=true;
			} else if (players.Count == 0) {
				Debug.Log("Draw!");
				gameOver=true;
			}
			if (gameOver) {
				Invoke("goToNextRound", 3);
				// On a draw no winner banner is shown, because players[0] does not exist, but the
				// round still advances.
				if (players.Count == 0) return;
				round = Resources.Load("Images/Rounds/" + players[0].gameObject.name + "wins") as Texture;
				GameObject center = Instantiate(output, GameObject.Find("Canvas").transform);
				center.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
				GameObject.Find("Canvas/Output(Clone)/Text").GetComponent<UnityEngine.UI.RawImage>().texture = round;
			}
		}
	}

	/// <summary>
	/// A player's key is set on their first round win, so a second win ends the match; a draw sets
	/// no key, and a round-3 draw goes to the menu.
	/// </summary>
	public void goToNextRound() {
		//if the winner already won a round:
		if (players.Count == 1 && PlayerPrefs.HasKey(players[0].gameObject.name)) {
			UnityEngine.SceneManagement.SceneManager.LoadScene("menu");
		} else {
			if (players.Count == 1) PlayerPrefs.SetString(players[0].gameObject.name, "win");
			if (roundNumber == 3) {
				UnityEngine.SceneManagement.SceneManager.LoadScene("menu");
			} else {
				PlayerPrefs.SetInt("round", roundNumber + 1);
				UnityEngine.SceneManagement.SceneManager.LoadScene("game");
			}
		}
	}

	public void playerDied(Transform p) {
		//remove the player from camera and then remove it from players list
		ProCamera2D.Instance.RemoveCameraTarget(p);
		players.Remove(p.gameObject);
	}
}
