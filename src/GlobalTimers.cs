/*
 * Holds every GlobalTimer in one static list and advances them each frame from a hidden,
 * persistent component. The static constructor creates that GameObject the first time the class is
 * used. AddTimer registers a timer and returns it as a handle for RemoveTimer. Update feeds frame
 * time in milliseconds and drops timers whose repeats are finished.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class GlobalTimers : MonoBehaviour {
    private static GameObject timers;
    private static List<GlobalTimer> timerList;
    /// <summary>
    /// Runs once, on first use of the class, and creates the driver object that persists across
    /// scene loads.
    /// </summary>
    static GlobalTimers(){
        timerList = new List<GlobalTimer>();
        timers = new GameObject("GlobalTimers");
        DontDestroyOnLoad(timers);
        timers.AddComponent<GlobalTimers>();
    }
    void Start () {
    }
	
	void Update () {
        // Iterating a copy lets callbacks add or remove timers mid-loop. The HasTimer check skips
        // timers removed earlier in the same frame.
        GlobalTimer[] snapshot = timerList.ToArray();
        for (int i = 0; i < snapshot.Length; ++i)
        {
            GlobalTimer t = snapshot[i];
            if (!HasTimer(t))
                continue;
            // deltaTime is in seconds, so multiplying by 1000 puts the timers' thresholds in
            // milliseconds.
            if (t.Update(Time.deltaTime * 1000))
            {
                RemoveTimer(t);
            }
        }
	}
    /// <summary>
    /// Returns the timer so the caller can later cancel it with RemoveTimer.
    /// </summary>
    public static GlobalTimer AddTimer(Action action,float dt = 1000,float delay = -1, int repeatCount = 0)
    {
        GlobalTimer t = new GlobalTimer(action, dt, delay, repeatCount);
        timerList.Add(t);
        return t;
    }
    public static void RemoveTimer(GlobalTimer timer)
    {
        if (HasTimer(timer))
        {
            timerList.Remove(timer);
        }
    }
    public static bool HasTimer(GlobalTimer timer)
    {
        return timerList.Contains(timer);
    }
    /// <summary>
    /// Drops all timers; the driver object stays alive.
    /// </summary>
    public static void Clear()
    {
        timerList.Clear();
    }
}
