/*
 * Records the object's local scale at start and writes it back every frame, so later changes to
 * the scale are undone each frame.
 */
using UnityEngine;

public class Mantenerescala : MonoBehaviour
{
    public Vector3 Escala;
    void Start()
    {
        Escala = transform.localScale;

    }

    void Update()
    {
        transform.localScale = Escala;
    }
}
