/*
 * Registers, removes and queries handlers per flash event type, and dispatches events to them,
 * reporting the outcome as a bool.
 */
namespace IxlaRio
{
    public interface IFlashEventDispatcher
    {
        void AddEventListener(FlashEventType type, FlashEventHandler eventHandler);
        bool DispatchEvent(FlashEvent flashEvent);
        bool HasEventListener(FlashEventType type);
        void RemoveEventListener(FlashEventType type, FlashEventHandler eventHandler);
    }
}
