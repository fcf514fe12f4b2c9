using UnityEngine;

public class AudioScript : MonoBehaviour
{
    public AudioClip AudioClip;

    public AudioSource AudioSource;

    // Start is called before the first frame update
    void Start()
    {
        AudioSource.clip = AudioClip;
    }

    // Update is called once per frame
    void Update()
    {
       if(Input.GetKeyDown(KeyCode.Return))
        {
            AudioSource.Play();
        } 

       if(Input.GetKeyDown(KeyCode.Backspace))
        {
            AudioSource.Pause();
        }   

    }
}
