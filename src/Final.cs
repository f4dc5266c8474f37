/*
 * On each frame it logs the video's current frame and loads scene bloc1 once playback is past
 * frame 262.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;


public class Final : MonoBehaviour
{
    public VideoPlayer vp;
    int final;
    void Start()
    {
     }

    void Update()
    {

        if (vp.frame > 262){
            SceneManager.LoadScene("bloc1");
        }

        print(vp.frame);
    }
}
