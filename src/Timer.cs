using System;

/// <summary>
/// When something ends: targetTime, brought earlier by the minutes that ads have skipped.
/// </summary>
[Serializable]
public class Timer
{
    public DateTime targetTime;
    public int skipMinutes;
}
