// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour (headless engine stand-in; see README).
using System;
using System.Collections;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class SerializeField : Attribute
    {
    }

    // AddComponent 时补上要求的组件
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        internal Type m_Type;

        public RequireComponent(Type requiredComponent)
        {
            m_Type = requiredComponent;
        }
    }

    public class Component : Object
    {
        [NonSerialized]
        internal GameObject m_GameObject;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return m_GameObject.m_Transform; }
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return m_GameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_GameObject.GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return m_GameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_GameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return m_GameObject.GetComponentsInChildren<T>(includeInactive);
        }
    }


    public class Behaviour : Component
    {
        private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (!ReferenceEquals(mb, null) && !m_Destroyed && m_GameObject.activeInHierarchy && mb.m_Awoken)
                {
                    EngineHost.SetEnabledState(mb, value);
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && !m_Destroyed && !ReferenceEquals(m_GameObject, null) && m_GameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized]
        internal bool m_Awoken;
        [NonSerialized]
        internal bool m_Started;
        [NonSerialized]
        internal bool m_OnEnableCalled;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                return null;
            }
            if (!m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutine.Start(this, routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Coroutine.Stop(this, routine, null);
        }

        public void StopCoroutine(Coroutine routine)
        {
            Coroutine.Stop(this, null, routine);
        }

        public void StopAllCoroutines()
        {
            Coroutine.StopAll(this);
        }

        public void Invoke(string methodName, float time)
        {
            EngineHost.s_Invokes.Add(new EngineHost.InvokeEntry(this, methodName, Time.time + time));
        }

        public void CancelInvoke()
        {
            EngineHost.s_Invokes.RemoveAll(e => ReferenceEquals(e.target, this));
        }

        public void CancelInvoke(string methodName)
        {
            EngineHost.s_Invokes.RemoveAll(e => ReferenceEquals(e.target, this) && e.method == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return EngineHost.s_Invokes.Exists(e => ReferenceEquals(e.target, this) && e.method == methodName);
        }
    }
}
