/*
 * Starts a dungeon battle when the go-to-dungeon notification arrives. Instance creates a host
 * GameObject if none exists, and Awake records the instance and registers CreateBattle.
 * CreateBattle builds the field, starts the monster barracks, and passes the current map's name,
 * round limit and drops to the battlefield info. It then starts the battle.
 */
using UnityEngine;
using S1;



public class DungeonManager : MonoBehaviour
{
    public DungeonManager()
    {
    }

    private static DungeonManager _instance;

    public static DungeonManager Instance
    {
        get
        {
            if (_instance == null)
            {
                Debugger.Log("重新实例一个DungeonManager,有这种可能的只能是重选角色之后，不是的话肯定有问题！赶紧查！！！");
                _instance = new GameObject("DungeonManager").AddComponent<DungeonManager>();
            }
            return _instance;
        }
    }

    void Awake()
    {
        _instance = this;

        NotifySystem.Listen(eNotifyMessage.S2C_GoTo_Dungeon, CreateBattle);
    }

    private void CreateBattle(object obj)
    {
        BattleSystem.Instance.CreateBattlefieldMesh();
        BattleSystem.Instance.Startup_MonsterbBarracks();
        BattleSystem.Instance.UpdateBattlefieldInfo(BattleSystem.Instance.CurMapDataModel.Name, 1, BattleSystem.Instance.MaxRoundCount, BattleSystem.Instance.CurMapDataModel.DropExp, BattleSystem.Instance.CurMapDataModel.DropNormalMoney);
        BattleSystem.Instance.StartBattle();
    }
}
