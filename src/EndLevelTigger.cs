/*
 * Flags a level win for CanvasController when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class EndLevelTigger : MonoBehaviour {



    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            print("Game Finsihed");
            CanvasController.gameWonCheck = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Turns solid once the player leaves, so the trigger stops firing.
            GetComponent<Collider>().isTrigger = false;
        }
    }
}
