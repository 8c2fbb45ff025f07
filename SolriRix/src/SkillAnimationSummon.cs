/*
 * Drives a summoned unit that attacks on a fixed rhythm. Start resolves its active skill from the
 * skill table. Every 1/AttackSpeed seconds, Update registers the effect and attack callbacks with
 * the animator event controller and fires the skill's animation trigger. The effect callback loads
 * the cast effect asynchronously and places it at the skill's node point. The attack callback
 * builds a bullet object there, attaches SkillAnimationBullet and parents the bullet visual to it.
 * Init must be called before Start, which reads TD.
 */
using UnityEngine;

public class SkillAnimationSummon : MonoBehaviour
{
    public AnimatorEventController eventcontroller;
    public Animator CurAnimator;
    public SummonTD TD;
    private float Timer;
    private SkillTableTD skillTD;

    public void Init( SummonTD _TD)
    {
        TD = _TD;
    }

    void Start()
    {
        if (!string.IsNullOrEmpty(TD.BrithAnim))
        {
            LocalResManager.Instance.InstRes("Effect/Skill/" + TD.BrithAnim, TD.BrithAnim, null, this.transform.position, Quaternion.identity, string.Empty);
        }
        eventcontroller = QUtil.GetScript<AnimatorEventController>(this.gameObject);
        CurAnimator = this.GetComponent<Animator>();
        skillTD = TableManager.Singleton.GetTable<SkillTableTD>(eTableNames.SkillTable).Find(o => o.Id == TD.ActiveSkill);
    }

    void Update()
    {
        Timer += Time.deltaTime;
        // For example, AttackSpeed 2 gives one attack every 0.5 s.
        if (Timer >= 1f / TD.AttackSpeed)
        {
            Timer = 0f;

            eventcontroller.AddEffectEvent(EffectEvent);
            eventcontroller.AddAttackEvent(AttackEvent);

            CurAnimator.SetTrigger(skillTD.Skillanimaction);
        }
    }

    private void EffectEvent()
    {
        if (!string.IsNullOrEmpty(skillTD.Skillactioneffectmin))
        {
            LocalResManager.Instance.InstRes("Effect/Skill/" + skillTD.Skillactioneffectmin, skillTD.Skillactioneffectmin, ResourceReadyCallback, "effect");
        }
    }

    private void AttackEvent()
    {
        GameObject bullet = new GameObject(skillTD.Name + "Bullet");
        // The node enum's name is matched against child transform names. If none matches, the
        // summon's own transform is used; if several match, the last one found wins.
        NodePoint posi = (NodePoint)skillTD.SkillactioneffectPositon;
        Transform point = this.transform;
        Transform[] Childs = this.GetComponentsInChildren<Transform>();
        foreach (Transform item in Childs)
        {
            if (posi.ToString() == item.name)
            {
                point = item;
            }
        }
        // A single-shot skill spawns exactly at the node, while multi-shot skills scatter each
        // bullet randomly: -2 to 2 along world forward, -0.1 to 0.7 up and 0 to 0.5 right.
        bullet.transform.position = point.position +
            (skillTD.Skillcount == 1 ? Vector3.zero : Vector3.forward * Random.Range(-2f, 2f)) +
            (skillTD.Skillcount == 1 ? Vector3.zero : Vector3.up * Random.Range(0.7f, -0.1f)) +
            (skillTD.Skillcount == 1 ? Vector3.zero : Vector3.right * Random.Range(0f, 0.5f));
        bullet.transform.forward = this.transform.forward;
        bullet.AddComponent<SkillAnimationBullet>().Init(skillTD);
        GameObject effect = LocalResManager.Instance.InstRes("Effect/Skill/" + skillTD.Skillbulleteffectmin, skillTD.Skillbulleteffectmin, null, bullet.transform.position, bullet.transform.rotation, string.Empty);
        effect.transform.SetParent(bullet.transform);

    }

    /// <summary>
    /// Routes async load results by their custom data tag; only "effect" is handled, and other tags
    /// are ignored.
    /// </summary>
    void ResourceReadyCallback(string path, string name, Object obj, string customData)
    {
        switch (customData)
        {
            case "effect":
                OnEffectLoaded(obj);
                break;
        }
    }

    void OnEffectLoaded(Object obj)
    {
        if (obj == null)
        {
            return;
        }
        GameObject effect = (GameObject)obj;
        NodePoint posi = (NodePoint)skillTD.SkillactioneffectPositon;
        Transform point = this.transform;
        Transform[] Childs = this.GetComponentsInChildren<Transform>();
        foreach (Transform item in Childs)
        {
            if (posi.ToString() == item.name)
            {
                point = item;
            }
        }
        effect.transform.position = point.position;        
        Destroy(effect, 2);
    }
}
