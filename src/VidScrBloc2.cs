/*
 * When playback reaches frame 505, this scene routes on Controlador.maloVisto. If it is 1, the
 * scene goes on to bloc4. If not, it sets segundaVez and returns to bloc1, where VidScrBloc1 jumps
 * to its choice point. Its buttons go back to bloc1, restart the video, skip to bloc3 or return to
 * bloc0.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;


public class VidScrBloc2 : MonoBehaviour
{
    public VideoPlayer vp;
    void Start()
    {

    }

    void Update()
    {

        if (vp.frame == 505){
            if(Controlador.maloVisto == 1)
            {
               SceneManager.LoadScene("bloc4");
            }
            else
            { 
                // Must be set before bloc1 starts so VidScrBloc1's first Update sees it.
                Controlador.segundaVez = 1;              
            SceneManager.LoadScene("bloc1");
            }
        }

        print(vp.frame);
    }

     public void Atras()
    {
        SceneManager.LoadScene("bloc1");
    }

    public void Reproducir()
    {
        // Stop then Play restarts the video from the beginning.
        vp.Stop();
        vp.Play();
    }

    public void Siguiente(){
        SceneManager.LoadScene("bloc3");
    }

    public void casa()
    {
        
        SceneManager.LoadScene("bloc0");
    }

}
