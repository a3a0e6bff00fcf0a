/*
 * Creates itself on first use as a new GameObject. From Update, it ticks every registered timer
 * once per elapsed second, and catches up after a long frame.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Utils
{
    /// <summary>
    /// Calls DecreaseTimeLeft on each registered timer once a second.
    /// </summary>
    public class TimerHelper : MonoBehaviour
    {
        private static TimerHelper _instance;

        private readonly List<ITimer> _timers = new List<ITimer>();
        private float _time;

        public static TimerHelper Instance
        {
            get
            {
                // Unity's overloaded == also treats a destroyed helper as null, so a new one is
                // made in that case.
                if (_instance == null)
                {
                    _instance = new GameObject("TimerHelper").AddComponent<TimerHelper>();
                }

                return _instance;
            }
        }

        public void RegisterTimer(ITimer timer)
        {
            // A timer registered twice keeps one entry and still ticks only once a second.
            if (!_timers.Contains(timer))
            {
                _timers.Add(timer);
            }
        }

        public void DeregisterTimer(ITimer timer)
        {
            _timers.Remove(timer);
        }

        private void Update()
        {
            _time += Time.deltaTime;
            // The small margin keeps a second made of frame steps from rounding down.
            while (_time >= 0.9999f)
            {
                // Subtracting keeps the leftover time: a 1.25 s frame gives one tick and leaves
                // 0.25 s, and a 2.5 s frame gives two ticks.
                _time -= 1f;
                // Looping over a copy lets DecreaseTimeLeft register or deregister timers without
                // breaking the loop; a timer removed mid-loop still ticks this round.
                foreach (var timer in _timers.ToArray())
                {
                    timer.DecreaseTimeLeft();
                }
            }
        }
    }
}
