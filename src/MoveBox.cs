/*
 * While the left mouse button or a touch is held and the game is not paused, it casts two short
 * rays from the pointer. Hitting a "MoveBoxUp" collider on maskaUI moves the submarine up, and
 * hitting a "MoveBoxDown" collider on maskaUI2 moves it down.
 */
using UnityEngine;

public class MoveBox : MonoBehaviour
{
    public SubMovement Submarino;
    public bool Up;
    public bool Down;
    public PauseGame Pausar;
    public RaycastHit2D hit;
    public LayerMask maskaUI;
    public LayerMask maskaUI2;
    public float velocidad;
    public GameObject Placer;
    public Vector3 RotacionUp;
    public Vector3 RotacionDown;

    void Start()
    {
        
    }

    void Update()
    {
        if (Input.GetMouseButton(0) && !Pausar.Pausa)
        {
            Ray rayo = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The ray is cast only 0.05 units, so it hits only a collider at or very near the
            // pointer's position.
            hit = Physics2D.Raycast(rayo.origin, rayo.direction, 0.05f, maskaUI);
            if (hit.collider != null)
            {
                if (hit.collider.tag == "MoveBoxUp")
                {
                    // This moves the submarine directly.
                    Submarino.transform.Translate(Vector3.up * velocidad * Time.deltaTime);

                }
            }
            // The down check is separate from the up check, so both can apply in the same frame if
            // both masks report a hit.
            rayo = Camera.main.ScreenPointToRay(Input.mousePosition);
            hit = Physics2D.Raycast(rayo.origin, rayo.direction, 0.05f, maskaUI2);
            if (hit.collider != null)
            {
            if (hit.collider.tag == "MoveBoxDown")
                {
                    Submarino.transform.Translate(Vector3.down * velocidad * Time.deltaTime);

                }
            }
        }
        
    }
    private void OnMouseOver()
    {
        if (!Pausar.Pausa)
        {
        }
    }
}
