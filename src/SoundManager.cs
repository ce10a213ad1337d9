/*
 * Holds the game's audio clips and one shared AudioSource, reached through a static instance so
 * other scripts can call the PlayOneShot helpers or use myAudio directly. Two settings control
 * what is heard. bgSet turns background music on or off by toggling normalBg and a pair of
 * indicator objects. musicSet turns sound effects on or off by muting myAudio and toggling another
 * pair. Start applies both fields once, and the On/Off methods change them at runtime and store
 * them in PlayerPrefs.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Only the first SoundManager to wake is kept here; any later copy still runs but cannot be
    /// reached through this field.
    /// </summary>
    public static SoundManager instance;
    public AudioSource myAudio;
    public GameObject normalBg;
    public AudioClip nonBattleBg;
    public AudioClip battleBg;
    public AudioClip footstepSnd;
    public AudioClip battleSnd;
    public AudioClip sissorW;
    public AudioClip sissorH;
    public AudioClip paperW;
    public AudioClip rockW;
    public AudioClip RSPSound;
    public AudioClip ChamSound;
    public AudioClip RSPSoundJan;
    public AudioClip RSPSoundEng;
    public AudioClip ChamSoundJan;
    public AudioClip clawSnd;
    public AudioClip dragonSnd;
    public AudioClip WinSound;
    public AudioClip DrawSound;
    public AudioClip LoseSound;
    public AudioClip btnSound;
    public AudioClip barrierSnd;
    public AudioClip MasicSnd;
    public AudioClip FinalFirstSnd;
    public AudioClip FinalThunderSnd;
    public AudioClip FinalvolcanoSnd;
    public AudioClip FinalHealSnd;
    public AudioClip FinalThunderSndJan;
    public AudioClip FinalvolcanoSndJan;
    public AudioClip FinalHealSndJan;
    public AudioClip preSkillSnd;
    public AudioClip gameOverSnd;
    public AudioClip BoomSnd;
    public AudioClip EndingS;
    public AudioClip Boss1AtkSnd;
    public AudioClip victorySnd;
    public AudioClip BossBgm;
    public AudioClip BossBgm2;
    public AudioClip BossBattleBgm;



    /// <summary>
    /// 0 means effects are on and myAudio is unmuted, 1 means effects are off; Start applies no
    /// other value.
    /// </summary>
    public int musicSet;
    /// <summary>
    /// 0 shows normalBg and BgObjects[0], 1 hides normalBg and shows BgObjects[1]; any other value
    /// leaves the scene objects as they were.
    /// </summary>
    public int bgSet;

    public GameObject[] BgObjects;
    public GameObject[] SfxObjects;


    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {
        // Replaces any inspector value, so an AudioSource must sit on this same GameObject for the
        // PlayOneShot helpers to work.
        myAudio = GetComponent<AudioSource>();
        if (bgSet == 0)
        {
            BgObjects[0].SetActive(true);
            BgObjects[1].SetActive(false);
            normalBg.SetActive(true);
        }
        else if (bgSet == 1)
        {
            BgObjects[0].SetActive(false);
            BgObjects[1].SetActive(true);
            normalBg.SetActive(false);
        }

        // Start uses the field values as they stand and does not read PlayerPrefs itself.
        if (musicSet == 0)
        {
            SfxObjects[0].SetActive(true);
            SfxObjects[1].SetActive(false);
            myAudio.mute = false;
        }
        else if (instance.musicSet == 1)
        {
            SfxObjects[0].SetActive(false);
            SfxObjects[1].SetActive(true);
            myAudio.mute = true;
        }
    }

    /// <summary>
    /// Sets bgSet to 1, which BattleManager reads to leave the music alone, and stores it under
    /// "bgSet" so the off state can be read back later.
    /// </summary>
    public void MusicOff()
    {
        BgObjects[0].SetActive(false);
        BgObjects[1].SetActive(true);
        bgSet = 1;
        PlayerPrefs.SetInt("bgSet", 1);

        normalBg.SetActive(false);
    }

    public void MusicOn()
    {
        BgObjects[0].SetActive(true);
        BgObjects[1].SetActive(false);
        bgSet = 0;
        PlayerPrefs.SetInt("bgSet", 0);

        normalBg.SetActive(true);
    }

    public void SfxOn(bool isOn)
    {

        SfxObjects[0].SetActive(true);
        SfxObjects[1].SetActive(false);
        musicSet = 0;
        PlayerPrefs.SetInt("musicSet", 0);
        if (musicSet == 0)
        {
            // The mute flag is copied straight from the argument, so SfxOn(false) leaves myAudio
            // playing and SfxOn(true) mutes it.
            myAudio.mute = isOn;
        }
    }

    public void SfxOff(bool isOn)
    {
        SfxObjects[0].SetActive(false);
        SfxObjects[1].SetActive(true);
        musicSet = 1;
        PlayerPrefs.SetInt("musicSet", 1);
        if (musicSet == 1)
        {
            myAudio.mute = !isOn;
        }
    }
    public void FootStep() { myAudio.PlayOneShot(footstepSnd); }
    public void BtnSound() { myAudio.PlayOneShot(btnSound); }

    public void BattleSnd() { myAudio.PlayOneShot(battleSnd); }

    public void GameOverSnd() { myAudio.PlayOneShot(gameOverSnd); }
    public void PreSkillSnd() { myAudio.PlayOneShot(preSkillSnd); }

    /// <summary>
    /// Music plays on normalBg's own AudioSource, not on myAudio, so muting effects does not
    /// silence it; setting the clip and calling Play restarts it from the beginning.
    /// </summary>
    public void EndingSong()
    {
        normalBg.GetComponent<AudioSource>().clip = EndingS;
        normalBg.GetComponent<AudioSource>().Play();
    }
    public void BossBgmSong()
    {
        normalBg.GetComponent<AudioSource>().clip = BossBgm;
        normalBg.GetComponent<AudioSource>().Play();
    }
}
