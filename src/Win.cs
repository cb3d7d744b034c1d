using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;

public class Win : MonoBehaviour
{
    public AudioClip longEnd;
    public AudioClip shortEnd;

    AudioSource audioSrc;
    AudioSource natureAudioSrc;
    // Start is called before the first frame update
    void Start()
    {
        audioSrc = GameObject.Find("FPSController/Narrator").GetComponent<AudioSource>(); 
        natureAudioSrc = GameObject.Find("FPSController/Nature").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any collider entering ends the run; the time since this scene loaded is stored for the end
    /// scene to read.
    /// </summary>
    void OnTriggerEnter(Collider other){
        PlayerPrefs.SetFloat("WinTime", Time.timeSinceLevelLoad);
        SceneManager.LoadScene("End scene");
    }
}
