/*
 * Video scene that loads the juego scene when playback reaches frame 263. Its buttons go back to
 * bloc9, restart the video, skip ahead to juego or return to bloc0.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;


public class VidScrBloc10 : MonoBehaviour
{
    public VideoPlayer vp;
    int final;
    void Start()
    {
        
     }

    void Update()
    {

        if (vp.frame == 263){
            SceneManager.LoadScene("juego");
        }

        print(vp.frame);
    }

    public void Atras()
    {
        SceneManager.LoadScene("bloc9");
    }

    public void Reproducir()
    {
        // Stop then Play restarts the video from the beginning.
        vp.Stop();
        vp.Play();
    }

    public void Siguiente(){
        SceneManager.LoadScene("juego");
    }

    public void casa()
    {
        
        SceneManager.LoadScene("bloc0");
    }

}
