/*
 * Reacts when a hurdle collider touches this object, using the hurdle's parent name to choose one
 * of eight cone slots, four top and four bottom. If GameController's isRainbowVisile flag is set,
 * the flag is cleared and GameManager puts a rainbow on that slot. Otherwise the slot's sprite is
 * picked again at random. Parent names outside the eight do nothing.
 */
using UnityEngine;

public class ChangeConeSpriteOnCollision : MonoBehaviour {

	public void OnTriggerEnter (Collider other) {
		// Assumes every hurdle-tagged collider has a parent; other tags are ignored.
		if (other.tag == "hurdle") {
			if (other.transform.parent.name == "cone_top1") {
				// The flag is cleared before the rainbow is placed, so one raised flag yields a
				// rainbow on only one cone. Bird also clears it when a goal is hit.
				if (GameController.instance.isRainbowVisile) {
					Debug.LogError("KT: rainbow =cone_top1" + GameController.instance.isRainbowVisile);
					GameController.instance.isRainbowVisile = false;
					GameManager.instance.SetActiveTopRainbow1();
				}
				else
					GameManager.instance.SetTopConeSpriteRandomly1();
			}
			if (other.transform.parent.name == "cone_top2") {
				if (GameController.instance.isRainbowVisile) {
					Debug.LogError("KT: rainbow =cone_top2");
					GameController.instance.isRainbowVisile = false;
					GameManager.instance.SetActiveTopRainbow2();
				}
				else
					GameManager.instance.SetTopConeSpriteRandomly2();
			}
			if (other.transform.parent.name == "cone_top3") {
				if (GameController.instance.isRainbowVisile){
					GameController.instance.isRainbowVisile = false;
					GameManager.instance.SetActiveTopRainbow3();
				}
				else
					GameManager.instance.SetTopConeSpriteRandomly3();
			}
			if (other.transform.parent.name == "cone_top4") {
				if (GameController.instance.isRainbowVisile){
					Debug.LogError("KT: rainbow =cone_top4" + GameController.instance.isRainbowVisile);
					GameController.instance.isRainbowVisile = false;
					GameManager.instance.SetActiveTopRainbow4();
				}
				else
					GameManager.instance.SetTopConeSpriteRandomly4();
			}
			// Bottom slots follow the same pattern as the top ones but call the bottom-cone
			// methods on GameManager.
			if (other.transform.parent.name == "cone_bottom1") {
				if (GameController.instance.isRainbowVisile)
				{
					Debug.LogError("KT: rainbow =cone_bottom1");
					GameController.instance.isRainbowVisile = false;
					GameManager.instance.SetActiveBottomRainbow1();
				}
				else
					GameManager.instance.SetBottomConeSpriteRandomly1();
			}
			if (other.transform.parent.name == "cone_bottom2") {
				if (GameController.instance.isRainbowVisile){
					Debug.LogError("KT: rainbow =cone_bottom2");
					GameController.instance.isRainbowVisile = false;
					GameManager.instance.SetActiveBottomRainbow2();
				}
				else
					GameManager.instance.SetBottomConeSpriteRandomly2();
			}
			if (other.transform.parent.name == "cone_bottom3") {
				if (GameController.instance.isRainbowVisile){
					Debug.LogError("KT: rainbow =cone_bottom3");
					GameController.instance.isRainbowVisile = false;
					GameManager.instance.SetActiveBottomRainbow3();
				}
				else
					GameManager.instance.SetBottomConeSpriteRandomly3();
			}
			if (other.transform.parent.name == "cone_bottom4") {
				if (GameController.instance.isRainbowVisile){
					Debug.LogError("KT: rainbow =cone_bottom4");
					GameController.instance.isRainbowVisile = false;
					GameManager.instance.SetActiveBottomRainbow4();
				}
				else
					GameManager.instance.SetBottomConeSpriteRandomly4();
			}
		}
	}
}
