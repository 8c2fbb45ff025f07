using UnityEngine;

/// <summary>
/// 全局配置：资源路径、出生点、刷怪点、发布模式。
/// Paths are relative to the Resources folder, the form that Resources.Load expects, in the same
/// "Mesh/&lt;kind&gt;/&lt;name&gt;" layout as the scene and drop meshes.
/// </summary>
public class GlobalClass
{
    /// <summary>
    /// 发布模式：1 正式版（错误提示只显示文字），3 不做资源更新；其它为开发版。
    /// </summary>
    public static int n_isRelease = 0;

    /// <summary>
    /// 玩家出生点
    /// </summary>
    public static Vector3 v3_PlayerBrithPoint = Vector3.zero;

    /// <summary>
    /// 刷怪的三条线路在前后方向(z)上的偏移，怪物依次轮流出现在这三个点
    /// </summary>
    public static float[] arr_MonsterPoints = new float[] { 0f, 1.5f, -1.5f };

    /// <summary>
    /// 可写资源根目录（缓存、语音等），以 '/' 结尾
    /// </summary>
    public static string s_ResourceRootPath
    {
        get { return Application.persistentDataPath + "/"; }
    }

    /// <summary>
    /// 武器挂点：右手 Dummy001 骨骼
    /// </summary>
    private const string WeaponBonePath = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Dummy001";

    /// <summary>
    /// 玩家模型路径，如职业1为 "Mesh/Player/PlayerMesh_1"
    /// </summary>
    public static string getPlayerResPath(int job)
    {
        return string.Format("Mesh/Player/PlayerMesh_{0}", job);
    }

    /// <summary>
    /// 玩家武器路径，随职业与勋章等级变化，如 "Mesh/Weapon/PlayerWeapon_1_5"
    /// </summary>
    public static string getPlayerWeaponPath(int job, int level)
    {
        return string.Format("Mesh/Weapon/PlayerWeapon_{0}_{1}", job, level);
    }

    /// <summary>
    /// 怪物（及召唤物）模型路径，名字取表中的模型名
    /// </summary>
    public static string getMonsterResPath(string modelName)
    {
        return string.Format("Mesh/Monster/{0}", modelName);
    }

    /// <summary>
    /// 音效路径，在 PathManager.AudioAssetsPath 下
    /// </summary>
    public static string getSoundPath(string soundName)
    {
        return string.Format("{0}/{1}", PathManager.AudioAssetsPath, soundName);
    }

    /// <summary>
    /// 生成界面展示用的玩家模型：身体加上勋章等级对应的武器（等级不到1按1算），武器挂在右手骨骼上，并设置角色Shader。
    /// </summary>
    public static GameObject LoadPlayerModel(int job, int badge)
    {
        string modelPath = getPlayerResPath(job);
        GameObject model = LocalResManager.Instance.InstRes(modelPath, MethodTools.ParseResNameFromPath(modelPath), null, string.Empty);
        if (model == null)
        {
            return null;
        }

        string weaponPath = getPlayerWeaponPath(job, badge <= 1 ? 1 : badge);
        GameObject weapon = LocalResManager.Instance.InstRes(weaponPath, MethodTools.ParseResNameFromPath(weaponPath), null, string.Empty);
        if (weapon != null)
        {
            Transform bone = model.transform.Find(WeaponBonePath);
            weapon.transform.SetParent(bone != null ? bone : model.transform);
            weapon.transform.localPosition = Vector3.zero;
            weapon.transform.localRotation = Quaternion.identity;
        }

        SetActorShader(model);
        return model;
    }

    /// <summary>
    /// 给模型的所有网格材质换上角色描边Shader，参数与 Actor.SetShader 相同；粒子与拖尾不变。
    /// </summary>
    public static void SetActorShader(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        Renderer[] renderers = go.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            Renderer ren = renderers[i];
            if (ren.GetType() == typeof(ParticleSystemRenderer) || ren.GetType() == typeof(TrailRenderer))
            {
                continue;
            }
            Material[] materials = ren.materials;
            for (int j = 0; j < materials.Length; j++)
            {
                materials[j].shader = Shader.Find("S1/Hero/Mobile/Illumin/Outline And HighLight");
                materials[j].SetFloat("_RimPower", 8f);
                materials[j].SetFloat("_Outline", 0.02f);
            }
        }
    }
}
