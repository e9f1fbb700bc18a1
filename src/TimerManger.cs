/*
 * Keeps a lazily created, shared list of timers and advances them all from one Update call,
 * dropping each timer once it reports that it is finished. Timers can be built here from
 * parameters or handed in as existing objects, and the caller can remove them early.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// 定时器管理
/// </summary>
public class TimerManger
{
    private static TimerManger mInstance = null;
    private List<Timer> timerList = new List<Timer>();

    public static TimerManger Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new TimerManger();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// A null callback is logged as an error, but the timer is still added and returned.
    /// </summary>
    public Timer AddTimer(float delayTime, int repeatTime, Action<object[]> onTimerCallBack, object[] timerParamArr = null)
    {
        Timer timer = new Timer();
        timer.delayTime = delayTime;
        timer.repeatTime = repeatTime;
        timer.onTimerCallBack = onTimerCallBack;
        if (onTimerCallBack == null)
        {
            Debugger.LogError("========添加定时器必须有回调函数======");
        }
        timer.timerParamArr = timerParamArr;

        timerList.Add(timer);

        return timer;
    }

    /// <summary>
    /// Resets the timer's elapsed time and count before adding it. A timer that is already in the
    /// list keeps running and is only logged.
    /// </summary>
    public void AddTimer(Timer timer)
    {
        if (!HasTimer(timer))
        {
            timer.Reset();
            timerList.Add(timer);
        }
        else
        {
            Debugger.Log("=========Timer有重复，请检查上次使用是否有清除=======");
        }
    }

    public void RemoveTimer(Timer timer)
    {
        if (HasTimer(timer))
        {
            timerList.Remove(timer);
        }
        timer = null;
    }

    private bool HasTimer(Timer timer)
    {
        return timerList.Contains(timer);
    }
    // 相等于update
    public void Update(float deltaTime)
    {
        // Walks a copy, so a timer that a callback removes is skipped and no timer runs twice.
        List<Timer> snapshot = new List<Timer>(timerList);
        // Timers added by callbacks during this pass are not in the copy, so they first advance on
        // the next Update.
        for (int i = snapshot.Count - 1; i >= 0; i--)
        {
            Timer timer = snapshot[i];
            if (!HasTimer(timer))
            {
                continue;
            }
            // A true result means the timer has used up its repeats, so it is dropped here after
            // its last callback has run.
            if (timer.Update(deltaTime))
            {
                timerList.Remove(timer);

                timer = null;
            }
        }
    }

    public int TimerCount()
    {
        return timerList.Count;
    }
}
