using UnityEngine;
/// <summary>
/// The mission clock: Timing is the seconds left, which GameManager sets at the start. It counts down
/// to 0 and gives the whole minutes and the seconds over them for the HUD.
/// </summary>
public class TimerScript : MonoBehaviour {

    public float Timing;
    public int TimerForMinutes, TimerForSeconds;

    void Update() {
        Timing -= Time.deltaTime;
        if (Timing < 0)
            Timing = 0;
        TimerForMinutes = (int)Timing / 60;
        TimerForSeconds = (int)Timing % 60;
    }
}
