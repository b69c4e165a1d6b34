/*
 * Base for scene scripts that routes model events to per-scene handlers, shows an immediate or
 * delayed busy indicator, and tracks coroutines so they can be stopped when the scene goes away.
 * Subclasses fill the event table by overriding InitEvent(dic). Start builds that table once and
 * attaches one listener per key, and OnDestroy detaches the same keys, hides the indicator and
 * stops tracked coroutines. Incoming events reach OnFireEvent, which looks up the handler by key
 * and passes it the two raw parameters.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using IxlaRio;

namespace TelroNor
{
	public class BaseScene : BaseUI, IEventListener
	{
		protected delegate void EventHandler (object param1, object param2);
		private System.Collections.Generic.Dictionary<ModelEvent, EventHandler> eventDic;
		private System.Collections.Generic.List<System.Collections.IEnumerator> coroutineList;
		private bool isApplicationQuit = false;
		
		public int mLoadingOffsetTop = 150;
		private GameObject mLoading;
		private long mTimeOut;
		
		/// <summary>
		/// Any earlier indicator or pending timer is cleared first, so at most one is tracked.
		/// Delays under 0.0001 s show at once; otherwise a timer shows it later and its id is kept
		/// in mTimeOut so hideLoading can cancel it. The negative offsetMax pulls the top edge
		/// down, e.g. 150 leaves the top 150 units uncovered.
		/// </summary>
		protected virtual void showLoading(float delayShowTime = 0)
		{
			hideLoading();
			if(delayShowTime < 0.0001)
			{
				mLoading = BusyAnimation.ShowBusy(gameObject.transform,"");
				RectTransform rect = mLoading.GetComponent<RectTransform>();
				rect.offsetMax = new Vector2(0, -mLoadingOffsetTop * 1);
			}
			else
			{
				mTimeOut = TimerManager.instance.SetTimeout((id, p1, p2) => {
					mLoading = BusyAnimation.ShowBusy(gameObject.transform,"");
					RectTransform rect = mLoading.GetComponent<RectTransform>();
					rect.offsetMax = new Vector2(0, -mLoadingOffsetTop * 1);
				}, delayShowTime);
			}
		}
		
		protected virtual void hideLoading()
		{
			// A nonzero id means a delayed show is still pending; cancelling it keeps the
			// indicator from appearing after the hide.
			if(mTimeOut != 0)
			{
				TimerManager.instance.ClearTimeout(mTimeOut);
				mTimeOut = 0;
			}
			BusyAnimation.CloseBusy(mLoading);
			mLoading = null;
		}
		
		//add a start coroutine function that is easy to release when the scene is destroyed.
		public void AddCoroutine(System.Collections.IEnumerator enumerator){
			
			if(CoroutineManager.instance != null)
			{
				CoroutineManager.instance.StartCoroutine(enumerator);
			}
			if(coroutineList == null)
			{
				coroutineList = new System.Collections.Generic.List<System.Collections.IEnumerator>();
			}
			coroutineList.Add(enumerator);
		}
		
		public void removeCoroutine(System.Collections.IEnumerator enumerator){
			if(CoroutineManager.instance != null)
			{
				CoroutineManager.instance.StopCoroutine(enumerator);
			}
			if(coroutineList != null && coroutineList.Contains(enumerator) ){
				coroutineList.Remove(enumerator); //must existed
			}
		}
		
		public void removeAllCoroutines(){
			if(CoroutineManager.instance != null && coroutineList != null){
				foreach(System.Collections.IEnumerator enumerator in coroutineList){
					CoroutineManager.instance.StopCoroutine(enumerator);
				}
				coroutineList.Clear();
			}
		}
		
		protected override void Start() {
			EventDispatcherManager.instance.UnLockEventDispatcher();
			InitEvent(true);
			base.Start ();
		}
		
		// Update is called once per frame
		protected override void Update ()
		{
			base.Update ();
		}
		
		/// <summary>
		/// Coroutines are stopped only when the application is not quitting and CoroutineManager
		/// already exists.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			hideLoading();
			InitEvent(false);
			if(!isApplicationQuit && CoroutineManager.isCreated)
			{
				removeAllCoroutines();
			}
		}
		
		protected virtual void OnApplicationQuit()
		{
			isApplicationQuit = true;
		}
		
		protected virtual void InitEvent(System.Collections.Generic.Dictionary<ModelEvent, EventHandler> dic)
		{
		}
		
		public virtual bool OnFireEvent (uint dispatcherId, uint key, object param1, object param2)
		{
			EventHandler handler = eventDic[(ModelEvent)key];
			if(handler != null)
			{
				handler(param1, param2);
			}
			return false;
		}
		
		public virtual int GetListenerPriority(uint eventKey)
		{
			return 0;
		}
		
		/// <summary>
		/// The table is built on the first call only, so the attach from Start and the detach from
		/// OnDestroy walk the same keys.
		/// </summary>
		void InitEvent(bool bIsAttach)
		{
			if(eventDic == null)
			{
				eventDic = new System.Collections.Generic.Dictionary<ModelEvent, EventHandler>();
				InitEvent(eventDic);
			}
			
			foreach(ModelEvent modelEvent in eventDic.Keys)
			{
				EventDispatcherManager.instance.AttachListener<ModelEvent>(this, modelEvent, bIsAttach);          
            }
		}
	}
}
