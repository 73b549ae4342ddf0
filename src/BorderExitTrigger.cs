/*
 * When a collider tagged PlayerRoot that carries a PlayerOnLevelManager enters this trigger, that
 * player's exit window handler is called with false.
 */
using UnityEngine;

public class BorderExitTrigger : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "PlayerRoot")
        {
            PlayerOnLevelManager p = other.GetComponent<PlayerOnLevelManager>();
            if(p != null)
            {
                p.OnShowExitWindow(false);
            }
        }
    }

}
