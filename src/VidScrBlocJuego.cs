/*
 * Button handlers for a video scene: back to bloc10, restart the video from the beginning, or
 * forward to bloc11.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;


public class VidScrBlocJuego : MonoBehaviour
{
    public VideoPlayer vp;
    int final;
    public void Atras()
    {
        SceneManager.LoadScene("bloc10");
    }

    public void Reproducir()
    {
        vp.Stop();
        vp.Play();
    }

    public void Siguiente(){
        SceneManager.LoadScene("bloc11");
    }

    

}
