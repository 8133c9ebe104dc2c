/*
 * Pushes the player sideways while they stand on this ground, and can periodically flip the push
 * direction with a self-restarting coroutine.
 */
using UnityEngine;
using System.Collections;

public class DynamicGround : MonoBehaviour
{
    private Rigidbody2D playerRigidBody2D;
    public bool switchDirection;
    public int direction;
    public float speedReduced;
    public float switchDirectionDelayTime;

    private void Awake()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            playerRigidBody2D = player.GetComponent<Rigidbody2D>();
        }
        if(switchDirection)
        {
            StartCoroutine("SwitchDirection");
        }
    }

    private void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            // Runs every physics step of contact; for example, direction 1 and speedReduced 3 add
            // force (3, 0), while direction -1 adds (-3, 0).
            playerRigidBody2D.AddForce(new Vector2(direction * speedReduced, 0));
        }
    }

    IEnumerator SwitchDirection()
    {
        // The sign flips before the first wait, so the starting direction is reversed as soon as
        // the coroutine begins.
        direction *= -1;
        yield return new WaitForSeconds(switchDirectionDelayTime);
        StartCoroutine("SwitchDirection");
    }
}
