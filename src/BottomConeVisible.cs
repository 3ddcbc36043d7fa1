using UnityEngine;

/// <summary>
/// Visibility callbacks for a bottom cone; all of them are empty.
/// </summary>
public class BottomConeVisible : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	void OnBecameInvisible()
	{

	}

	void OnBecameVisible()
	{
	}
}
