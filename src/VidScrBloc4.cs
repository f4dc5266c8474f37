/*
 * Plays the video to frame 434, then pauses and shows the next arrow. IrAlFinal resumes from 434
 * with final set to 1 so the pause no longer fires, and frame 477 loads bloc5. Every button
 * handler hides the arrow before acting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class VidScrBloc4 : MonoBehaviour
{
    public VideoPlayer vp;
    /// <summary>
    /// 0 makes playback pause at frame 434; IrAlFinal sets 1 so playback can pass it.
    /// </summary>
    int final;
    public GameObject FlechaSiguiente;
    void Awake()
    {
        FlechaSiguiente.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

        if (final == 0 && vp.frame == 434)
        {
            vp.Pause();
            FlechaSiguiente.SetActive(true);
        }

        if (vp.frame == 477){
            SceneManager.LoadScene("bloc5");
        }

        print(vp.frame);
    }

    public void Atras()
    {
        FlechaSiguiente.SetActive(false);
        SceneManager.LoadScene("bloc3");
    }

    public void Reproducir()
    {
        FlechaSiguiente.SetActive(false);
        // Stop then Play restarts the video from the beginning, and final keeps its value.
        vp.Stop();
        vp.Play();
    }

    public void IrAlFinal()
    {
        FlechaSiguiente.SetActive(false);
        final = 1;
        // Seeks back to the pause frame, so the tail from 434 to 477 plays and then bloc5 loads.
        vp.frame = 434;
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
        SceneManager.LoadScene("bloc5");
    }

}
