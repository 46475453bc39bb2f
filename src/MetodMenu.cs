/*
 * Main menu buttons: start the "Juego" scene, quit the application, or swap between the menu panel
 * and the credits panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MetodMenu : MonoBehaviour
{
    public GameObject PanelMenu, PanelCreditos;

    void Start()
    {

    }

    void Update()
    {

    }
    public void AbrirInicio()
    {
        SceneManager.LoadScene("Juego");
        
    }
    /// <summary>
    /// The two panels are toggled together so that only one is visible. CerrarCreditos reverses
    /// this.
    /// </summary>
    public void AbrirCreditos()
    {
       PanelMenu.SetActive(false);
       PanelCreditos.SetActive(true);
    }
    public void AbrirSalir()
    {
        Application.Quit();
    }
    public void CerrarCreditos()
    {
        PanelMenu.SetActive(true);
        PanelCreditos.SetActive(false);
    }
}
