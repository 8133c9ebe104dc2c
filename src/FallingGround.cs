/*
 * Plays a "Falling" animation trigger a set delay after the player touches this ground.
 */
using UnityEngine;

public class FallingGround : MonoBehaviour
{
    private Animator animator;
    [SerializeField]
    private float fallingDelayTime;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            // Each new Player contact schedules another call, so repeated landings can fire the
            // trigger more than once.
            Invoke("Falling", fallingDelayTime);
        }
    }

    private void Falling()
    {
        animator.SetTrigger("Falling");
    }
}
