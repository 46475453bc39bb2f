/*
 * Loads the scene whose name is set in txtScene when the click handler is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class metodos_botones : MonoBehaviour
{
    public string txtScene;
    void Start()
    {
        
    }

   
    void Update()
    {
        
    }
    public void click()
    {
       SceneManager.LoadScene(txtScene);
    }
}
