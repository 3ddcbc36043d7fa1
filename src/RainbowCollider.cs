/*
 * Turns the player's pass through a rainbow piece into a score and a fresh cone layout. When an
 * object tagged PlayerTag1 enters this trigger, the parent's name selects top or bottom, and the
 * parent's numeric tag, from 4 to 7, selects which cone is re-skinned.
 */
using UnityEngine;

public class RainbowCollider : MonoBehaviour {

	/// <summary>
	/// Each case asks GameController.instance.gm to add the rainbow score, show all cones again and
	/// re-randomize one cone's sprite and colliders. It then sets rainbowAppearence back to 0, so
	/// the count toward the next rainbow restarts.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
        // Only the object tagged PlayerTag1 triggers anything. Any other collider passes through
        // without effect.
        if (other.gameObject.tag == "PlayerTag1")
        {
            // Any parent name other than topRainbow is handled as a bottom rainbow.
            if (transform.parent.name == "topRainbow")
            {
                // int.Parse throws on a parent tag that is not a number, and numbers outside 4 to
                // 7 match no case. Tag 4 calls the randomizer numbered 1, 5 calls number 2, 6
                // calls number 3 and 7 calls number 4.
                switch (int.Parse(transform.parent.tag))
                {
                    case 4:
                        GameController.instance.gm.addRainbowScore();
                        GameController.instance.gm.SetActiveCones();
                        GameController.instance.gm.SetTopConeSpriteRandomly1();
                        GameController.instance.rainbowAppearence = 0;
                        break;

                    case 5:
                        GameController.instance.gm.addRainbowScore();
                        GameController.instance.gm.SetActiveCones();
                        GameController.instance.gm.SetTopConeSpriteRandomly2();
                        GameController.instance.rainbowAppearence = 0;
                        break;

                    case 6:
                        GameController.instance.gm.addRainbowScore();
                        GameController.instance.gm.SetActiveCones();
                        GameController.instance.gm.SetTopConeSpriteRandomly3();
                        GameController.instance.rainbowAppearence = 0;
                        break;

                    case 7:
                        GameController.instance.gm.addRainbowScore();
                        GameController.instance.gm.SetActiveCones();
                        GameController.instance.gm.SetTopConeSpriteRandomly4();
                        GameController.instance.rainbowAppearence = 0;
                        break;
                }
            }
            else
            {
                switch (int.Parse(transform.parent.tag))
                {
                    case 4:
                        GameController.instance.gm.addRainbowScore();
                        GameController.instance.gm.SetActiveCones();
                        GameController.instance.gm.SetBottomConeSpriteRandomly1();
                        GameController.instance.rainbowAppearence = 0;
                        break;

                    case 5:
                        GameController.instance.gm.addRainbowScore();
                        GameController.instance.gm.SetActiveCones();
                        GameController.instance.gm.SetBottomConeSpriteRandomly2();
                        GameController.instance.rainbowAppearence = 0;
                        break;

                    case 6:
                        GameController.instance.gm.addRainbowScore();
                        GameController.instance.gm.SetActiveCones();
                        GameController.instance.gm.SetBottomConeSpriteRandomly3();
                        GameController.instance.rainbowAppearence = 0;
                        break;

                    case 7:
                        GameController.instance.gm.addRainbowScore();
                        GameController.instance.gm.SetActiveCones();
                        GameController.instance.gm.SetBottomConeSpriteRandomly4();
                        GameController.instance.rainbowAppearence = 0;
                        break;
                }
            }
        }
	}
}
