/*
 * Names the sounds AudioManager.Play takes; the log prints the member name.
 */
namespace Assets.Scripts.Utils
{
    public enum AudioTag
    {
        ChestCardFly,
        ChestFly,
        UiClick,
        UiPiggyCollect,
        UiPiggyCollectFull,
        UiPiggyEnter,
        UiPiggyEnterFull
    }
}
