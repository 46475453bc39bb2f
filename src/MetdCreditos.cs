using UnityEngine;
using UnityEngine.SceneManagement;

public class MetdCreditos : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
    /// <summary>
    /// Loads "MenuEscena", a different name from the "Menu" scene loaded elsewhere.
    /// </summary>
    public void AbrirRegresar()
    {
        SceneManager.LoadScene("MenuEscena");
    }
}
