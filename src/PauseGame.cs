/*
 * Holds the Pausa flag that every moving component reads, and handles the pause menu and the
 * exit-confirmation menu. Pause and resume set the flag together with the menu's visibility.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseGame : MonoBehaviour
{
    public bool Pausa;
    public GameObject Menu, Menu2;
    void Start()
    {
        
    }

     void Update()
    {
        
    }
    public void PausarGame()
    {
        // Toggling means the same button pauses and unpauses, and the menu visibility follows the
        // new value.
        Pausa=!Pausa;
        if (Pausa)
        {
            Menu.SetActive(true);
        }
        if (!Pausa)
        {
            Menu.SetActive(false);
        }

    }
    public void ResumeGame()
    {
        Pausa=false;
        Menu.SetActive(false);

    }
    /// <summary>
    /// Only shows the confirmation menu. Leaving to "Menu" happens in Salir2, and Salircancel hides
    /// it again.
    /// </summary>
    public void Salir1()
    {
        
        Menu2.SetActive(true);

    }
    public void Salircancel()
    {
        Menu2.SetActive(false);
    }
    public void Salir2()
    {
        SceneManager.LoadScene("Menu");


    }
}
