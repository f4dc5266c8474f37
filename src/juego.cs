/*
 * Runs a five-item checking game. Each Check method acts only on its first call: it shows the
 * item's two check marks, raises the count and loads the counter sprite named by the new count
 * from Resources. When the count reaches 5, Update shows the congratulation object and, after more
 * than 2 seconds, calls Siguiente to move on to bloc11. Atras goes back to bloc10, Replay reloads
 * this scene and casa goes to bloc0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class juego : MonoBehaviour
{
    public GameObject checkSol1;
    public GameObject checkSol2;
    public GameObject checkGorra1;
    public GameObject checkGorra2;
    public GameObject checkGafas1;
    public GameObject checkGafas2;
    public GameObject checkCantimplora1;
    public GameObject checkCantimplora2;
    public GameObject checkParaguas1;
    public GameObject checkParaguas2;
    public GameObject enhorabuena;
    public Image contador;
    /// <summary>
    /// Number of distinct items checked, from 0 to 5. Each item adds to it once, guarded by its own
    /// v flag.
    /// </summary>
    private int contadorNum;
    /// <summary>
    /// Per-item guards, so repeated clicks on the same item don't raise the count.
    /// </summary>
    private bool vSol;
    private bool vGorra;
    private bool vGafas;
    private bool vCantimplora;
    private bool vParaguas;
    /// <summary>
    /// Seconds spent at a count of 5; once it passes 2, the scene moves on.
    /// </summary>
    private float currentTime;

    public Animator juegoIn;

    public void Awake()
    {
        OcultarChecks();
        // The counter image shows the count using sprites named 0 to 5 from a Resources folder;
        // this sets the zero sprite.
        contador.sprite = Resources.Load<Sprite>("0");
    }

    public void Start()
    {
        // Plays the juegoIn state on layer 0, starting an eighth of the way through it.
        juegoIn.Play("juegoIn", 0, 0.125f);
        contador.sprite = Resources.Load<Sprite>("0");
    }

    void Update()
    {
        // The count can only reach 5 when all five items have been checked, because each item
        // raises it once.
        if(contadorNum == 5)
        {
            enhorabuena.SetActive(true);
            currentTime += Time.deltaTime;

            if(currentTime > 2f)
            {
                Siguiente();
            }
        }
    }

    public void CheckSol()
    {
        if(!vSol)
        {
            checkSol1.SetActive(true);
            checkSol2.SetActive(true);
            contadorNum ++;
            // Example: the third distinct item makes contadorNum 3 and loads the sprite named 3.
            contador.sprite = Resources.Load<Sprite>(contadorNum.ToString());
            vSol = true;
        }

    }
    public void CheckGorra()
    {
        if(!vGorra)
        {
            checkGorra1.SetActive(true);
            checkGorra2.SetActive(true);
            contadorNum ++;
            contador.sprite = Resources.Load<Sprite>(contadorNum.ToString());
            vGorra = true;
        }
    }
    public void CheckGafas()
    {
        if(!vGafas)
        {
            checkGafas1.SetActive(true);
            checkGafas2.SetActive(true);
            contadorNum ++;
            contador.sprite = Resources.Load<Sprite>(contadorNum.ToString());
            vGafas = true;
        }
    }
    public void CheckCantimplora()
    {
        if(!vCantimplora)
        {
            checkCantimplora1.SetActive(true);
            checkCantimplora2.SetActive(true);
            contadorNum ++;
            contador.sprite = Resources.Load<Sprite>(contadorNum.ToString());
            vCantimplora = true;
        }     
    }
    public void CheckParaguas()
    {
        if(!vParaguas)
        {
            checkParaguas1.SetActive(true);
            checkParaguas2.SetActive(true);
            contadorNum ++;
            contador.sprite = Resources.Load<Sprite>(contadorNum.ToString());
            vParaguas = true;
        }     
    }

    /// <summary>
    /// Hides all ten check marks and the congratulation object; runs on Awake and before every
    /// scene change.
    /// </summary>
    public void OcultarChecks()
    {
        checkSol1.SetActive(false);
        checkSol2.SetActive(false);
        checkGorra1.SetActive(false);
        checkGorra2.SetActive(false);
        checkGafas1.SetActive(false);
        checkGafas2.SetActive(false);
        checkCantimplora1.SetActive(false);
        checkCantimplora2.SetActive(false);
        checkParaguas1.SetActive(false);
        checkParaguas2.SetActive(false);
        enhorabuena.SetActive(false);
    }

    public void Siguiente()
    {
        OcultarChecks();
        juegoIn.Play("juegoOut", 0, 0.125f);
        SceneManager.LoadScene("bloc11");
    }

    public void Atras()
    {
        OcultarChecks();
        juegoIn.Play("juegoOut", 0, 0.125f);
        SceneManager.LoadScene("bloc10");
    }

    /// <summary>
    /// LoadScene takes effect after this frame, so the resets that follow act on the current
    /// objects. The reloaded scene's Awake and Start set up the checks, the count and the sprite
    /// again.
    /// </summary>
    public void Replay()
    {
        OcultarChecks();
        juegoIn.Play("juegoOut", 0, 0.125f);
        SceneManager.LoadScene("juego");
        OcultarChecks();
        contador.sprite = Resources.Load<Sprite>("0");
        juegoIn.Play("juegoIn", 0, 0.125f);
        contador.sprite = Resources.Load<Sprite>("0");
    }

    public void casa()
    {
        SceneManager.LoadScene("bloc0");
    }
}
