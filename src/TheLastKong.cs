/*
 * Drives a boss: Awake starts a coroutine that spawns pooled flames at random spawn points, one
 * per spawnDelayTime, until flameLimited reaches zero. Eight UnlockKeyStone calls activate
 * objectActive and fire the Dead trigger, and Death then disables the collider and hides those
 * objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

 public class TheLastKong : MonoBehaviour
 {
     private int totalKeyStone = 8;
     private Animator animator;
     private Collider2D kongCollider;

     public int flameLimited;
     public float spawnDelayTime;
     public GameObject flamePrefabs;
     public GameObject[] objectActive;
     public Transform[] flameSpawnPoint;

     void Awake ()
     {
         animator = GetComponent<Animator>();
         kongCollider = GetComponent<CircleCollider2D>();
         StartCoroutine("FlameSpawn");
     }

     public void UnlockKeyStone ()
     {
         totalKeyStone--;
         // Only the call that brings the count to exactly zero acts, so any later calls push it
         // negative and do nothing.
         if (totalKeyStone == 0)
         {
             for (int i = 0; i < objectActive.Length; i++)
             {
                 objectActive[i].SetActive(true);
             }
             animator.SetTrigger("Dead");
         }
     }

     public void Death ()
     {
         kongCollider.enabled = false;
         for (int i = 0; i < objectActive.Length; i++)
         {
             objectActive[i].SetActive(false);
         }
     }

     private IEnumerator FlameSpawn ()
     {
         while (flameLimited > 0)
         {
             // The integer Random.Range excludes its maximum, so the index stays within 0 to
             // Length-1.
             SmartPool.Spawn(flamePrefabs, flameSpawnPoint[Random.Range(0, flameSpawnPoint.Length)].position, Quaternion.identity);
             flameLimited --;
             yield return new WaitForSeconds(spawnDelayTime);
         }
     }
 }
