/*
 * Plays the game's sound effects as one-shots on a single AudioSource and keeps one instance
 * across scene loads. Awake makes the first instance the shared one and destroys any later copy.
 * Instance() creates a bare manager when none exists; its clips are all null, so every play call
 * on it stays silent. Each public method hands one clip field to Play, which skips a null clip.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sound effects through one AudioSource and lives on across scenes.
/// </summary>
public class AudioManager : MonoBehaviour {

    static AudioManager instance;

    public AudioClip KickSound;
    public AudioClip ChangeBallSound;
    public AudioClip ClickSound;
    public AudioClip CoinSound;
    public AudioClip Gotcha_goalSound;
    public AudioClip Gotcha_ballSound;
    public AudioClip GoalSound;
    public AudioClip GoblinSound;
    public AudioClip DieSound;
    public AudioClip EndingSound;
    public AudioClip StartBtnSound;
    public AudioClip ContinuePopUpSound;

    AudioSource audioSource;

    public static AudioManager Instance()
    {
        // A scene started without the first scene still gets a (silent) manager.
        if (instance == null)
        {
            // AddComponent runs Awake at once, which sets instance, so the return below gets the
            // new manager.
            new GameObject("AudioManager").AddComponent<AudioManager>();
        }
        return instance;
    }

    void Awake()
    {
        // 씬이 다시 로드되어도 하나만 유지
        if (instance != null && instance != this)
        {
            // The whole GameObject goes, taking the copy's AudioSource with it, and instance keeps
            // pointing at the first manager.
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        audioSource = GetComponent<AudioSource>();
        if (audioSource == null)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
        }
    }

    void Play(AudioClip clip)
    {
        if (clip != null)
        {
            // PlayOneShot lets overlapping effects mix instead of cutting off the clip already
            // playing.
            audioSource.PlayOneShot(clip);
        }
    }

    public void PlayKickSound() { Play(KickSound); }
    public void PlayChangeBallSound() { Play(ChangeBallSound); }
    public void ClickUIMenu() { Play(ClickSound); }
    public void PlayCoinSound() { Play(CoinSound); }
    public void PlayGotcha_goal() { Play(Gotcha_goalSound); }
    public void PlayGotcha_ball() { Play(Gotcha_ballSound); }
    public void PlayGoalSound() { Play(GoalSound); }
    public void PlayGoblinSound() { Play(GoblinSound); }
    public void PlayDieSound() { Play(DieSound); }
    public void PlayEndingSound() { Play(EndingSound); }
    public void PlayStartBtnSound() { Play(StartBtnSound); }
    public void PlayContinuePopUp() { Play(ContinuePopUpSound); }
}
