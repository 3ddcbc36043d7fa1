/*
 * Drives the player's flapping character. A mouse click gives an upward velocity kick when the
 * bird is below a height cap and the game is running, and each frame a child image tilts toward an
 * angle taken from vertical speed. Trigger contacts act on the shared GameController and
 * GameManager singletons: a hurdle ends the game, a goal scores once until the bird leaves it, and
 * a rainbow switches the character. The new character is one of the other two, picked at random,
 * saved in PlayerPrefs "selectedPlayer" and copied to GameManager.currentPlayer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bird : MonoBehaviour {

	public float jumpForce = 5f;
	public Vector3 lookRotation;
	public GameObject imageBird;
	public GameObject camera;
	public Vector3 shakeAmount;
	public float shakeTime;
	public GameObject[] players;

	/// <summary>
	/// Set only from GameController.revive_Score in Start and shown in score_Text; nothing in this
	/// class increments it.
	/// </summary>
	private int score;
	public Text score_Text;
	// Use this for initialization


	void OnEnable()
	{
		if(gameObject.name.Equals("Player1"))
		{
		}
		if(gameObject.name.Equals("Player2"))
		{
		}
		if(gameObject.name.Equals("Player3"))
		{
		}
	}

	void Start () {
		// On a revive, the saved score is restored and displayed; otherwise the revive flag stays
		// false and the cake speed is reset to 10.
		if (GameController.instance.reviveGamePlay) {
			score = GameController.instance.revive_Score;
			score_Text.text = score.ToString ();
		} 
		else {
			GameController.instance.reviveGamePlay = false;
			GameController.instance.cakeRotatingSpeed = 10f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			// Jumps are ignored at or above y = 1.8, after the game ends and while paused.
			// Velocity is zeroed first, so with VelocityChange every jump leaves the bird moving
			// up at exactly jumpForce (5 by default), however fast it was falling.
			if (transform.position.y < 1.8f && !GameManager.instance.end && !GameController.instance.gamePaused) {
				GetComponent<Rigidbody> ().velocity = Vector3.zero;
				GetComponent<Rigidbody> ().AddForce (0f, jumpForce, 0f, ForceMode.VelocityChange);
				GetComponent<AudioSource> ().Play ();
			}
		}

		//bird rotation;
		lookRotation.z = GetComponent<Rigidbody> ().velocity.y * 10f + 20f;
		// Tilt is vertical speed times 10 plus 20 degrees, so rising at 5 gives 70 and falling at
		// 2 gives 0.
		Quaternion targetRot = Quaternion.Euler(lookRotation);
 
		// RotateTowards turns the image at most 5 degrees per frame, which smooths sudden jumps in
		// target angle.
		imageBird.transform.rotation = Quaternion.RotateTowards (imageBird.transform.rotation, targetRot, 5f);

	}

	public void OnTriggerEnter (Collider other) {
		if (other.tag == "hurdle") {
			GetComponent<Rigidbody> ().velocity = new Vector3 (0, -3, 0);
			lookRotation = new Vector3 (0f, 0f, -90f);
			GetComponent<AudioSource> ().Stop ();
			GameManager.instance.GameOver ();

		} 
		else if (other.gameObject.tag == "Goal" && !GameController.instance.goalScore) {
			GameController.instance.goalScore = true;
			GameController.instance.isRainbowVisile = false;
			Debug.Log("KT: goal hit");
			GameManager.instance.AddScore(other.transform.parent.parent.name);
		} 
		else if (other.tag == "rainbow" && !GameController.instance.rainbowCollided) {
			GameController.instance.rainbowCollided = true;
			ChangeColor();
			GameManager.instance.addRainbowScore();
			string rainbowCone = other.gameObject.name;

			Debug.LogError(rainbowCone.Substring(rainbowCone.Length-1,1));
			// Takes the last character of the rainbow object's name as a one-digit number, so
			// "rainbow3" gives 3; a non-digit last character makes int.Parse throw.
			int currentRainbowNumber=int.Parse(rainbowCone[rainbowCone.Length - 1].ToString());
			Debug.LogError("KT: rainbow number = " + currentRainbowNumber);
			GameManager.instance.changeColliderAfterRainbow(currentRainbowNumber);
		}
		Debug.LogError("Bird Collided with: " + other.gameObject.name);

	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag.Equals ("Goal")) {
			GameController.instance.goalScore = false;
		}
	}

	/// <summary>
	/// Turns the saved player number into the GameManager.Players value.
	/// </summary>
	private void SetCurrentPlayerSprite()
	{
		int player = PlayerPrefs.GetInt ("selectedPlayer");
		GameManager.currentPlayer = (GameManager.Players)player;

	}

	public void ChangeColor()
	{
		// The saved selection is the current player that the rainbow switch starts from.
		int player = PlayerPrefs.GetInt ("selectedPlayer");

		ChangeCurrentPlayerColor (player);
	}

	private void ChangeCurrentPlayerColor(int player)
	{
		SetCurrentPlayerAfterRainbow (player);
	}

	/// <summary>
	/// Random.Range(0, 2) on ints returns 0 or 1, so each of the other two players has an even
	/// chance; from player 1, 0 gives 2 and 1 gives 3. Each branch saves the choice, syncs
	/// GameManager, and plays the matching clip on the first child. Any value other than 1 to 3
	/// changes nothing.
	/// </summary>
	public void SetCurrentPlayerAfterRainbow(int currentPlayer)
	{
		if (currentPlayer == 1) {
			int random = Random.Range (0, 2);
			if (random == 0)
			{
				PlayerPrefs.SetInt("selectedPlayer", 2);
				PlayerPrefs.Save();
				SetCurrentPlayerSprite();
				transform.GetChild(0).GetComponent<tk2dSpriteAnimator>().Play("Player2");
			}
			else if (random == 1)
			{
				PlayerPrefs.SetInt("selectedPlayer", 3);
				PlayerPrefs.Save();
				SetCurrentPlayerSprite();
				transform.GetChild(0).GetComponent<tk2dSpriteAnimator>().Play("Player3");
			}
		}

		else if (currentPlayer == 2) {
			int random = Random.Range (0, 2);
			if (random == 0)
			{
				PlayerPrefs.SetInt("selectedPlayer", 3);
				PlayerPrefs.Save();
				SetCurrentPlayerSprite();
				transform.GetChild(0).GetComponent<tk2dSpriteAnimator>().Play("Player3");
			}
			else if (random == 1)
			{
				PlayerPrefs.SetInt("selectedPlayer", 1);
				PlayerPrefs.Save();
				SetCurrentPlayerSprite();
				transform.GetChild(0).GetComponent<tk2dSpriteAnimator>().Play("Player1");
			}
		}

		else if (currentPlayer == 3) {
			int random = Random.Range (0, 2);
			if (random == 0)
			{
				PlayerPrefs.SetInt("selectedPlayer", 2);
				PlayerPrefs.Save();
				SetCurrentPlayerSprite();
				transform.GetChild(0).GetComponent<tk2dSpriteAnimator>().Play("Player2");
			}
			else if (random == 1)
			{
				PlayerPrefs.SetInt("selectedPlayer", 1);
				PlayerPrefs.Save();
				SetCurrentPlayerSprite();
				transform.GetChild(0).GetComponent<tk2dSpriteAnimator>().Play("Player1");
			}
		}
	}


}
