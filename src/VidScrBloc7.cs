/*
 * Video scene that loads bloc8 when playback reaches frame 441. Its buttons go back to bloc6,
 * restart the video, skip to bloc8 or return to bloc0.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;


public class VidScrBloc7 : MonoBehaviour
{
    public VideoPlayer vp;
    void Start()
    {
        
     }

    void Update()
    {

        if (vp.frame == 441){
            SceneManager.LoadScene("bloc8");
        }

        print(vp.frame);
    }

    public void Atras()
    {
        SceneManager.LoadScene("bloc6");
    }

    public void Reproducir()
    {
        // Stop then Play restarts the video from the beginning.
        vp.Stop();
        vp.Play();
    }

    public void Siguiente(){
        SceneManager.LoadScene("bloc8");
    }

    public void casa()
    {
        
        SceneManager.LoadScene("bloc0");
    }

}
