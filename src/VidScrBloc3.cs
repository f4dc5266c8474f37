/*
 * Mirror of VidScrBloc2 for the other branch. At frame 319 it goes on to bloc4 if
 * Controlador.buenoVisto is 1. If not, it returns to bloc1 with segundaVez set. Its buttons go
 * back to bloc2, restart the video, skip to bloc4 or return to bloc0.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;


public class VidScrBloc3 : MonoBehaviour
{
    public VideoPlayer vp;
    void Start()
    {
        
     }

    void Update()
    {
        print(vp.frame);
        if (vp.frame == 319){
            if(Controlador.buenoVisto == 1)
            {
                SceneManager.LoadScene("bloc4");
            }
            else
            { SceneManager.LoadScene("bloc1");
            // Setting the flag after the LoadScene call still works, because the scene change only
            // takes effect after the current frame.
            Controlador.segundaVez = 1;
            }
        }
    }

     public void Atras()
    {
        SceneManager.LoadScene("bloc2");
    }

    public void Reproducir()
    {
        vp.Stop();
        vp.Play();
    }

    public void Siguiente(){
        SceneManager.LoadScene("bloc4");
    }

    public void casa()
    {
        
        SceneManager.LoadScene("bloc0");
    }

}
