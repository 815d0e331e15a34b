/*
 * Keeps one persistent sound player and exposes small methods that other scripts call through the
 * static Instance to play music or effects. Awake enforces a single copy across scene loads. Music
 * methods swap the clip on the background source and restart it. Effect methods fire overlapping
 * one-shots on the gameplay source.
 */
using UnityEngine;

public class SounController : MonoBehaviour
{
   

    public AudioSource background;
   
    public AudioSource gameplay;
    public AudioClip  MainMeue, ButtonClick, levelcomplete, levelFail;
    public AudioClip gameplayMusic;
    public AudioClip hitsound, AirSound,SpiderDeathSound,EnemyDeathSound;
    /// <summary>
    /// Stays null until the first copy runs Awake, so Instance cannot be used before then.
    /// </summary>
    private static SounController _instance = null;

    public static SounController Instance { get { return _instance; } }

    private void Awake()
    {
        // A second copy, for example one in a scene that is loaded again, destroys its own object.
        // The copy already registered keeps playing.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(this.gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void mainSound()
    {
        // Setting the clip and then calling Play restarts the music from the beginning, even when
        // the same clip is already playing.
        background.clip = MainMeue;
        background.Play();
    }
    public void GameplaySound()
    {
        background.clip = gameplayMusic;
        background.Play();
        
    }
    public void ButtonClickSound()
    {
        // PlayOneShot does not replace whatever the source is already playing, so rapid calls
        // overlap.
        gameplay.PlayOneShot(ButtonClick);
    }
    public void LevelCompSound()
    {
        gameplay.PlayOneShot(levelcomplete);
    }
    public void levelFailSound()
    {
        gameplay.PlayOneShot(levelFail);
    }
    public void HitSound()
    {
        gameplay.PlayOneShot(hitsound);
    }
    public void AirSoundMethod()
    {
        gameplay.PlayOneShot(AirSound);
    }
    public void SpiderDeathMethod()
    {
        gameplay.PlayOneShot(SpiderDeathSound);
    }
    public void EnemyDeathMethod()
    {
        gameplay.PlayOneShot(EnemyDeathSound);
    }
}
