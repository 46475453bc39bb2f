/*
 * Button handlers on the death screen that reload the "Juego" scene or return to the "Menu" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DeathMenu : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
    public void VolveraJugar()
    {
        SceneManager.LoadScene("Juego");
    }
    public void BackMenu()
    {
        SceneManager.LoadScene("Menu");
    }
}
