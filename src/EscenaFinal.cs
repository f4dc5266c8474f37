/*
 * Two button handlers: one quits the application, the other loads scene bloc0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EscenaFinal : MonoBehaviour
{
    public void Salir()
    {
        Application.Quit();
    }

    public void Reproducir()
    {
        SceneManager.LoadScene("bloc0");
    }
}
