/*
 * Contract for a listener that gives a priority per event key and handles fired events, returning
 * a bool.
 */
namespace IxlaRio
{
    public interface IEventListener
    {
        int GetListenerPriority(uint eventKey);
        bool OnFireEvent(uint dispatcherId, uint key, object param1, object param2);
    }
}
