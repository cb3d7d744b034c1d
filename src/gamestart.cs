/*
 * Freezes the player when the scene starts and frees them 42 seconds later through a delayed
 * MakeMobile call.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;


public class gamestart : MonoBehaviour
{   
    FirstPersonController controller;
    // Start is called before the first frame update
    void Start()
    {
        controller = GameObject.Find("FPSController").GetComponent<FirstPersonController>();
        controller.playerImmobile = true;
        // Invoke finds MakeMobile by name, so renaming that method silently stops the unfreeze.
        Invoke("MakeMobile", 42);
    }

    void MakeMobile(){
        controller.playerImmobile = false;
    }

    void Update()
    {
        
    }
}
