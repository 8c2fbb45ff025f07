/*
 * Stacks NGUI widgets vertically, placing each active widget just below the previous active one
 * with a gap of padding. The list is either serialized, built by RestartAlign from the active
 * children, or extended by AddWidget. AddWidget places only the widget it adds, while Align
 * repositions the whole list.
 */
using System.Collections.Generic;
using UnityEngine;

public class NGUIWidgetAlign : MonoBehaviour {
    [SerializeField] private List<UIWidget> m_Widgets;

    public float padding;

    public T GetWidget<T>(int index) where T : UIWidget
    {
        if (index < m_Widgets.Count)
        {
            return m_Widgets[index] as T;
        }
        return null;
    }

    public UIWidget Get(int index)
    {
        if (index < m_Widgets.Count)
        {
            return m_Widgets[index];
        }
        return null;
    }
 
    /// <summary>
    /// A serialized non-empty list is kept as it is; otherwise the list is built from the children
    /// and aligned on start.
    /// </summary>
    private void Start() {
         if (m_Widgets == null ||m_Widgets.Count<1)
         {
             RestartAlign();
         }
     }

    public void AddWidget(UIWidget widget)
    {
        // worldPositionStays is true, so the widget keeps its world position until AlignY moves
        // it.
        widget.transform.SetParent(transform,true);
        // The first widget is stored as is; later ones are placed below the last stored one.
        if (m_Widgets == null)
        {
            m_Widgets = new List<UIWidget>();
        }
        if (m_Widgets.Count > 0)
        {
            AlignY(m_Widgets[m_Widgets.Count-1],widget);
        }
        m_Widgets.Add(widget);
    }

    [ContextMenu("Excute")]
    public void RestartAlign() {
        m_Widgets = new List<UIWidget>();
        // Children are taken in sibling order, and only those active in the hierarchy and carrying
        // a UIWidget are kept.
        for (int i = 0, imax = transform.childCount; i < imax; ++i) {
            Transform t = transform.GetChild(i);
            if(t.gameObject.activeInHierarchy)
            {
                UIWidget tp = t.GetComponent<UIWidget>();
                if (tp != null)
                {
                    m_Widgets.Add(tp);
                }
            }
        }
        Align();
     }

    [ContextMenu("Align")]
    public void Align() {
        // j is the last widget that was placed; inactive widgets are skipped and leave no gap.
        // Index 0 is the anchor and is never moved.
        for (int i = 1, imax = m_Widgets.Count, j = 0; i < imax; ++i) {
            if(m_Widgets[i].gameObject.activeSelf)
            {
                AlignY(m_Widgets[j], m_Widgets[i]);
                j = i;
            }
         }
     }

    public void AlignY(UIWidget target, UIWidget widget) {
        // The target's bottom edge is its y minus pivotOffset.y*height, and the widget's top edge
        // sits (1-pivotOffset.y)*height above its own position. Example: target at 0 with center
        // pivot and height 100 has its bottom at -50, so a top-pivot widget is placed at -50 minus
        // padding.
        float positionY = target.transform.localPosition.y + -target.pivotOffset.y * target.height - (-widget.pivotOffset.y * widget.height + widget.height);
        widget.transform.localPosition = new Vector3(widget.transform.localPosition.x, positionY - padding, widget.transform.localPosition.z);
     }

    public void SetWidgetActive(int index,bool active)
    {
        if (index < m_Widgets.Count)
        {
            m_Widgets[index].gameObject.SetActive(active);
        }
    }
 }
