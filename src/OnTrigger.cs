using UnityEngine;


/// <summary>
/// Plays its clip on the shared narrator source on entry, replacing whatever line is playing; with
/// onlyOnce set it plays on the first entry only.
/// </summary>
public class OnTrigger : MonoBehaviour
{
	AudioSource narrator;
	public AudioClip clip;
	bool triggered;
	public bool onlyOnce = true;

    // Start is called before the first frame update
    void Start()
    {
		narrator = GameObject.Find("FPSController/Narrator").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {   
    }

	void OnTriggerEnter(Collider other){
		if (onlyOnce && !triggered){
			narrator.clip = clip;
			narrator.Play();
			triggered = true;
		}
		else if (!onlyOnce){
			narrator.clip = clip;
			narrator.Play();
		}
	}
}
