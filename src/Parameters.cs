using UnityEngine;
/// <summary>
/// Values that the game's scripts share. The balance and the sound setting start from their saved
/// PlayerPrefs ("coins", and "sound" where 1 is on).
/// </summary>
public static class Parameters {

    public static class Variables {
        public static bool SetCarPointer, IsReady, isGameSlow, seatedincar;
        public static bool Sound = PlayerPrefs.GetInt("sound") == 1;
        public static int PlayerHealth, TerroristsKilled, TotalTerrorists, HealthDamage, HitCount;
        public static int coins = PlayerPrefs.GetInt("coins");
        public static float EnemyAlertRange, EnemyFireRange, Loading;
    }

    public static class Constants {
        public static float TimeLimit;
    }
}
