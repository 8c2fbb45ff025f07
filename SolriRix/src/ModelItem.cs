/*
 * A MonoBehaviour that holds a character model's Animator, bone attachment points and action
 * items. In Awake it finds or adds an AnimatorEventController on the Animator's object, which
 * callers then get through GetEventItem.
 */
using UnityEngine;

public class ModelItem : MonoBehaviour {
    public Animator roleAnimator;
    public BinBonePosition[] firePositions;
    public PlayActionItem[] actionItems;
    AnimatorEventController eventItem;

    void Awake ()
    {
        AddEventItem ();
    }

    public GameObject GetBone(int i_Index)
    {
        // Indexes firePositions directly, so i_Index must be a valid index into that array.
        return firePositions [i_Index].pos_GameObject;
    }

    public Animator GetAnimator()
    {
        return roleAnimator;
    }

    //gets the roles state machine control component
    public AnimatorEventController GetEventItem()
    {
        return eventItem;
    }

    //add a component in the roles state machine
    public void AddEventItem()
    {
        // Reuses an existing controller on the Animator's object, so repeated calls never stack
        // extra components.
        eventItem = roleAnimator.gameObject.GetComponent<AnimatorEventController> ();
        if (eventItem == null) {
            eventItem = roleAnimator.gameObject.AddComponent<AnimatorEventController> ();
        }
    }

    void Sound () {
    }

    void Effect () {
    }

    public void Attack () {
    }

    void End () {
    }
}
