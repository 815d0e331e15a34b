/*
 * Tracks an enemy's health: each EnemyDamage call plays hit feedback and lowers it, and the call
 * that empties it disables the enemy, lowers the level's enemy count and schedules removal.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealth : MonoBehaviour
{

    public GameObject particle;
    public int enemyHealth = 100;
    public Image enemyHealthBar;
    GameSceneController gsc;
    public bool enemydie = false;

    private void Start()
    {
        particle.SetActive(false);
    }

    private void Update()
    {

    }

    public void EnemyDamage()
    {
        if (enemydie)
            return;

        // From the default 100, each hit removes 10 health and 0.1 fill, so the tenth hit reaches
        // 0 and also enters the death branch below.
        if (enemyHealth > 0)
        {
            GetComponent<Animator>().SetTrigger("hit");
            gsc = FindObjectOfType<GameSceneController>();
            SounController.Instance.HitSound();
            enemyHealth -= 10;
            enemyHealthBar.fillAmount -= 0.1f;
            particle.SetActive(true);
        }
        if (enemyHealth <= 0)
        {
            enemyHealthBar.transform.parent.gameObject.SetActive(false);
            GetComponent<Animator>().SetTrigger("death");
            GetComponent<BoxCollider>().enabled = false;
            FindObjectOfType<LevelOrganizer>().numberOfEnemies--;
            if (FindObjectOfType<LevelOrganizer>().numberOfEnemies == 0)
            {
                gsc.GameWin();
            }
            particle.SetActive(false);
            // Later calls then return early, so the enemy count drops only once.
            enemydie = true;
            StartCoroutine(waitForDestroy());
        }

    }

    IEnumerator waitForDestroy()
    {
        // The minimap item and the object are removed ten seconds after death.
        yield return new WaitForSeconds(10);
        GetComponent<bl_MiniMapItem>().DestroyItem(true);
        Destroy(gameObject);
    }

}
