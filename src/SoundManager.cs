/*
 * Single persistent audio helper that splits its AvailableAudio clips by name into sound-effect
 * and music lists and plays both through the main camera's AudioSource. Effects are chosen by name
 * fragments for each ActionType and played as one-shots. PlayBGM swaps the looping clip on the
 * same source after applying the configured mute and volume. A second instance destroys itself in
 * Awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public enum ActionType
    {
        Action_Jump = 0,
        Action_Land,
        Action_Spawn,
        Action_CollectCoin,
        Action_CollectPower,
        Action_Freeze,
        Action_UnFreeze,
        Action_AchievementUnlocked,
        Action_LevelUP,
        Action_ButtonClicked,
    };

    public static SoundManager Instance = null;

    public List<AudioClip> AvailableAudio = new List<AudioClip>();
    /// <summary>
    /// Filled in Initialize from AvailableAudio, so these stay null until OnEnable runs.
    /// </summary>
    List<AudioClip> SFXRefList, BGMRefList;

    public AudioClip ButtonSound;

    public bool bEnableAudio;
    public bool bEnableSFX;
    public bool bEnableBGM;

    public void Awake()
    {
        if (Instance != null)
        {
            Destroy(gameObject);
            enabled = false;
            return;
        }
        DontDestroyOnLoad(this);
        Instance = this;
    }

    void OnEnable()
    {
        Initialize();
    }

    void Initialize()
    {
        // Matching is by substring, so a clip whose name holds both "SFX" and "BGM" lands in both
        // lists.
        SFXRefList = AvailableAudio.FindAll(x => x.name.Contains("SFX"));
        BGMRefList = AvailableAudio.FindAll(x => x.name.Contains("BGM"));

        Debug.Log("Initialized SoundManager" +
            AvailableAudio.Count + " " +
            SFXRefList.Count + " " +
            BGMRefList.Count);
    }

    public void EnableAllAudio(bool enabled = true)
    {
        bEnableSFX = enabled;
        bEnableBGM = enabled;
        // Only this call mutes the source; EnableSFX and EnableBGM change flags alone.
        Camera.main.audio.mute = !enabled;
    }

    public void EnableSFX(bool enabled = true)
    {
        bEnableSFX = enabled;
    }

    public void EnableBGM(bool enabled = true)
    {
        bEnableBGM = enabled;
    }

    public AudioClip GetBGAudioClip(string identifier)
    {
        List<AudioClip> bgmsToSearch = BGMRefList;

        // Takes the first clip whose name contains identifier; if none does, it logs an error and
        // returns null.
        AudioClip clip = bgmsToSearch.Find(x => x.name.Contains(identifier));
        if (clip == null)
        {
            Debug.LogError("Couldnt find clip with identifier " + identifier);
        }

        return clip;
    }

    public int GetRandomBetween(int max, int min = 0)
    {
        // Scales the range by ten and divides back: for max 3, Range(0, 29) gives 0 to 28 (the int
        // upper bound is excluded), and integer division yields 0, 1 or 2, a valid index for a
        // 3-item list.
        return UnityEngine.Random.Range(min, max * 10 - 1) / 10;
    }

    public AudioClip GetSoundEffect(ActionType type)
    {
        List<AudioClip> searchSounds = SFXRefList;

        AudioClip selectedClip = null;
        switch (type)
        {
            case ActionType.Action_Jump:
                // Several jump clips may exist, and one is picked at random.
                searchSounds = searchSounds.FindAll(x => x.name.Contains("Jump"));
                selectedClip = searchSounds[GetRandomBetween(searchSounds.Count, 0)];

                break;
            case ActionType.Action_Land:
                selectedClip = searchSounds.Find(x => x.name.Contains("Land"));

                break;
            case ActionType.Action_Spawn:
                selectedClip = searchSounds.Find(x => x.name.Contains("Spwn"));
                break;

            case ActionType.Action_CollectCoin:
                selectedClip = searchSounds.Find(x => x.name.Contains("Coin"));
                break;

            case ActionType.Action_AchievementUnlocked:
                selectedClip = searchSounds.Find(x => x.name.Contains("Achiev"));
                break;

            case ActionType.Action_LevelUP:
                selectedClip = searchSounds.Find(x => x.name.Contains("Level"));
                break;

            case ActionType.Action_CollectPower:
                selectedClip = searchSounds.Find(x => x.name.Contains("Power"));
                break;

            case ActionType.Action_Freeze:
                // The exclusion is needed because "UnFreeze" itself contains "Freeze".
                selectedClip = searchSounds.Find(x => x.name.Contains("Freeze") && !x.name.Contains("UnFreeze"));
                break;

            case ActionType.Action_UnFreeze:
                selectedClip = searchSounds.Find(x => x.name.Contains("UnFreeze"));
                break;
            case ActionType.Action_ButtonClicked:
                // Button clicks use the separately assigned clip, not the SFX list.
                return ButtonSound;
            default:
                break;
        }
        // Null when no clip name matches or the type has no case.
        return selectedClip;
    }

    public void PlaySFX(ActionType type)
    {
        if (!bEnableSFX)
        {
            return;
        }
        AudioClip clip = GetSoundEffect(type);
        // The one-shot plays over whatever music is looping on the same source.
        Camera.main.audio.PlayOneShot(clip);
    }

    public void SetVolume(float value = 1)
    {
        Camera.main.audio.volume = value;
    }

    public void PlayBGM(string identifier)
    {
        // Mute and volume are read from GameConfigurationManager on every call, replacing values
        // set earlier by SetVolume or EnableAllAudio.
        Camera.main.audio.mute = GameConfigurationManager.Instance.isMuted();
        Camera.main.audio.volume = GameConfigurationManager.Instance.GetMasterVolume();

        if (Camera.main.audio.isPlaying)
        {
            Camera.main.audio.Stop();
        }

        Camera.main.audio.clip = GetBGAudioClip(identifier);
        Camera.main.audio.Play();
        Camera.main.audio.loop = true;
    }
}
