using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the AdSkipEggHatching popup: shows how long the egg has left to hatch.
/// </summary>
public class SpeedUpTimer : MonoBehaviour
{
    public Text timeText;

    public void Init(Timer _timer)
    {
        TimeSpan left = _timer.targetTime.AddMinutes(-_timer.skipMinutes) - DateTime.Now;

        if (left < TimeSpan.Zero)
        {
            left = TimeSpan.Zero;
        }

        timeText.text = string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds);
    }
}
