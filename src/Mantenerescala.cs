using UnityEngine;

/// <summary>
/// Holds the object at the scale it started with.
/// </summary>
public class Mantenerescala : MonoBehaviour
{
    public Vector3 Escala;
    void Start()
    {
        Escala = transform.localScale;

    }

    void Update()
    {
        // The position is also set to the scale vector.
        transform.position = Escala;
        transform.localScale = Escala;
    }
}
