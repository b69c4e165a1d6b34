/*
 * Wraps key-level value changes in ProxyEvent objects and sends them through the inherited
 * dispatcher. DispatcherUpdateEvent announces one key's old and new value as an Update event, and
 * DispatcherUpdateFinishEvent sends an UpdateFinish event with no payload; both set the proxy as
 * the target.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor
{
	public class ProxyEvent : FlashEvent
	{
		public string key;
		public System.Object oldValue;
		public System.Object newValue;
		
		public ProxyEvent(FlashEventType eventType)
		{
			type = eventType;
		}
	}
	
	public class BaseProxy : FlashEventDispatcher
	{
		public BaseProxy(){
		}
		
		public void DispatcherUpdateEvent(string key, System.Object oldValue, System.Object newValue)
		{
			ProxyEvent tmpEvent = new ProxyEvent(FlashEventType.Update);
			tmpEvent.key = key;
			tmpEvent.oldValue = oldValue;
			tmpEvent.newValue = newValue;
			
			tmpEvent.target = this;
			
			DispatchEvent(tmpEvent);
		}

		public void DispatcherUpdateFinishEvent()
		{
			ProxyEvent tmpEvent = new ProxyEvent(FlashEventType.UpdateFinish);
			tmpEvent.target = this;
			DispatchEvent(tmpEvent);
		}
	}
}
