/*
 * Base for main-scene panels: it holds inspector settings for subclasses and empty virtual
 * ShowPanel, ClosePanel and BackHandle hooks that do nothing unless overridden.
 */
using IxlaRio;
using UnityEngine;

namespace TelroNor
{
    public class MainBasePanel : BaseScene
    {
        public GameObject nextPanel;
        [System.NonSerialized] // 面板预制体引用不到场景里的底栏，这里一直是空的
        public BottomPanel bottomaPanel;
        public bool showBottom = false;
        public string backPanel;
        public EnterType enterType = EnterType.RIGHT;
        public bool needDestroy = true;
        public virtual void ShowPanel()
        {

        }
        public virtual void ClosePanel()
        {

        }
        protected virtual void BackHandle()
        {

        }
    }
}
