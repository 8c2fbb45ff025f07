/*
 * Turns a guide table row into a trigger condition and an ordered list of guide steps. The
 * constructor copies the row and parses Condition. It then passes each of the twelve describe,
 * address, position, voice and end column groups to SetGuideContent. SetGuideContent skips groups
 * with an empty description and maps the position code to an offset.
 */
using System;
using System.Collections.Generic;

public class GuideDes:GuideTD
{
    public List<GuideContent> list_Contents = new List<GuideContent>();

	public int ConditionID;
	public int ConditionVaule;

	public GuideDes(GuideTD td)
	{
		CloneTD(td);
		// A condition "4:12" gives ConditionID 4 and ConditionVaule 12. A bare "7" gives
		// ConditionID 7 and ConditionVaule -1.
		if (this.Condition.Contains(":")){
			string[] str = this.Condition.Split(':');
			ConditionID = int.Parse(MethodTools.ParseReadEmpty(str[0]));
            ConditionVaule = int.Parse(MethodTools.ParseReadEmpty(str[1]));
        }
		else{
			ConditionID = int.Parse(MethodTools.ParseReadEmpty(this.Condition));
			ConditionVaule = -1;
		}

        SetGuideContent(Describe1, Adress1, Position1, Voice1, End1);
        SetGuideContent(Describe2, Adress2, Position2, Voice2, End2);
        SetGuideContent(Describe3, Adress3, Position3, Voice3, End3);
        SetGuideContent(Describe4, Adress4, Position4, Voice4, End4);
        SetGuideContent(Describe5, Adress5, Position5, Voice5, End5);
        SetGuideContent(Describe6, Adress6, Position6, Voice6, End6);
        SetGuideContent(Describe7, Adress7, Position7, Voice7, End7);
        SetGuideContent(Describe8, Adress8, Position8, Voice8, End8);
        SetGuideContent(Describe9, Adress9, Position9, Voice9, End9);
        SetGuideContent(Describe10, Adress10, Position10, Voice10, End10);
        SetGuideContent(Describe11, Adress11, Position11, Voice11, End11);
        SetGuideContent(Describe12, Adress12, Position12, Voice12, End12);
	}

	public void SetGuideContent(string des, string path,int pos,int voice, bool isend)
	{
		if (string.IsNullOrEmpty(des))
			return;
		// Position codes 1, 2 and 3 map to 573, 160 and -395. Any other code keeps the default
		// 573.
		int position=573;
		switch (pos) {
		case 1:
			position=573;
			break;
		case 2:
			position=160;
			break;
		case 3:
			position=-395;
			break;
		}

        list_Contents.Add(new GuideContent(des, path, position, voice, isend));
    }
	public class GuideContent
	{
		public string Describe , Path;
		public int Pos;
		public int Voice;
		public bool End;

		public GuideContent(string des, string path, int pos, int voice,bool isEnd)
		{
			Describe = des;
			Path = path;
			Pos = pos;
			Voice = voice;
			End = isEnd;
		}
	}
}
