/*
 * Shows exactly one of two objects: the selected one when ToggleSelect gets true, and the normal
 * one otherwise.
 */
using UnityEngine;

/// <summary>
/// 开关
/// </summary>
public class ToggleItem : MonoBehaviour
{
    public GameObject NormalActiveShow;
    public GameObject SelectActiveShow;

    public void ToggleSelect(bool b_Select)
    {
        if (b_Select)
        {
            SelectActiveShow.gameObject.SetActive(true);
            NormalActiveShow.gameObject.SetActive(false);
        }
        else
        {
            SelectActiveShow.gameObject.SetActive(false);
            NormalActiveShow.gameObject.SetActive(true);
        }
    }

}
