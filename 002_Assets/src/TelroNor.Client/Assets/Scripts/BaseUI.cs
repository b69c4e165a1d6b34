/*
 * Gives UI components a deferred redraw: any number of InvalidView calls made before a LateUpdate
 * lead to one UpdateView in that LateUpdate.
 */
using UnityEngine;

namespace TelroNor
{
	// 界面基类：Start 里 InitUI；InvalidView 之后在 LateUpdate 里 UpdateView 一次（第一帧也会）
	public class BaseUI : MonoBehaviour
	{
		protected bool isWaitToUpdate = true;

		protected virtual void Awake()
		{
		}

		protected virtual void Start()
		{
			InitUI();
		}

		protected virtual void Update()
		{
		}

		protected virtual void LateUpdate()
		{
			if(isWaitToUpdate)
			{
				// The flag is cleared before UpdateView runs, so an InvalidView made during
				// UpdateView schedules another redraw in the next frame.
				isWaitToUpdate = false;
				UpdateView();
			}
		}

		protected virtual void OnDestroy()
		{
		}

		protected virtual void InitUI()
		{
		}

		protected virtual void UpdateView()
		{
		}

		public void InvalidView()
		{
			isWaitToUpdate = true;
		}
	}
}
