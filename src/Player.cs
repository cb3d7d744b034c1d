/*
 * Counts down three poison timers toward zero each frame and passes their state to the
 * first-person controller: the purple timer drives its poisoned flag, and controls are restored
 * while the yellow timer is zero.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;


public class Player : MonoBehaviour
{
    public float timePoisonGreen;
    public float timePoisonYellow;
    public float timePoisonPurple;
    FirstPersonController controller;

    void Start()
    {
        controller = GameObject.Find("FPSController").GetComponent<FirstPersonController>();
    }

    // Update is called once per frame
    void Update()
    {
        timePoisonGreen = Mathf.Max(0, timePoisonGreen - Time.deltaTime);

        if (timePoisonYellow > 0){
            timePoisonYellow = Mathf.Max(0, timePoisonYellow - Time.deltaTime);
        }
        else{
            // Runs on every frame the yellow timer is zero, not just once when it expires.
            controller.FixControls();
        }

        if (timePoisonPurple > 0){
            timePoisonPurple = Mathf.Max(0, timePoisonPurple - Time.deltaTime);
            controller.isPoisoned = true;
        }
        else{
            controller.isPoisoned = false;
        }
    }
}
