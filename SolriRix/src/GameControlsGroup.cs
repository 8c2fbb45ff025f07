/*
 * Base for a group of GameButtons whose clicks reach OnClickOption. Ctor fills options from child
 * buttons (inactive ones included) when the list is empty, links each one back to the group, and
 * enables its collider.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class GameControlsGroup : MonoBehaviour, ICtorUI
{
    public List<GameButton> options;

    public abstract eClickResult OnClickOption(Transform trans, GameButton gb);

    public virtual void Ctor()
    {
        if (options == null)
        {
            options = new List<GameButton>();
        }
        // A list set up beforehand is used as it is; the children are scanned only when it is
        // empty.
        if (options.Count < 1)
        {
            GameButton[] gbs = gameObject.GetComponentsInChildren<GameButton>(true);
            if (gbs != null && gbs.Length > 0)
            {
                options.AddRange(gbs);
            }
        }
        for (int i = 0; i < options.Count; i++)
        {
            GameButton gb = options[i];
            gb.group = gb.notGrouped ? null : this;
            // Every option is re-enabled here, which also clears any disabled state a subclass set
            // on a selected button.
            gb.Active = true;
        }
    }

    public int Count {
        get { return options.Count; }
    }

    public int GetIndex(GameButton gb)
    {
        if (options != null && options.Count > 0)
        {
            return options.IndexOf(gb);
        }
        return -1;
    }

    public GameButton GetOpetion(int index)
    {
        if (index > -1 && index < options.Count)
        {
            return options[index];
        }
        return null;
    }
}
