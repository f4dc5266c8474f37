/*
 * Drives a branching video scene. Two choice buttons appear as the video reaches set frames, and
 * playback pauses at frame 861 until one is pressed. The choice is kept in final and decides
 * whether bloc2 or bloc3 loads at frame 902. When Controlador.segundaVez is 1, the next Update
 * jumps straight to frame 856 with both buttons showing.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;


public class VidScrBloc1 : MonoBehaviour
{
    public GameObject buenoBot;
    public GameObject maloBot;
    public VideoPlayer vp;
    /// <summary>
    /// 0 while no choice is made; IRbueno sets 1 and IRmalo sets 2, which picks the scene loaded at
    /// frame 902.
    /// </summary>
    int final;
    void Awake()
    {
        // Both buttons start hidden and appear only at frames 650 and 740, or at once on a return
        // visit.
        buenoBot.SetActive(false);
        maloBot.SetActive(false);
    }

    void Update()
    {
        // A return from bloc2 or bloc3 skips the intro; the flag is cleared at once so the jump
        // happens only once per visit.
        if(Controlador.segundaVez == 1)
        {
            final = 0; 
            buenoBot.SetActive(true);
            maloBot.SetActive(true);
            vp.frame = 856;
            Controlador.segundaVez = 0;
        }

        if (vp.frame == 650)
        {
            buenoBot.SetActive(true);
        }

        if (vp.frame == 740)
        {
            maloBot.SetActive(true);
        }

        // The pause holds only while final is 0, so after a choice resumes playback the video runs
        // on to frame 902.
        if (final == 0 && vp.frame == 861)
        {
            vp.Pause();
        }

        if (final == 1 && vp.frame == 902){
            SceneManager.LoadScene("bloc2");
        }

        if (final == 2 && vp.frame == 902){
            SceneManager.LoadScene("bloc3");
        }

        print(vp.frame);
    }

    /// <summary>
    /// Hides both buttons, records the choice and resumes from the pause at frame 861.
    /// </summary>
    public void IRbueno()
    {
        buenoBot.SetActive(false);
        maloBot.SetActive(false);
        final = 1;
        vp.Play();
    }

    public void IRmalo()
    {
        buenoBot.SetActive(false);
        maloBot.SetActive(false);
        final = 2;
        vp.Play();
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
        SceneManager.LoadScene("bloc2");
    }

    public void casa()
    {
        
        SceneManager.LoadScene("bloc0");
    }

}
