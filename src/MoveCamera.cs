using UnityEngine;

/// <summary>
/// Copies the sub's forward speed once at Start so the camera keeps pace with it; later changes to
/// the sub are not picked up.
/// </summary>
public class MoveCamera : MonoBehaviour
{
    public Vector3 MoverseAdelante;
    public SubMovement Submarino;
    public float velocidadadelante;
    public PauseGame Pausar;

    void Start()
    {
        MoverseAdelante = Submarino.MoverseAdelante;
        velocidadadelante = Submarino.velocidadadelante;
    }

    void Update()
    {
        // Like the sub, the camera holds still while the game is paused.
        if (!Pausar.Pausa)
        transform.Translate(MoverseAdelante * velocidadadelante * Time.deltaTime);
    }
}
