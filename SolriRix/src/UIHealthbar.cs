/*
 * Pooled health bar that follows a world-space target on the NGUI layer. Init places it over the
 * target and shows a value. Each Show keeps it visible for one more second, after which Update
 * hides it and returns it to UIHealthbarPool. Its screen position is refreshed every tenth frame.
 */
using UnityEngine;

public class UIHealthbar : MonoBehaviour, IBindComponent
{
    public Transform target;
    public UISlider slider;

    private float showTime;

    private void Start()
    {
        if (target == null)
        {
            SetActive(false);
        }
    }

    public void BindComponent()
    {
        slider = GetComponent<UISlider>();
    }

    private void SetActive(bool value)
    {
        // The component and the GameObject are toggled together, so a hidden bar also stops
        // running Update.
        enabled = value;
        gameObject.SetActive(value);
    }

    public void Init(Transform target, float value)
    {
        this.target = target;
        if (target != null)
        {
            SetActive(true);
            transform.position = QUtil.WorldToNGUIPosition(BattleSystem.Instance.cam_Main, GameUIProxy.Instance.UICamera.cachedCamera, target.position);
            Show(value);
        }
        else
        {
            SetActive(false);
        }
    }

    public void Show(float value)
    {
        this.slider.value = value;
        // Resetting the timer lets repeated hits keep the bar on screen.
        showTime = 0f;

    }

    private void Update()
    {
        if (target != null)
        {
            showTime += Time.deltaTime;
            // The bar is recycled before target is cleared, and it is hidden so this branch runs
            // only once.
            if (showTime >= 1f)
            {
                SetActive(false);
                UIHealthbarPool.Instance.RecycleHealthbar(this);
                this.target = null;
            }
            else if (Time.frameCount % 10 == 0)
            {
                transform.position = QUtil.WorldToNGUIPosition(BattleSystem.Instance.cam_Main, GameUIProxy.Instance.UICamera.cachedCamera, target.position);
            }
        }
        else
        {
            // A bar left enabled without a target goes back to the pool on every Update while it
            // stays enabled.
            UIHealthbarPool.Instance.RecycleHealthbar(this);
        }
    }
}
