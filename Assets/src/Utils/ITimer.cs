/*
 * Something TimerHelper ticks by calling DecreaseTimeLeft once per second.
 */
namespace Utils
{
    public interface ITimer
    {
        void DecreaseTimeLeft();
    }
}
