/*
 * Shows one activity entry from an ActivityTableTD row, with its banner, name and time text, and
 * opens that activity's UI when clicked. BindComponent finds the three widgets, then Init fills
 * them and hooks the click on this object.
 */
using UnityEngine;

public class ActivityItem : MonoBehaviour,IBindComponent
{
	//活动图片
	public UITexture texture;
	//活动名字
	public UILabel lab_name;
	//活动期限
	public UILabel lab_time;

	private ActivityTableTD data;

	public void BindComponent(){
		QUtil.FindTo<UITexture>(transform,"texture",ref texture);
		QUtil.FindTo<UILabel>(transform,"activityName",ref lab_name);
		QUtil.FindTo<UILabel>(transform,"activityTime",ref lab_time);
	}

	public void Init(ActivityTableTD td)
	{
		data = td;
		// The banner is loaded from Resources under Textures/Activity/ by the row's Banner name;
		// if nothing loads, the widget keeps its current texture.
		Texture tex = Resources.Load("Textures/Activity/"+td.Banner) as Texture;
		if(tex != null)
		{
			texture.mainTexture = tex;
		}
		lab_name.text = td.Name;
		lab_time.text = td.TimeDescribe;

		GameButton.Get(gameObject).onClick = Item_Click;
	}

	private eClickResult Item_Click(GameButton gb)
	{
		Singleton<ActivityMgr>.Instance.OpenActivityUI(data.Id);
		return eClickResult.None;
	}
}
