/*
 * Runs callbacks after a delay in Time.time seconds through one GameObject, created on the first
 * Wait. Entries queue in mAdd, and each Update moves them into mWait. An entry fires and is
 * dropped once the current time is strictly past its deadline; others carry over to the next
 * frame. A callback therefore runs no sooner than the frame after it was queued.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 计时器
/// </summary>
class Timer : MonoBehaviour
{
    List<TimerData> mWait = new List<TimerData>();
    List<TimerData> mSave = new List<TimerData>();
    List<TimerData> mAdd = new List<TimerData>();

    static Timer mTimer;

    void Update()
    {
        // Merging only here lets callbacks call Wait safely, because they add to mAdd rather than
        // to the list being enumerated.
        mWait.AddRange(mAdd);
        mAdd = new List<TimerData>();
        if (mWait.Count == 0)
        {
            return;
        }
        foreach (TimerData w in mWait)
        {
            if (Time.time > w.time)
            {
                try
                {
                    if (w.func != null)
                    {
                        w.func();
                    }
                }
                catch (System.Exception e)
                {
                    // Logging the exception keeps one failing callback from stopping the remaining
                    // entries this frame.
                    Debug.LogException(e);
                }
            }
            else
            {
                mSave.Add(w);
            }
        }
        // Swapping in mSave keeps only the entries that are not yet due.
        mWait = mSave;
        mSave = new List<TimerData>();
    }

    public void Add(double time, TimerHandle func)
    {
        var timer = new TimerData();
        // The deadline is stored as an absolute time, not as the delay.
        timer.time = Time.time + time;
        timer.func = func;
        mAdd.Add(timer);
    }

    public static void Wait(double time, TimerHandle func)
    {
        // Unity's null comparison also treats a destroyed component as null, so a new Timer object
        // is created in that case.
        if (mTimer == null)
        {
            Init();
        }
        mTimer.Add(time, func);
    }

    private static void Init()
    {
        GameObject obj = new GameObject("Timer");
        mTimer = obj.AddComponent<Timer>();
    }
}

/// <summary>
/// 计时器到时执行的方法
/// </summary>
delegate void TimerHandle();

/// <summary>
/// 一个计时：到时的时间和要执行的方法
/// </summary>
class TimerData
{
    public double time;
    public TimerHandle func;
}
