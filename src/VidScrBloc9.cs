/*
 * Plays the video to frame 301, then pauses and shows the next arrow. IrAlFinal resumes from 301
 * with final set to 1, and frame 344 loads bloc10. The other buttons go back to bloc8, restart the
 * video, go to bloc0 or skip to bloc10, and every handler hides the arrow first.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;


public class VidScrBloc9 : MonoBehaviour
{
    public VideoPlayer vp;
    /// <summary>
    /// 0 makes playback pause at frame 301; IrAlFinal sets 1 so playback can pass it.
    /// </summary>
    int final;
     public GameObject FlechaSiguiente;
    void Awake()
    {
        FlechaSiguiente.SetActive(false);
    }
    void Start()
    {

     }

    void Update()
    {

        if (final == 0 && vp.frame == 301)
        {
            vp.Pause();
            FlechaSiguiente.SetActive(true);
        }

        if (vp.frame == 344){
            SceneManager.LoadScene("bloc10");
        }

        print(vp.frame);
    }
   
        public void Atras()
    {
        FlechaSiguiente.SetActive(false);
        SceneManager.LoadScene("bloc8");
    }

     public void Reproducir()
    {
        FlechaSiguiente.SetActive(false);
        vp.Stop();
        vp.Play();
    }

    public void IrAlFinal()
    {
        FlechaSiguiente.SetActive(false);
        final = 1;
        // Example: with final now 1, playback runs from 301 to 344 without pausing again, and then
        // bloc10 loads.
        vp.frame = 301;
        vp.Play();
    }

    public void casa()
    {
        FlechaSiguiente.SetActive(false);
        SceneManager.LoadScene("bloc0");
    }

    public void siguiente()
    {
        FlechaSiguiente.SetActive(false);
        SceneManager.LoadScene("bloc10");
    }

}
