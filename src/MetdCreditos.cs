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
    /// Goes back to the "Menu" scene.
    /// </summary>
    public void AbrirRegresar()
    {
        SceneManager.LoadScene("Menu");
    }
}
