/*
 * Quantity picker popup that lets the player choose a number from 0 to a maximum, then hands it to
 * a callback on OK. The number can be set with a slider, plus and minus buttons, or typed input.
 * SetSlider supplies the title, maximum and callback and resets the number to 0, so it needs to be
 * called before the player interacts. m_currentNumber is the shared value. Button and input
 * changes write it and push it to the slider and input field, while slider changes derive it back
 * from the slider position.
 */
using System;
using UnityEngine;

public class UINumberSlider : UIWindow
{
    [HideInInspector]
    public UILabel lab_title;
    [HideInInspector]
    public UISlider m_slider;
    [HideInInspector]
    public UILabel lab_number;
    [HideInInspector]
    public UILabel lab_gold;
    [HideInInspector]
    public GameObject btn_cancel;
    [HideInInspector]
    public GameObject btn_ok;

    [HideInInspector]
    public GameObject btn_Plus;
    [HideInInspector]
    public GameObject btn_Sub;

    [HideInInspector]
    public UIInput m_numberInput;

    private int m_maxNumber;
    private int m_currentNumber;
    private Action<int> m_OkCallback;
    public override void BindComponent()
    {
        QUtil.FindTo(transform, "Container/lab_title", ref lab_title);
        QUtil.FindTo(transform, "Container/slider", ref m_slider);
        QUtil.FindTo(transform, "Container/lab_number", ref lab_number);
        QUtil.FindTo(transform, "Container/lab_gold", ref lab_gold);
        QUtil.FindTo(transform, "Container/btn_cancel", ref btn_cancel);
        QUtil.FindTo(transform, "Container/btn_ok", ref btn_ok);
        QUtil.FindTo(transform, "Container/down", ref btn_Sub);
        QUtil.FindTo(transform, "Container/up", ref btn_Plus);
        QUtil.FindTo(transform, "Container/InputField", ref m_numberInput);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_cancel).onClick = Cancel_Click;
        GameButton.Get(btn_ok).onClick = Ok_Click;
        GameButton.Get(btn_Plus).onClick = Plus_Click;
        GameButton.Get(btn_Sub).onClick = Sub_Click;
        m_slider.onChange.Add(new EventDelegate(Slider_Change));
        m_slider.onDragFinished = SliderDrag_Finished;
        m_numberInput.onChange.Add(new EventDelegate(Number_Change));
    }

    void Number_Change()
    {
        int inputNumber;
        if (!int.TryParse(m_numberInput.value, out inputNumber))
            inputNumber = 0;
        // Text that does not parse becomes 0, and the result is clamped to 0 through the maximum.
        // For example, typing 25 with a maximum of 20 writes back 20.
        inputNumber = Mathf.Clamp(inputNumber, 0, m_maxNumber);
        m_currentNumber = inputNumber;
        m_numberInput.value = inputNumber.ToString();
        SliderDrag_Finished();
    }

    eClickResult Sub_Click(GameButton gb)
    {
        if (m_currentNumber > 0)
        {
            m_currentNumber--;
            SliderDrag_Finished();
        }
        return eClickResult.None;
    }

    eClickResult Plus_Click(GameButton gb)
    {
        if (m_currentNumber < m_maxNumber)
        {
            m_currentNumber++;
            SliderDrag_Finished();
        }
        return eClickResult.None;
    }

    void SliderDrag_Finished()
    {
        // With a maximum of 0 the slider stays at 0.
        m_slider.value = m_maxNumber > 0 ? m_currentNumber * 1f / m_maxNumber : 0f;
        m_numberInput.value = m_currentNumber.ToString();
    }

    void Slider_Change()
    {
        // Turns the slider fraction back into a whole number; for example, a value of 0.26 with a
        // maximum of 10 rounds 2.6 to 3. lab_number is updated only here.
        m_currentNumber = Mathf.RoundToInt(m_slider.value * m_maxNumber);
        lab_number.text = m_currentNumber.ToString();
    }

    eClickResult Ok_Click(GameButton gb)
    {
        // The callback runs before the window closes and receives the current number, which can be
        // 0.
        if (m_OkCallback != null)
            m_OkCallback(m_currentNumber);
        Close(true);
        return eClickResult.None;
    }

    eClickResult Cancel_Click(GameButton gb)
    {
        Close(true);
        return eClickResult.None;
    }

    public void SetSlider(string text, int maxNumber, Action<int> callback)
    {
        this.lab_title.text = text;
        // Only the stored values change here; the slider and labels are not redrawn.
        m_maxNumber = maxNumber;
        m_currentNumber = 0;
        m_OkCallback = callback;
    }
}
