/*
 * On each frame it logs the video's current frame and loads scene bloc1 when that frame equals
 * exactly 147.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;


public class VidScrBloc : MonoBehaviour
{
    public VideoPlayer vp;
    void Start()
    {

    }

    void Update()
    {

        if (vp.frame == 147){
            SceneManager.LoadScene("bloc1");
        }

        print(vp.frame);
    }
   



}
