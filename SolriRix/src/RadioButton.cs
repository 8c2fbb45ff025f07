/*
 * Single-choice group: clicking an option selects it and moves a selection marker onto it. The
 * chosen option's collider is disabled unless allowClickSelf is set, and OnChange is raised. With
 * followScale, a clone of the marker is parented under the chosen option so it follows that
 * option's scale; otherwise the marker is only moved to the option's world position. Ctor needs
 * selection to be assigned.
 */
using UnityEngine;


public class RadioButton : GameControlsGroup
{
    [SerializeField] private int selectIndex;
    public Transform selection;
    public bool followScale;
    public bool allowClickSelf;
    public RadioButtonChangeDelegate OnChange;
    private Transform mCloneSelection;

    public int SelectIndex {
        get
        {
            return selectIndex;
        }
        set
        {
            // Setting the current index again does nothing and does not notify; any other value
            // goes through SetRadio.
            if (value != selectIndex)
            {
                SetRadio(value);
            }
        }
    }

    public GameButton Current {
        get
        {
            // The index is not range-checked here.
            if (selectIndex > -1)
            {
                return options[selectIndex];
            }
            return null;
        }
    }

    public delegate void RadioButtonChangeDelegate(int  index, GameButton gb);

    public override void Ctor()
    {
        if (selection != null)
        {
            InitSelect();
        }
        else
        {
            Debugger.LogError("not selection !!", this);
        }
    }

    /// <summary>
    /// this method sends selection change notify for the index it selects.
    /// </summary>
    public void Resets(int index)
    {
        // The options list is cleared, so base.Ctor collects the child buttons again before the
        // index is selected.
        ClearAndInitControl();
        SetRadio(index);
    }

    /// <summary>
    /// this method do not send selection change notify,
    /// unless you define  param 'triggerNotify' as true.
    /// </summary>
    public void Resets(bool triggerNotify = false)
    {
        ClearAndInitControl();
        if (triggerNotify)
        {
            SendNotify(triggerNotify, null);
        }
    }
    #region private method
    /// <summary>
    /// Reset the information and  the relationship you store
    /// </summary>
    private void ClearAndInitControl()
    {
        // Clearing forces GameControlsGroup.Ctor to scan the children again.
        options.Clear();
        InitSelect();
    }

    /// <summary>
    /// Init select and data 
    /// </summary>
    private void InitSelect()
    {
        selection.gameObject.SetActive(false);
        if (followScale)
        {
            // The previous clone is destroyed so that repeated resets leave only one marker.
            if (mCloneSelection != null)
            {
                Destroy(mCloneSelection.gameObject);
            }
            mCloneSelection = Instantiate(selection);
            mCloneSelection.SetParent(selection.parent);
            mCloneSelection.gameObject.SetActive(false);
        }
        // The selection is cleared before base.Ctor re-enables every option.
        selectIndex = -1;
        base.Ctor();
    }

    /// <summary>
    /// Move the Select to target
    /// </summary>
    private void SetSelection(Transform selectOption)
    {
        if (!followScale)
        {
            selection.position = selectOption.position;
            selection.gameObject.SetActive(true);
        }
        else
        {
            // The clone is zeroed in local space under the option, so it takes on the option's
            // position and scale.
            mCloneSelection.SetParent(selectOption);
            mCloneSelection.localPosition = Vector3.zero;
            mCloneSelection.localScale = Vector3.one;
            mCloneSelection.gameObject.SetActive(true);
        }
    }
    #endregion
    public override eClickResult OnClickOption(Transform trans, GameButton gb)
    {
        // A button missing from options gives -1, so the selection is unchanged but OnChange still
        // fires with null.
        SetRadio(GetIndex(gb));
        return eClickResult.None;
    }

    public void SetRadio(int index,bool sendNotify = true)
    {
        GameButton gb = null;
        if (index > -1 && index < options.Count)
        {
            // The previously selected option is re-enabled first. Example: selecting 0 and then 2
            // enables option 0 again and disables option 2.
            if (selectIndex > -1)
            {
                options[selectIndex].Active = true;
            }
            gb = options[index];
            selectIndex = index;
            if (!allowClickSelf)
            {
                gb.Active = false;
            }
            SetSelection(gb.transform);
        }
        // The notify is sent even for an out-of-range index, with gb null and the old selectIndex.
        SendNotify(sendNotify, gb);
    }

    private void SendNotify(bool sendNotify,GameButton gb)
    {
        if (sendNotify && OnChange != null)
        {
            // This reports selectIndex rather than the requested index, which differs when the
            // request was out of range.
            OnChange(this.selectIndex, gb);
        }
    }

    /// <summary>
    /// This re-sends OnChange for the current option, or (-1, null) when nothing is selected.
    /// </summary>
    public void RefreshTrigger()
    {
        SetRadio(selectIndex, true);
    }

    /// <summary>
    /// Returns the first matching index, or -1 when none match.
    /// </summary>
    public int Find(System.Func<GameButton,bool> compare) {
        for (int i = 0, imax = options.Count; i < imax; i++) {
            if (compare(options[i])) {
                return i;
            }
        }
        return -1;
    }
}
