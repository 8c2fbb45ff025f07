/*
 * Collects callbacks without duplicates and runs them in registration order each time
 * CountCallBack is called.
 */
using System;
using System.Collections.Generic;

public class RedPointController
{
  public List<Action> CallBackList = new List<Action>();

  public void AddCallBackItem(Action p_Action)
  {
    // Contains uses delegate equality, so the same method on the same target is added only once.
    if(!CallBackList.Contains(p_Action))
    {
      CallBackList.Add(p_Action);
    }
  }

  public void CountCallBack()
  {
    for(int i=0;i<CallBackList.Count;i++)
    {
      CallBackList[i]();
    }
  }
}
