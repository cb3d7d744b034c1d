using UnityEngine;
using UnityEngine.SceneManagement;

public class end : MonoBehaviour
{
    public AudioClip slowEnd;
    public AudioClip fastEnd;
    AudioSource audioSrc;
    // Start is called before the first frame update
    void Start()
    {
        audioSrc = GameObject.Find("Main Camera").GetComponent<AudioSource>();
        // Returns 0 if no win time was saved, which selects the fast ending.
        float timeTaken = PlayerPrefs.GetFloat("WinTime");

        // Runs longer than 600 seconds, ten minutes, get the slow ending.
        if (timeTaken > 600)  audioSrc.clip = slowEnd;
        else  audioSrc.clip = fastEnd;

        audioSrc.Play();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
