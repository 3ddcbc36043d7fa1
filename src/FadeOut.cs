/*
 * Fades the text mesh in from transparent white. After a 0.2 s delay, alpha rises by 0.05 every
 * 0.05 s, reaching full opacity in about 20 steps, or one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FadeOut : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<tk2dTextMesh>().color = new Color(1f, 1f, 1f, 0f);
		StartCoroutine (fadeStart());
	}

	IEnumerator fadeStart()
	{
		yield return new WaitForSeconds (0.2f);
		while (gameObject.GetComponent<tk2dTextMesh>().color.a < 1.0f) {
			gameObject.GetComponent<tk2dTextMesh>().color = new Color(1f, 1f, 1f, gameObject.GetComponent<tk2dTextMesh>().color.a + 0.05f);
			yield return new WaitForSeconds (0.05f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
