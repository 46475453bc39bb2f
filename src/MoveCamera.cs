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

    void Start()
    {
        MoverseAdelante = Submarino.MoverseAdelante;
        velocidadadelante = Submarino.velocidadadelante;
    }

    void Update()
    {
        // The camera keeps moving even while the game is paused.
        transform.Translate(MoverseAdelante * velocidadadelante * Time.deltaTime);
    }
}
