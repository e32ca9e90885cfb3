/*
 * Plays the game's sounds from one hidden object that getAudioObject builds on first use and keeps
 * across scene loads, and every public method calls it first. Looping sounds get one AudioSource
 * each, keyed by name in loopingSources, so volume and stop calls reach all of them. Short effects
 * share a single one-shot source. Effect clips come from Resources paths, and some are picked at
 * random from a folder.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioManager
{
    public static AudioClip gameBgSound;

    private static GameObject audioObject;
    private static Dictionary<string, AudioSource> loopingSources = new Dictionary<string, AudioSource>();
    private static AudioSource oneShotSource;

    // Every sound source sits on one object that is kept across scenes.
    private static GameObject getAudioObject()
    {
        // A destroyed object also compares equal to null, so the object is rebuilt in that case
        // too. The dictionary is cleared because its sources were destroyed with the old object.
        if (audioObject == null)
        {
            audioObject = new GameObject("AudioManager");
            Object.DontDestroyOnLoad(audioObject);
            oneShotSource = audioObject.AddComponent<AudioSource>();
            loopingSources.Clear();
        }
        return audioObject;
    }

    public static void playLoopingSound(AudioClip clip, string name, int priority, float volume)
    {
        getAudioObject();
        if (!loopingSources.ContainsKey(name))
        {
            loopingSources[name] = audioObject.AddComponent<AudioSource>();
        }
        AudioSource source = loopingSources[name];
        // A name whose source is still playing is left alone, so reloading the menu does not
        // restart its music; the new clip, priority and volume passed then are ignored.
        if (source.isPlaying)
        {
            return;
        }
        source.clip = clip;
        source.priority = priority;
        source.volume = volume;
        source.loop = true;
        source.Play();
    }

    public static void setBackgroundVolume(float volume)
    {
        getAudioObject();
        foreach (AudioSource source in loopingSources.Values)
        {
            source.volume = volume;
        }
    }

    public static void stopAllLoopingSounds()
    {
        getAudioObject();
        foreach (AudioSource source in loopingSources.Values)
        {
            source.Stop();
        }
    }

    public static void stopAllOneShotSounds()
    {
        getAudioObject();
        oneShotSource.Stop();
    }

    public static void playOneShotSound(AudioClip clip, float volume)
    {
        getAudioObject();
        oneShotSource.PlayOneShot(clip, volume);
    }

    public static void playEncouragementSound()
    {
        playOneShotSound(getRandomClip("Audio/Encouragement"), 1f);
    }

    public static void playfailedsound()
    {
        playOneShotSound(Resources.Load<AudioClip>("Audio/Failed"), 1f);
    }

    public static void playWarningSound()
    {
        playOneShotSound(Resources.Load<AudioClip>("Audio/Warning"), 1f);
    }

    // Returns the fun sound's length in whole seconds.
    public static int playRandomFunSound()
    {
        AudioClip clip = getRandomClip("Audio/Fun");
        playOneShotSound(clip, 1f);
        return Mathf.RoundToInt(clip.length);
    }

    private static AudioClip getRandomClip(string folder)
    {
        AudioClip[] clips = Resources.LoadAll<AudioClip>(folder);
        // Range excludes its upper bound, so a folder of 3 clips gives index 0, 1 or 2.
        return clips[Random.Range(0, clips.Length)];
    }
}
