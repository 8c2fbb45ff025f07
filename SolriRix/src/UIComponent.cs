/*
 * NGUI component base that places itself by local position and sizes itself through the UIWidget
 * on the same GameObject, which RequireComponent guarantees is present.
 */
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
public abstract class UIComponent : BaseUI, ISetComponent
{
    private UIWidget mContainer;
    public UIWidget Container
    {
        get
        {
            // Looked up once and cached on first use.
            if (mContainer == null)
            {
                mContainer = GetComponent<UIWidget>();
            }
            return mContainer;
        }
    }

    public void SetComponentPosition(float x, float y)
    {
        transform.localPosition = new Vector3(x, y, 0f);
    }

    public void SetComponentWidth(int width)
    {
        Container.width = width;
    }

    public void SetComponentHeight(int height)
    {
        Container.height = height;
    }
}
