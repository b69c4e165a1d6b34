// Stand-in for UnityEngine.UI: graphics, controls and layout with real state (headless engine stand-in; see README).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public enum CanvasUpdate
    {
        Prelayout = 0,
        Layout = 1,
        PostLayout = 2,
        PreRender = 3,
        LatePreRender = 4,
        MaxUpdateValue = 5
    }

    public interface ICanvasElement
    {
        void Rebuild(CanvasUpdate executing);

        Transform transform { get; }

        void LayoutComplete();

        void GraphicUpdateComplete();

        bool IsDestroyed();
    }

    public abstract class Graphic : UIBehaviour
    {
        private Color m_Color = Color.white;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        private float m_FillAmount = 1f;

        public Sprite sprite { get; set; }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }
    }

    public class Text : MaskableGraphic
    {
        private static readonly Regex s_Tags = new Regex("</?(b|i|size|color|material|quad)(=[^>]*)?>");

        private string m_Text = "";

        public Text()
        {
            color = new Color(50f / 255f, 50f / 255f, 50f / 255f, 1f);
        }

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }

        public int fontSize { get; set; } = 14;

        // 不含富文本标签的字数估出宽：西文 0.6 个字号，中文等宽字 1 个字号
        private float LineWidth(string line)
        {
            float w = 0f;
            foreach (char ch in line)
            {
                w += ch >= 0x2E80 ? fontSize : fontSize * 0.6f;
            }
            return w;
        }

        private string[] Lines
        {
            get { return s_Tags.Replace(m_Text, "").Split('\n'); }
        }

        public float preferredWidth
        {
            get
            {
                float w = 0f;
                foreach (string line in Lines)
                {
                    w = Math.Max(w, LineWidth(line));
                }
                return w;
            }
        }

        // 行数乘 1.2 个字号；按 RectTransform 的宽折行，空文本也算一行
        public float preferredHeight
        {
            get
            {
                float width = rectTransform == null ? 0f : rectTransform.rect.width;
                int lines = 0;
                foreach (string line in Lines)
                {
                    lines += width > 0f ? Math.Max(1, (int)Math.Ceiling(LineWidth(line) / width)) : 1;
                }
                return lines * fontSize * 1.2f;
            }
        }
    }

    // 按下、抬起停在控件上（不再传给它外面的面板），同 Unity
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public bool interactable { get; set; } = true;

        public virtual void OnPointerDown(PointerEventData eventData)
        {
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
        }

        // 父级 CanvasGroup 不可交互时也不可交互
        public virtual bool IsInteractable()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g != null && !g.interactable)
                {
                    return false;
                }
            }
            return interactable;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }

        /// <summary>
        /// Any pointer button clicks here; Unity's Button reacts only to the left button.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable())
            {
                m_OnClick.Invoke();
            }
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        private bool m_IsOn;
        private ToggleGroup m_Group;
        private ToggleEvent m_OnValueChanged = new ToggleEvent();

        public ToggleEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                if (m_Group != null)
                {
                    m_Group.m_Toggles.Remove(this);
                }
                m_Group = value;
                if (m_Group != null)
                {
                    m_Group.m_Toggles.Add(this);
                    if (m_IsOn)
                    {
                        m_Group.NotifyToggleOn(this);
                    }
                }
            }
        }

        // 同组里打开一个，其余关掉；组不许全关时关不掉
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value)
                {
                    return;
                }
                m_IsOn = value;
                if (m_Group != null && (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff)))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this);
                }
                m_OnValueChanged.Invoke(m_IsOn);
            }
        }

        /// <summary>
        /// Any pointer button flips the toggle here; Unity's Toggle reacts only to the left button.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable())
            {
                isOn = !isOn;
            }
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        internal List<Toggle> m_Toggles = new List<Toggle>();

        public bool allowSwitchOff { get; set; }

        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle t in m_Toggles.ToArray())
            {
                if (t != toggle)
                {
                    t.isOn = false;
                }
            }
        }

        public bool AnyTogglesOn()
        {
            return m_Toggles.Exists(t => t.isOn);
        }
    }

    public class Slider : Selectable, IDragHandler
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        private float m_Value;
        private float m_MinValue;
        private float m_MaxValue = 1f;
        private SliderEvent m_OnValueChanged = new SliderEvent();

        public SliderEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public float minValue
        {
            get { return m_MinValue; }
            set { m_MinValue = value; this.value = m_Value; }
        }

        public float maxValue
        {
            get { return m_MaxValue; }
            set { m_MaxValue = value; this.value = m_Value; }
        }

        public virtual float value
        {
            get { return m_Value; }
            set
            {
                float v = Mathf.Clamp(value, m_MinValue, m_MaxValue);
                if (v == m_Value)
                {
                    return;
                }
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }

        // 拖动：值随触点在滑条矩形里的横向位置（左 minValue，右 maxValue）
        public virtual void OnDrag(PointerEventData eventData)
        {
            RectTransform rt = transform as RectTransform;
            Vector2 local;
            if (!IsActive() || !IsInteractable() || ReferenceEquals(rt, null) || rt.rect.width <= 0f
                || !RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, eventData.position, eventData.pressEventCamera, out local))
            {
                return;
            }
            value = m_MinValue + (m_MaxValue - m_MinValue) * Mathf.Clamp01((local.x - rt.rect.x) / rt.rect.width);
        }
    }

    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string>
        {
        }

        public class OnChangeEvent : UnityEvent<string>
        {
        }

        private string m_Text = "";
        private OnChangeEvent m_OnValueChange = new OnChangeEvent();
        private SubmitEvent m_OnEndEdit = new SubmitEvent();

        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? "";
                if (v == m_Text)
                {
                    return;
                }
                m_Text = v;
                m_OnValueChange.Invoke(v);
            }
        }

        public OnChangeEvent onValueChange
        {
            get { return m_OnValueChange; }
            set { m_OnValueChange = value; }
        }

        public OnChangeEvent onValueChanged
        {
            get { return m_OnValueChange; }
            set { m_OnValueChange = value; }
        }

        public SubmitEvent onEndEdit
        {
            get { return m_OnEndEdit; }
            set { m_OnEndEdit = value; }
        }

        /// <summary>
        /// Empty in this stub, so no focus, caret or keyboard is started, unlike Unity, which
        /// begins editing the field.
        /// </summary>
        public void ActivateInputField()
        {
        }

        /// <summary>
        /// Empty in this stub, so editing is not ended here.
        /// </summary>
        public void DeactivateInputField()
        {
        }
    }

    // 拖动时按指针位移移动 content
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        private Vector2 m_ContentStart;
        private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        public RectTransform content { get; set; }

        public RectTransform viewport { get; set; }

        public bool horizontal { get; set; } = true;

        public bool vertical { get; set; } = true;

        public Vector2 velocity { get; set; }

        public ScrollRectEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        private Vector2 Hidden
        {
            get
            {
                RectTransform view = viewport ?? (RectTransform)transform;
                return content == null ? Vector2.zero : content.rect.size - view.rect.size;
            }
        }

        // 内容顶端对齐视口时 y 为 1，拉到底为 0
        public Vector2 normalizedPosition
        {
            get
            {
                Vector2 hidden = Hidden;
                if (content == null)
                {
                    return Vector2.zero;
                }
                float x = hidden.x > 0f ? -content.anchoredPosition.x / hidden.x : 0f;
                float y = hidden.y > 0f ? 1f - content.anchoredPosition.y / hidden.y : 1f;
                return new Vector2(x, y);
            }
            set
            {
                Vector2 hidden = Hidden;
                if (content != null)
                {
                    content.anchoredPosition = new Vector2(-value.x * Math.Max(hidden.x, 0f), (1f - value.y) * Math.Max(hidden.y, 0f));
                    m_OnValueChanged.Invoke(normalizedPosition);
                }
            }
        }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
            velocity = Vector2.zero;
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (content != null)
            {
                m_ContentStart = content.anchoredPosition;
            }
        }

        /// <summary>
        /// Content follows the pointer with no clamping, elasticity or inertia, and velocity is
        /// never updated; Unity's ScrollRect limits content by its movement type and keeps
        /// scrolling after release.
        /// </summary>
        public virtual void OnDrag(PointerEventData eventData)
        {
            if (content == null || !IsActive())
            {
                return;
            }
            Vector2 move = eventData.position - eventData.pressPosition;
            content.anchoredPosition = new Vector2(horizontal ? m_ContentStart.x + move.x : content.anchoredPosition.x,
                vertical ? m_ContentStart.y + move.y : content.anchoredPosition.y);
            m_OnValueChanged.Invoke(normalizedPosition);
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
        }
    }

    public abstract class LayoutGroup : UIBehaviour
    {
    }

    /// <summary>
    /// Only cell size and spacing are stored and no children are positioned, unlike Unity's
    /// GridLayoutGroup, which arranges its child RectTransforms in a grid.
    /// </summary>
    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);

        public Vector2 spacing { get; set; }
    }
}

namespace UnityEngine.UI.Extensions
{
    // 只为 using 能编译
    internal static class ExtensionsNamespace
    {
    }
}
