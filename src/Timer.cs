/*
 * A repeating countdown advanced by the caller's frame time. It fires a callback once per interval
 * and reports when its repeat count is used up.
 */
using System;

public class Timer
{
    public float delayTime = 1;//间隔时间
    public int repeatTime = 1;  //重复次数
    public int currentCount = 0;
    public Action<object[]> onTimerCallBack;//回调函数
    public object[] timerParamArr; //回调函数参数

    public int CurrentCount
    {
        get { return currentCount; }
    }

    private float timeElapsed;
    private bool isStop = false;

    public void Reset()
    {
        timeElapsed = 0;
        currentCount = 0;
    }

    /// <summary>
    /// Fires at most once per call and keeps the leftover time. With a delay of 1, a delta of 2.5
    /// fires once and leaves 1.5, so the next call fires again. A repeatTime of -1 never stops.
    /// Otherwise the call returns true on the fire that reaches repeatTime, after the callback has
    /// still run.
    /// </summary>
    public bool Update(float deltaTime)
    {
        isStop = false;
        timeElapsed += deltaTime;
        if (timeElapsed >= delayTime) // 如果时间大于了时间间隔
        {
            timeElapsed -= delayTime;
            currentCount++;
            if (repeatTime == -1)
            {
                if (onTimerCallBack != null)
                {
                    onTimerCallBack(timerParamArr);
                }
            }
            else
            {
                if (repeatTime <= currentCount)
                {
                    isStop = true;
                }
                if (onTimerCallBack != null)
                {
                    onTimerCallBack(timerParamArr);
                }
            }
        }
        return isStop;
    }
}
