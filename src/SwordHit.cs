/*
 * Opens a short damage window on a timer and hurts a colliding player only while the window is
 * open, playing the hit sound through SounController.
 */
using UnityEngine;

public class SwordHit : MonoBehaviour
{
    public GameObject death;
    public float AttackRate=1; public float NextAttackRate;
    public bool Attack;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Once AttackRate seconds have passed since NextAttackRate, the loop body runs exactly
        // once. It sets Attack and moves NextAttackRate one frame ahead. For example, at t=5.00
        // with a 0.02 s frame, NextAttackRate becomes 5.02. At t=5.02 the test 4.02 > 5.02 fails,
        // so Attack drops until about t=6.02.
        if(Time.time - AttackRate >NextAttackRate)
        {
            NextAttackRate = Time.time - Time.deltaTime;
                while(NextAttackRate < Time.time)
                {
                    NextAttackRate = Time.time + Time.deltaTime;
                    Attack = true;
                    
                   
                }
        }
        else
        {
            Attack = false;
        }
       
    }

    private void OnCollisionEnter(Collision collision)
    {
        // Damage is dealt only on the contact frame itself, and only if that frame falls inside
        // the open window.
        if(collision.gameObject.tag=="Player"&&Attack==true)
        {
            collision.gameObject.GetComponent<PlayerHealth>().HealthDamage();
            SounController.Instance.HitSound();
        }
    }
    private void OnCollisionExit(Collision coll)
    {
        
    }
}
