// Stand-in for Anti-Cheat Toolkit's ObscuredPrefs (namespace CodeStage.AntiCheat.ObscuredTypes):
// int prefs kept through UnityEngine.PlayerPrefs under a prefixed key, so they stay apart from plain
// PlayerPrefs keys of the same name. No encryption.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        const string Prefix = "obscured.";

        public static int GetInt(string key) => GetInt(key, 0);

        public static int GetInt(string key, int defaultValue) => PlayerPrefs.GetInt(Prefix + key, defaultValue);

        public static void SetInt(string key, int value) => PlayerPrefs.SetInt(Prefix + key, value);
    }
}
