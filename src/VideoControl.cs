/*
 * Shows six card videos one at a time. Calling a reproducirVF method selects a card. Update then
 * times that card while fichaDentro is true: it shows and plays the card's video after 1.9 seconds
 * and pauses it at the card's end time. avanzarFicha steps to the next card and wraps from 6 to 1.
 * Ocultar stops everything and clears fichaDentro so the timer stops, while smaller methods toggle
 * the Cerrar/Pasar pair and the five menu buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

[RequireComponent(typeof(VideoPlayer))]
public class VideoControl : MonoBehaviour
{
    public GameObject videoFichas1;
    public GameObject videoFichas2;
    public GameObject videoFichas3;
    public GameObject videoFichas4;
    public GameObject videoFichas5;
    public GameObject videoFichas6;
    /// <summary>
    /// vpN plays the video shown by videoFichasN; the numbers must match, since Update activates
    /// one and plays the other.
    /// </summary>
    public VideoPlayer vp1;
    public VideoPlayer vp2;
    public VideoPlayer vp3;
    public VideoPlayer vp4;
    public VideoPlayer vp5;
    public VideoPlayer vp6;
    /// <summary>
    /// Seconds since the current card was selected; each reproducirVF method resets it to 0, and
    /// only Update advances it.
    /// </summary>
    private float currentTime;

    public GameObject Cerrar;
    public GameObject Pasar;

    public Image UIimagen;

    /// <summary>
    /// Selected card, 1 to 6. It is 0 until a card is chosen, and Update acts on no other values.
    /// </summary>
    public int numeroFicha;


    public GameObject Button1;
    public GameObject Button2;
    public GameObject Button3;
    public GameObject Button4;
    public GameObject Button5;

    public GameObject ficha1;

    public Animator comienzo;
    public Animator ficha1Entra;

    /// <summary>
    /// True while a card is selected. Update does no timing while it is false, so the timer freezes
    /// after Ocultar.
    /// </summary>
    private bool fichaDentro;


    void Awake()
    {
        // Starts with all six videos stopped and hidden and with Cerrar and Pasar hidden;
        // BotonesOut then hides that pair again.
        Ocultar();
        // Plays the invisible state of comienzo on layer 0, starting a quarter of the way through
        // it.
        comienzo.Play("invisible", 0, 0.25f);
        BotonesOut();
        
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Only one branch runs per frame, because numeroFicha holds a single value; each branch
        // adds the frame time to the shared timer.
        if(fichaDentro == true)
        {
            if(numeroFicha == 1)
            {
                currentTime += Time.deltaTime;

                // Past 1.9 seconds, Play is called on every frame. Once past the end time, Pause
                // is also called after it in the same frame, so the video is left paused.
                if(currentTime > 1.9)
                {
                    videoFichas1.SetActive(true);
                    vp1.Play();
                }
                // Example: card 1 is selected at 0 seconds, plays from about 1.9 seconds and
                // pauses after 6.9 seconds, so it plays for roughly 5 seconds.
                if(currentTime > 6.9)
                {
                    vp1.Pause();
                }
            }

            if(numeroFicha == 2)
            {
                currentTime += Time.deltaTime;

                if(currentTime > 1.9)
                {
                    videoFichas2.SetActive(true);
                    vp2.Play();
                }
                if(currentTime > 6.9)
                {
                    vp2.Pause();
                }
            } 
            if(numeroFicha == 3)
            {
                currentTime += Time.deltaTime;

                if(currentTime > 1.9)
                {
                    videoFichas3.SetActive(true);
                    vp3.Play();
                }
                // Cards 3 and 4 use a later end time of 10.9 seconds, so they play for roughly 9
                // seconds.
                if(currentTime > 10.9)
                {
                    vp3.Pause();
                }
            }           
            if(numeroFicha == 4)
            {
                currentTime += Time.deltaTime;

                if(currentTime > 1.9)
                {
                    videoFichas4.SetActive(true);
                    vp4.Play();
                }
                if(currentTime > 10.9)
                {
                    vp4.Pause();
                }
            }
            if(numeroFicha == 5)
            {
                currentTime += Time.deltaTime;
                if(currentTime > 1.9)
                {
                    videoFichas5.SetActive(true);
                    vp5.Play();
                }
                // Card 5 pauses after 8 seconds, so it plays for roughly 6.1 seconds.
                if(currentTime > 8f)
                {
                    vp5.Pause();
                }
            }
            if(numeroFicha == 6)
            {
                
                currentTime += Time.deltaTime;

                if(currentTime > 1.9)
                {
                    videoFichas6.SetActive(true);
                    vp6.Play();
                }
                // Card 6 pauses after 11 seconds, so it plays for roughly 9.1 seconds.
                if(currentTime > 11f)
                {
                    vp6.Pause();
                }

            }       
        }

    }

    /// <summary>
    /// Each reproducirVF method selects its card, stops and hides every card's video, and zeroes the
    /// timer so the 1.9 s delay restarts.
    /// </summary>
    public void reproducirVF()
    {
        // Setting the flag here restarts timing even after Ocultar cleared it.
        fichaDentro = true;
        numeroFicha = 1;
        OcultarVideos();
        currentTime = 0;
    }

    public void reproducirVF2()
    {
        fichaDentro = true;
        numeroFicha = 2;
        OcultarVideos();
        currentTime = 0;
    }

    public void reproducirVF3()
    {
        fichaDentro = true;
        numeroFicha = 3;
        OcultarVideos();
        currentTime = 0;
    }

    public void reproducirVF4()
    {
        fichaDentro = true;
        numeroFicha = 4;
        OcultarVideos();
        currentTime = 0;
    }

    public void reproducirVF5()
    {
        fichaDentro = true;
        numeroFicha = 5;
        OcultarVideos();
        currentTime = 0;
    }

    public void reproducirVF6()
    {
        fichaDentro = true;
        numeroFicha = 6;
        OcultarVideos();
        currentTime = 0;
    }

    /// <summary>
    /// Steps to the next card. Ocultar runs first, so Cerrar and Pasar end up hidden and the flag
    /// is briefly false before it is set back.
    /// </summary>
    public void avanzarFicha()
    {

        
        
        Ocultar();  
        fichaDentro = true;
        // Example: from card 3 the increment gives 4 and reproducirVF4 runs. From 0 it gives card
        // 1. At 6 the else branch wraps to card 1.
        if(numeroFicha < 6)
        {
            numeroFicha ++;
            // Each value 1 to 6 matches one branch, and each reproducirVF call resets the timer
            // and hides the previous video.
            if(numeroFicha == 1)
            {
                reproducirVF();
            }
            if(numeroFicha == 2)
            {
                reproducirVF2();
            }            
            if(numeroFicha == 3)
            {
                reproducirVF3();
            }            
            if(numeroFicha == 4)
            {
                reproducirVF4();
            }            
            if(numeroFicha == 5)
            {
                reproducirVF5();
            }            
            if(numeroFicha == 6)
            {
                reproducirVF6();
            }
            
        }   
        else
        {
            numeroFicha = 1;
            reproducirVF();       
            
        }
        print (numeroFicha);
    }




    /// <summary>
    /// Full reset: stops and hides all six videos, stops the timer by clearing fichaDentro, and
    /// hides Cerrar and Pasar.
    /// </summary>
    public void Ocultar()
    {
        vp1.Stop();
        vp2.Stop();
        vp3.Stop();
        vp4.Stop();
        vp5.Stop();
        vp6.Stop();
        videoFichas1.SetActive(false);
        videoFichas2.SetActive(false);
        videoFichas3.SetActive(false);
        videoFichas4.SetActive(false);
        videoFichas5.SetActive(false);
        videoFichas6.SetActive(false);
        fichaDentro = false;
        Cerrar.SetActive (false);
        Pasar.SetActive (false);
    }

    /// <summary>
    /// Stops and hides all six videos, as Ocultar does, leaving the timing and the buttons as they are.
    /// </summary>
    void OcultarVideos()
    {
        vp1.Stop();
        vp2.Stop();
        vp3.Stop();
        vp4.Stop();
        vp5.Stop();
        vp6.Stop();
        videoFichas1.SetActive(false);
        videoFichas2.SetActive(false);
        videoFichas3.SetActive(false);
        videoFichas4.SetActive(false);
        videoFichas5.SetActive(false);
        videoFichas6.SetActive(false);
    }

        /// <summary>
        /// BotonesOut and BotonesIn hide or show the Cerrar and Pasar pair together.
        /// </summary>
        public void BotonesOut()
    {
        Cerrar.SetActive (false);
        Pasar.SetActive (false);
    }
    public void BotonesIn()
    {
        Cerrar.SetActive (true);
        Pasar.SetActive (true);
    }

    /// <summary>
    /// Shows the five menu buttons; OcultarBotones hides the same five.
    /// </summary>
    public void MostrarBotones()
    {
        Button1.SetActive(true);
        Button2.SetActive(true);
        Button3.SetActive(true);
        Button4.SetActive(true);
        Button5.SetActive(true);
    }

    public void OcultarBotones()
    {
        Button1.SetActive(false);
        Button2.SetActive(false);
        Button3.SetActive(false);
        Button4.SetActive(false);
        Button5.SetActive(false);
    }

}
