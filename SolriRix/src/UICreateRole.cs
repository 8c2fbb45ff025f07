/*
 * Runs the character creation screen: picking one of three careers, naming the character and
 * sending the create request. Career index i from the radio button maps to player id i+1. That id
 * keys the 3D preview model ("player1" to "player3"), the description in PlayerTab and the type
 * sent to the server. Only index 1 (player 2) can enter the game. When creation succeeds, the
 * S2C_SignIn_Back notification switches to the "entergame" state. Closing the window removes all
 * three preview models.
 */
using System.Text;
using UnityEngine;

public class UICreateRole : UIWindow
{
    public UIInput inp_name;
    public UITexture tex_RoleTexture;
    public UILabel roleExplainLabel;
    public RadioButton rb_careers;
    public UISprite[] colorBorder;
    public GameObject btn_random;
    public GameObject btn_back;
    public GameObject btn_enterGame;

    public GameObject[] roleTable = new GameObject[3];
    /// <summary>
    /// Holds player id (index + 1), set in Job_Change and sent by EnterGame_Click.
    /// </summary>
    int i_SelectRoleType = 0;

    public override void BindComponent()
    {
        QUtil.FindTo<UIInput>(transform, "panel/inp_name", ref inp_name);
        QUtil.FindTo(transform, "panel/btn_random", ref btn_random);
        QUtil.FindTo(transform, "btn_back", ref btn_back);
        QUtil.FindTo(transform, "btn_enterGame", ref btn_enterGame);
        QUtil.FindTo<UITexture>(transform, "panel/tex_RoleTexture", ref tex_RoleTexture);
        QUtil.FindTo<UILabel>(transform, "panel/RoleExplainLabel", ref roleExplainLabel);
        QUtil.FindTo<RadioButton>(transform, "carerrs", ref rb_careers);
        for (var i = 0; i < roleTable.Length; i++)
        {
            QUtil.FindTo(transform, "carerrs/btn_career_" + (i + 1), ref roleTable[i]);
        }
        // Index 0 is the border around the name panel and index 1 is the border on the career
        // selection. Job_Change tints both.
        colorBorder = new UISprite[2];
        QUtil.FindTo<UISprite>(transform, "panel/sp_colorBd", ref colorBorder[0]);
        QUtil.FindTo<UISprite>(transform, "carerrs/selection/sp_colorBd", ref colorBorder[1]);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_back).onClick = Back_Click;
        GameButton.Get(btn_random).onClick = RandomName_Click;
        GameButton.Get(btn_enterGame).onClick = EnterGame_Click;
        ListeningNotify(eNotifyMessage.S2C_SignIn_Back, StartFightBack);

        inp_name.onChange.Add(new EventDelegate(InputName_Change));
        rb_careers.OnChange = Job_Change;
        rb_careers.SelectIndex = 1;

        RandomName_Click(null);
    }

    void InputName_Change()
    {
        string str = inp_name.value;
        // Length is counted in GB2312 bytes, where a Chinese character takes 2 bytes and ASCII
        // takes 1. So 6 Chinese characters (12 bytes) pass. A 7th makes 14 bytes, and one
        // character is cut from the end.
        if(Encoding.GetEncoding("GB2312").GetByteCount(str) > 12)
        {
            inp_name.value = str.Substring(0, str.Length-1);
        }
    }

    void Job_Change(int index, GameButton gb)
    {
        var color = Color.white;
        // Each career gets its own border tint: index 0 green, 1 light blue (0, 150/255, 1), 2
        // magenta. Any other index keeps white.
        switch (index)
        {
            case 0:
                color = Color.green;
                break;

            case 1:
                color = new Color(0, 150f / 255, 1);
                break;
           
            case 2:
                color = new Color(1, 0, 1);
                break;
        }
        colorBorder[0].color = color;
        colorBorder[1].color = color;
        for (int i = 0; i < 3; i++)
        {
            var name = (i + 1).ToString();
            var playerModel1 = GameUIProxy.Instance.GetModelBy3D("player" + name);
            if (i == index)
            {
                if (playerModel1 == null)
                {
                    // Models load the first time their career is picked. Later picks only
                    // reactivate the cached model, and the other careers' models are hidden rather
                    // than removed.
                    Load3DModel(index + 1);
                }
                else
                {
                    playerModel1.gameObject.SetActive(true);
                }

                if (BattleActorMgr.Instance.PlayerTab.ContainsKey(index + 1))
                {
                    roleExplainLabel.text = BattleActorMgr.Instance.PlayerTab[index + 1].Description;
                }
                else
                {
                    roleExplainLabel.text = string.Empty;
                }
                
            }
            else
            {
                if (playerModel1 != null)
                    playerModel1.gameObject.SetActive(false);
            }
            
        }

        i_SelectRoleType = index + 1;
        //播放三维模型
        var playerModel = GameUIProxy.Instance.GetModelBy3D("player" + (index + 1));
        // Assumes the selected model is registered by this point, either cached or just added by
        // Load3DModel.
        var animation = playerModel.GetComponent<Animator>();
        if (animation != null)
        {
            animation.SetTrigger("win");
        }

        var spt_Bg = btn_enterGame.GetComponent<UISprite>();
        // Careers other than index 1 get a gray button with its collider turned off, so it can't
        // be clicked. EnterGame_Click repeats the index check as well.
        if (index != 1)
        {
            GameUIExtend.SetButtonBackground(spt_Bg, eButtonBackground.Normal_Gray);
            btn_enterGame.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            GameUIExtend.SetButtonBackground(spt_Bg, eButtonBackground.Normal_Green);
            btn_enterGame.GetComponent<BoxCollider>().enabled = true;
        }
    }

    void Load3DModel(int playerId)
    {
        GameObject p_Obj = null;
        // Player 2, the only enterable career, loads through LoadPlayerModel. The others are
        // instantiated from their resource path and need the actor shader applied by hand.
        if (playerId == 2)
        {
            p_Obj = GlobalClass.LoadPlayerModel(playerId, 1);
        }
        else
        {
            p_Obj = LocalResManager.Instance.InstRes(GlobalClass.getPlayerResPath(playerId), "PlayerMesh_" + playerId, (ResourceReadyCallback)null, string.Empty);
            GlobalClass.SetActorShader(p_Obj);
        }
            
     
        var str = "player" + playerId;
        // Any model already under this key is removed first, so each key holds one model.
        GameUIProxy.Instance.RemoveModelFrom3D(str, null, true);
        GameUIProxy.Instance.AddModelTo3D(str, p_Obj.transform);
        p_Obj.transform.localPosition = new Vector3(0, -0.04f, 0);
        // The model is turned 180 degrees around Y with a 3-degree X tilt and scaled to 0.4. It is
        // then moved to the "3DUI" layer so the UI 3D view renders it.
        p_Obj.transform.localRotation = Quaternion.Euler(new Vector3(3, 180, 0));
        p_Obj.transform.localScale = Vector3.one * 0.4f;
        QUtil.SetGameObjectLayer(p_Obj.transform, "3DUI");
    }

    eClickResult EnterGame_Click(GameButton gb)
    {

        // Checks run in order: career, empty name, filtered words. Only a request passing all
        // three is sent. The reply is handled by StartFightBack.
        if (rb_careers.SelectIndex !=1)
        {
            GameCenter.TipsPool.ShowTips(GetLocalizeText("notHaveRoleTips"), true);
            return eClickResult.None;
        }
        if (inp_name.value != string.Empty)
        {
           
            if (!Singleton<FilterWordMgr>.Instance.ContainsFilterWord(inp_name.value))
            {
                MessagesSend.CreatePlayer(i_SelectRoleType, inp_name.value);
            }
            else
            {
                GameCenter.TipsPool.ShowTips(GetLocalizeText("filterWordsTips"), true);
            }
        }
        else
        {
            GameCenter.TipsPool.ShowTips(GetLocalizeText("notHaveNameTips"), true);
        }
        return eClickResult.None;
    }
    void StartFightBack(object p_Obj)
    {
        GameCenter.StateController.SwitchState("entergame");
    }

    eClickResult RandomName_Click(GameButton gb)
    {
        int maxNum = RandomName.Instance.dic_RnadomName.Count + 1;
        // Unity's integer Random.Range leaves out the upper bound. With 50 entries, maxNum is 51
        // and each index is drawn from 1 to 50. First and second name parts are drawn separately,
        // then joined.
        int ramNum = Random.Range(1, maxNum);

        var index1 = ramNum > maxNum ? maxNum : ramNum;
        ramNum = Random.Range(1, maxNum);
        var index2 = ramNum > maxNum ? maxNum : ramNum;

        var name = RandomName.Instance.dic_RnadomName[index1].firstName + RandomName.Instance.dic_RnadomName[index2].secondName;
        inp_name.value = name;
        return eClickResult.None;
    }

    public override void OnCloseWindow(bool destroy)
    {
        // i runs 1 to 3, matching the "player1" to "player3" keys used by Load3DModel.
        for (int i = 1; i < 4; i++)
        {
            GameUIProxy.Instance.RemoveModelFrom3D("player" + i, null, true);
        }
    }


    eClickResult Back_Click(GameButton gb)
    {
        Close(true);
        GameCenter.WindowManager.OpenWindow("UISelectRole", GameUIProxy.eUILayer.Normal, null);
        return eClickResult.None;
    }
}
