/*
 * Holds one Facebook friend, known only by the id string.
 */
namespace Assets.Scripts.Facebook
{
    public class FacebookFriend
    {
        public string Id;
    }
}
