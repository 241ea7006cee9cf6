using UnityEngine;

public class outputScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Same 3 second delay as the round change.
		Invoke("goAway", 3);
	}
	
	// Update is called once per frame
	void Update () {
		// Rises 10 units a second, about 30 in all.
		gameObject.GetComponent<RectTransform>().localPosition = new Vector3(gameObject.GetComponent<RectTransform>().localPosition.x, gameObject.GetComponent<RectTransform>().localPosition.y + 10*Time.deltaTime, gameObject.GetComponent<RectTransform>().localPosition.z);
	}

	public void goAway() {
		Destroy(gameObject);
	}
}
