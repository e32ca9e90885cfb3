// Stands in for the Unity engine: assets from the Resources folder, sound sources and PlayerPrefs.
// Nothing is drawn and no sound device is used: a played sound prints one line, "♪ <clip name>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public static class Resources
    {
        static readonly string root = Path.Combine(AppContext.BaseDirectory, "Resources");
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            // Only a .wav file is tried for an AudioClip and a .png for anything else, unlike
            // Unity, which finds an asset of any imported format by a path without extension.
            return Asset(Path.Combine(root, path + (typeof(T) == typeof(AudioClip) ? ".wav" : ".png"))) as T;
        }

        public static Object Load(string path)
        {
            return Asset(Path.Combine(root, path + ".png")) ?? Asset(Path.Combine(root, path + ".wav"));
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string folder = Path.Combine(root, path);
            if (!Directory.Exists(folder)) return new T[0];
            return Directory.GetFiles(folder).OrderBy(f => Path.GetFileNameWithoutExtension(f), StringComparer.Ordinal)
                .Select(Asset).OfType<T>().ToArray();
        }

        static Object Asset(string file)
        {
            if (loaded.TryGetValue(file, out Object asset)) return asset;
            if (!File.Exists(file)) return null;
            string name = Path.GetFileNameWithoutExtension(file);
            if (file.EndsWith(".png")) asset = new Sprite { name = name };
            else if (file.EndsWith(".wav")) asset = new AudioClip { name = name, length = WavLength(File.ReadAllBytes(file)) };
            return loaded[file] = asset;
        }

        // Seconds of sound: the "data" chunk's size over the header's bytes per second.
        static float WavLength(byte[] wav)
        {
            int byteRate = BitConverter.ToInt32(wav, 28);
            for (int i = 12; i + 8 <= wav.Length; i += 8 + BitConverter.ToInt32(wav, i + 4))
                if (wav[i] == 'd' && wav[i + 1] == 'a' && wav[i + 2] == 't' && wav[i + 3] == 'a')
                    return (float)BitConverter.ToInt32(wav, i + 4) / byteRate;
            return 0;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public int priority = 128;
        bool playing;
        double startTime;

        public bool isPlaying => playing && clip != null && (loop || Engine.time < startTime + clip.length);

        public void Play()
        {
            playing = true;
            startTime = Engine.time;
            if (clip != null) Console.WriteLine("♪ " + clip.name);
        }
        public void Stop() { playing = false; }
        public void PlayOneShot(AudioClip oneShot, float volumeScale)
        {
            // volumeScale is ignored here, while Unity scales the clip's loudness by it.
            if (oneShot != null) Console.WriteLine("♪ " + oneShot.name);
        }
    }

    // Kept in a file, so progress survives a restart. The path is a setting: PLAYERPREFS_PATH,
    // else PlayerPrefs.txt beside the running program; tests point it at a file of their own.
    public static class PlayerPrefs
    {
        public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
            ?? Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        public static void SetInt(string key, int value) { Set("i:" + key, value.ToString()); }
        public static int GetInt(string key, int defaultValue = 0)
        {
            return Read().TryGetValue("i:" + key, out string value) ? int.Parse(value) : defaultValue;
        }
        public static void SetString(string key, string value) { Set("s:" + key, value); }
        public static string GetString(string key, string defaultValue = "")
        {
            return Read().TryGetValue("s:" + key, out string value) ? value : defaultValue;
        }

        static Dictionary<string, string> Read()
        {
            if (!File.Exists(path)) return new Dictionary<string, string>();
            return File.ReadAllLines(path).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]);
        }
        static void Set(string key, string value)
        {
            // Every set rewrites the whole file at once, unlike Unity, which keeps changes in
            // memory until PlayerPrefs.Save or quitting.
            Dictionary<string, string> values = Read();
            values[key] = value;
            File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value));
        }
    }
}
