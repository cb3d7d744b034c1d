using UnityEngine;

/// <summary>
/// Has no behaviour; control swapping goes through FirstPersonController.SwitchControls.
/// </summary>
public class SwitchControls : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Switch(){

    }

}
