/*
 * Keeps cross-scene flags in static fields: the two button handlers set the bueno/malo flags to 1,
 * and the video scene scripts read them to choose routes.
 */
using UnityEngine;

public class Controlador : MonoBehaviour
{
    public static int buenoVisto;
    public static int maloVisto;
    /// <summary>
    /// Set to 1 by VidScrBloc2 and VidScrBloc3 before they load bloc1, and cleared by VidScrBloc1
    /// after it jumps to its choice point.
    /// </summary>
    public static int segundaVez;
    void Awake()
    {
        // Keeps this object alive across scene loads.
        DontDestroyOnLoad(this.gameObject);
    }

    void Start()
    {

    }

    void Update()
    {

    }

    public void BuenoVisto()
    {
        buenoVisto = 1;
    }

    public void MaloVisto()
    {
        maloVisto = 1;
    }

}
