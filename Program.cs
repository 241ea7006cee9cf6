// The example, doing Unity's part: it plays rounds until "menu" is loaded, killing all players but round N's winner,
// argument N (1 or 2; else a draw), as their own scripts would.
using UnityEngine;
using UnityEngine.SceneManagement;

for (int round = 0; SceneManager.loadedScene != "menu"; round++) {
	GameObject output = new("Output", null, new outputScript());
	new GameObject("Text", output, new UnityEngine.UI.RawImage());
	GameObject[] players = { new("Player1", null), new("Player2", null) };
	gameManager1v1 manager = new() { output = output, players = new(players) };
	new GameObject("Canvas", GameObject.scene, manager);
	for (int second = 0; second < 5; second++) GameObject.Frame(1);
	string winner = "Player" + (round < args.Length ? args[round] : "");
	foreach (GameObject player in players) if (player.name != winner) manager.playerDied(player.transform);
	while (GameObject.scene.children.Count > 0) GameObject.Frame(1);
	System.Console.WriteLine(SceneManager.loadedScene);
}
