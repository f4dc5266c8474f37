/*
 * Video scene that loads bloc12 when playback reaches frame 468. Its buttons go back to juego,
 * restart the video, skip ahead to bloc12 or return to bloc0.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;


public class VidScrBloc11 : MonoBehaviour
{
    public VideoPlayer vp;
    int final;
    void Start()
    {
        
     }

    void Update()
    {

        if (vp.frame == 468){
            SceneManager.LoadScene("bloc12");
        }

        print(vp.frame);
    }

    public void Atras()
    {
        SceneManager.LoadScene("juego");
    }

    public void Reproducir()
    {
        // Stop then Play restarts the video from the beginning.
        vp.Stop();
        vp.Play();
    }

    public void Siguiente(){
        SceneManager.LoadScene("bloc12");
    }

    public void casa()
    {
        
        SceneManager.LoadScene("bloc0");
    }

}
