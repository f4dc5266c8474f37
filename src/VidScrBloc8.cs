/*
 * Button handlers only, with no frame check: back to bloc7, restart the video, forward to bloc9 or
 * home to bloc0.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;


public class VidScrBloc8 : MonoBehaviour
{
    public VideoPlayer vp;
    public void Atras()
    {
        SceneManager.LoadScene("bloc7");
    }

    public void Reproducir()
    {
        // Stop then Play restarts the video from the beginning.
        vp.Stop();
        vp.Play();
    }

    public void Siguiente(){
        SceneManager.LoadScene("bloc9");
    }

    public void casa()
    {
        
        SceneManager.LoadScene("bloc0");
    }

}
