/*
 * Keeps one handler list per FlashEventType and calls every handler of a type synchronously, in
 * the order the handlers were added.
 */
using System.Collections.Generic;

namespace IxlaRio
{
    // 仿 Flash 的事件派发者
    public class FlashEventDispatcher : IFlashEventDispatcher
    {
        private Dictionary<FlashEventType, List<FlashEventHandler>> mHandlers = new Dictionary<FlashEventType, List<FlashEventHandler>>();

        public void AddEventListener(FlashEventType type, FlashEventHandler eventHandler)
        {
            if (!mHandlers.ContainsKey(type))
            {
                mHandlers[type] = new List<FlashEventHandler>();
            }
            // A handler already in the list is not added again, so it runs once per dispatch.
            if (!mHandlers[type].Contains(eventHandler))
            {
                mHandlers[type].Add(eventHandler);
            }
        }

        public bool DispatchEvent(FlashEvent flashEvent)
        {
            // Returns false when no handler exists, including a type whose list was emptied by
            // removals.
            if (!HasEventListener(flashEvent.type))
            {
                return false;
            }
            // Iterates a copy, so a handler may add or remove handlers while the event is being
            // dispatched.
            foreach (FlashEventHandler handler in mHandlers[flashEvent.type].ToArray())
            {
                handler(flashEvent);
            }
            return true;
        }

        public bool HasEventListener(FlashEventType type)
        {
            return mHandlers.ContainsKey(type) && mHandlers[type].Count > 0;
        }

        public void RemoveEventListener(FlashEventType type, FlashEventHandler eventHandler)
        {
            if (mHandlers.ContainsKey(type))
            {
                mHandlers[type].Remove(eventHandler);
            }
        }
    }
}
