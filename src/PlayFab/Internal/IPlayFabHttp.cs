/*
 * Contract for the HTTP layer: Awake, Post of a request container, Update and a pending count,
 * plus two transport types.
 */
namespace PlayFab.Internal
{
    public interface IPlayFabHttp
    {
        void Awake();
        int GetPendingMessages();
        void Post(CallRequestContainer requestContainer);
        void Update();
    }

    public enum WebRequestType
    {
        UnityWww,
        HttpWebRequest
    }
}
