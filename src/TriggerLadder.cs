/*
 * Plays this object's Trigger animation and enables the linked ladder the first time a
 * Player-tagged collider enters.
 */
using UnityEngine;
using UnityEngine.UI;

 public class TriggerLadder : MonoBehaviour
 {
     private Animator animator;
     private bool isTrigger;

     public Animator animatorLadder;

     void Awake ()
     {
         animator = GetComponent<Animator>();
     }

     void OnTriggerEnter2D (Collider2D collider)
     {
         if (collider.gameObject.tag == "Player" && !isTrigger)
         {
             // Setting the flag makes any later entry ignored.
             isTrigger = true;
             animator.SetTrigger("Trigger");
             animatorLadder.SetTrigger("Enable");
         }
     }
 }
