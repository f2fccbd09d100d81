using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the AdSkipEggHatching popup: shows how long the egg has left to hatch.
/// </summary>
public class SpeedUpTimer : MonoBehaviour
{
    public Text timeText;

    private Timer timer;

    public void Init(Timer _timer)
    {
        timer = _timer;

        TimeSpan left = timer.targetTime.AddMinutes(-timer.skipMinutes) - DateTime.Now;

        if (left < TimeSpan.Zero)
        {
            left = TimeSpan.Zero;
        }

        timeText.text = string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds);
    }
}
