/*
 * Adds press, release and long-press events to a standard button. OnPointerDown resets the timer
 * and fires onDown. Update then adds frame time while the button stays pressed, firing onLongTouch
 * once after the delay and then every repeat interval. Release fires onUp once, from OnPointerUp
 * or from Update when IsPressed turns false. A click that ends a long press is swallowed.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;
/// <summary>
/// 按钮类,提供按下,抬起和长按三个接口
/// </summary>
public class HDButton : Button
{
    private float dt;
    private bool istouch = false;
    private bool islong = false;


    [SerializeField]
    [FormerlySerializedAs("changedGraphic")]
    [Header("切换图片")]
    private Sprite m_ChangedImage;
    private bool isChange;

    [Tooltip("按下回调")]
    [SerializeField]
    [FormerlySerializedAs("onDown")]
    [Header("按下")]
    private UnityEvent m_OnDown = new UnityEvent();

    [Tooltip("抬起回调")]
    [SerializeField]
    [FormerlySerializedAs("onUp")]
    [Header("抬起")]
    private UnityEvent m_OnUp = new UnityEvent();

    [Header("长按")]
    [FormerlySerializedAs("longTouchDelay")]
    [SerializeField]
    [Tooltip("长按首次触发的所需时间")]
    private float m_longtouchDelay = 0.5f;

    [Tooltip("长按首次触发后每次触发所需的时间")]
    [SerializeField]
    [FormerlySerializedAs("longtouchEach")]
    private float m_longtouchEach = 0.1f;

    [FormerlySerializedAs("onLongTouch")]
    [Tooltip("长按回调")]
    [SerializeField]
    private UnityEvent m_OnLongTouch = new UnityEvent();

    public UnityEvent onDown
    {
        get { return m_OnDown; }
        set { m_OnDown = value; }
    }

    public UnityEvent onUp
    {
        get { return m_OnUp; }
        set { m_OnUp = value; }
    }

    public UnityEvent onLongTouch
    {
        get { return m_OnLongTouch; }
        set { m_OnLongTouch = value; }
    }
    /// <summary>
    /// This swaps the current sprite with the alternate one, so true then false restores the
    /// original. A repeated value or a missing alternate sprite does nothing. Reassigning image
    /// keeps the Button's transition target on this Image.
    /// </summary>
    public void ChangeImage(bool change)
    {
        if (m_ChangedImage == null) return;
        if (change == isChange) return;
        isChange = change;
        var temp = GetComponent<Image>().sprite;
        GetComponent<Image>().sprite = m_ChangedImage;
        image = GetComponent<Image>();
        m_ChangedImage = temp;
    }
    //自检长按
    void Update()
    {
        if (!istouch) return;
        // This handles a press that ends without OnPointerUp arriving; clearing istouch keeps onUp
        // from firing twice.
        if (!IsPressed())
        {
            istouch = false;
            m_OnUp.Invoke();
            return;
        }
        dt += Time.deltaTime;
        if (islong)
        {
            if (dt >= m_longtouchEach)
            {
                // Subtracting instead of zeroing keeps leftover time so the repeat rate does not
                // drift. With a delay of 0.5 and a repeat of 0.1, the first event fires once dt
                // reaches 0.5 or more. The leftover carries over, and the next fires about 0.1
                // seconds later.
                dt -= m_longtouchEach;
                m_OnLongTouch.Invoke();
            }
        }
        else
        {
            if (dt >= m_longtouchDelay)
            {
                dt -= m_longtouchDelay;
                islong = true;
                m_OnLongTouch.Invoke();
            }
        }
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        base.OnPointerDown(eventData);
        istouch = true;
        islong = false;
        dt = 0;
        m_OnDown.Invoke();
    }
    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
        // The istouch guard means onUp fires only once per press, even if Update already fired it.
        if (!istouch) return;
        istouch = false;
        m_OnUp.Invoke();
    }
    //长按之后屏蔽点击事件
    public override void OnPointerClick(PointerEventData eventData)
    {
        // islong stays true after release until the next OnPointerDown resets it, so the click
        // that ends a long press is ignored.
        if (islong) return;
        base.OnPointerClick(eventData);
    }
}
