/*
 * Poison zone that, while the player stays inside, holds one Player timer at 5 seconds by
 * poisonType and sets the camera Twirl to full radius. Update then shrinks the twirl as the
 * longest timer runs out, and entering a yellow zone also swaps the controls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.FirstPerson;



public class runPoison : MonoBehaviour
{
	Player player; 

    Camera camera;
    Twirl twirl;

    FirstPersonController controller;
	
	float time = 5f;
    
    // Status: green, yellow, purple
    public string poisonType = "green";
  

    void Start()
    {
        camera = Camera.main;
		player = GameObject.Find("FPSController").GetComponent<Player>();
        controller = GameObject.Find("FPSController").GetComponent<FirstPersonController>();
        twirl = camera.GetComponent<Twirl>();
    }

    // Update is called once per frame
    void Update()
    {
		// Over the last 2 seconds of poison the twirl shrinks linearly, e.g. 1 second left
		// gives radius (0.225, 0.2).
		float timePoison = Mathf.Max(player.timePoisonGreen, Mathf.Max(player.timePoisonYellow, player.timePoisonPurple));
		if (timePoison<2){
				twirl.radius = new Vector2(0.45f, 0.4f)* (timePoison/2);
		}	
	}

	void OnTriggerEnter(Collider other){
		// Controls are swapped once on entry, and Player restores them after the yellow timer
		// reaches zero.
		if (poisonType == "yellow"){
			controller.SwitchControls();
		}
	}

    /// <summary>
    /// Called every physics step while inside, so the timer stays pinned at 5 and only counts down
    /// after leaving.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        twirl.radius.x = 0.45f;
        twirl.radius.y = 0.4f;

        if (poisonType == "green" ){
			player.timePoisonGreen = time;
		}
		else if (poisonType == "yellow"){
			player.timePoisonYellow = time;
		}
		else if (poisonType == "purple"){
			player.timePoisonPurple = time;
		}
		else{
			Debug.LogError("aah");
		}
    }
	
}
