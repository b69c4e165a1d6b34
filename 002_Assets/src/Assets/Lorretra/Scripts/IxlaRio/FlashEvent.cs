/*
 * Event payload handed to FlashEventDispatcher handlers; both fields start unset.
 */
namespace IxlaRio
{
    // 仿 Flash 的事件：类型和发出者
    public class FlashEvent
    {
        public FlashEventType type;
        public object target;

        public FlashEvent()
        {
        }
    }
}
