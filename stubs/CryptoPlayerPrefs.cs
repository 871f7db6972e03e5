// Stand-in for CryptoPlayerPrefs: the values go to PlayerPrefs, unencrypted.
global using CryptoPlayerPrefs = UnityEngine.PlayerPrefs;
