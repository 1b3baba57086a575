/*
 * Shows a spell's visual effect and keeps it on the spell. show creates an empty parent at the
 * spell's position and rotation, mirrored on X when the launcher's force is nonzero. It then loads
 * the pooled effect asynchronously, attaches it and enters as a looping effect. Start subscribes
 * to the feature, unload and battle-pause signals, and OnDestroy removes those subscriptions. Each
 * frame, OnUpdate copies the spell's position and rotation. The effect is destroyed when the spell
 * with its object ID is unloaded.
 */
using CommonAI.ZoneClient;
using UnityEngine;

public class SpellEffectMono : BaseEffectMono
{
    private U3DZoneSpell spell;
    private bool isFeaturePauseFrame;

    #region static show method

    public static void show(ZoneSpell zoneSpell)
    {
        string spellName = zoneSpell.Info.FileName;
        var parent = new GameObject(spellName);
        parent.transform.parent = Util.GetRoot("Root_Effect_Spell").transform;
        if (zoneSpell.Launcher.Force == 0)
        {
            parent.transform.localScale = Vector3.one;
        }
        else
        {
            // A nonzero force flips the parent along X, mirroring the effect.
            parent.transform.localScale = new Vector3(-1, 1, 1);
        }
        var effectMono = parent.AddComponent<SpellEffectMono>();
        effectMono.spell = new U3DZoneSpell(zoneSpell);

        effectMono.mIsLoop = true;

        parent.transform.position = effectMono.spell.Position;

        parent.transform.rotation = effectMono.spell.Rotation;

        ObjectPoolMgr.Instance.LoadObjecPoolData(spellName, (error, objectPoolData) =>
        {
            // The callback runs after the load, so the parent may already be destroyed. Unity's
            // null comparison detects that case.
            if (parent == null)
            {
                Debuger.LogWarning(" parent is null !");
                return;
            }

            // When the pool data cannot clone, the empty parent is destroyed and no effect
            // appears.
            if (!objectPoolData.IsCanClone)
            {
                GameObject.Destroy(parent);
                return;
            }
            effectMono.mTargetPool = objectPoolData.ApplyGameObject(parent, true);

            if (effectMono.spell.IsInFeature)
            {
                Util.setLayer(effectMono.transform, 10, false);
            }

            // Looping means isOnLifeOver never destroys this effect; only onRemove does.
            effectMono.Enter(true);
        }
            , ObjectPoolType.ENEMY);
    }

    #endregion

    private void Start()
    {
        //setter position
        transform.position = spell.Position;

        transform.rotation = spell.Rotation;

        SignalSlot.FeatureStart += FeatureStart;
        SignalSlot.FeatureOver += FeatureOver;
        SignalSlot.SpellUnloadedEvent += onRemove;
        SignalSlot.BattlePauseEvent += OnBattlePauseEvent;
    }


    private void OnDestroy()
    {
        SignalSlot.FeatureStart -= FeatureStart;
        SignalSlot.FeatureOver -= FeatureOver;
        SignalSlot.SpellUnloadedEvent -= onRemove;
        SignalSlot.BattlePauseEvent -= OnBattlePauseEvent;
    }

    /// <summary>
    /// When the spell's unit is itself in a big-skill feature, nothing happens and the effect keeps
    /// playing. Otherwise the effect records that a feature paused it and then pauses.
    /// </summary>
    protected void FeatureStart(int ID)
    {
        if (spell.unit != null)
        {
            if (spell.unit.IsBigSkillInFeature)
            {
                return;
            }
        }

        isFeaturePauseFrame = true;
        Util.setLayer(gameObject.transform, 0);
        Pause();
    }

    protected void FeatureOver()
    {
        isFeaturePauseFrame = false;
        Resume();
        Util.setLayer(gameObject.transform, 0);
    }

    /// <summary>
    /// Reacts only to the spell with this object ID. It releases the pooled data below this object,
    /// disposes the spell wrapper and destroys the effect.
    /// </summary>
    private void onRemove(int objectID)
    {

        if (spell.zoneSpell.ObjectID != objectID)
            return;

        foreach (var p in GetComponentsInChildren<ObjectPoolMono>(true))
        {
            p.ReleaseObjectData();
        }
        spell.Dispose();

        GameObject.Destroy(gameObject);
    }

    private void OnBattlePauseEvent(bool isPause, bool isPauseFrame)
    {

        // Battle pauses are followed only when they pause frames and no feature pause is active,
        // so a battle resume cannot restart an effect that a feature paused.
        if (!isFeaturePauseFrame && isPauseFrame)
        {
            if (isPause)
            {
                Pause();
            }
            else
            {
                Resume();
            }
        }
    }

    protected override void Enter(bool isLooop, float delayTime = 0, float lifeTime = 0)
    {
        base.Enter(isLooop, delayTime, lifeTime);
    }

    protected override void OnUpdate()
    {
        // The base timing runs first. The transform then follows the spell every frame, even while
        // the effect is paused.
        base.OnUpdate();
        transform.ExtFreshPosition(spell.Position);
        transform.rotation = spell.Rotation;

        if (Util.BattleMgr.isDrawBody)
        {
            GLGizmos.DrawSphere(transform.position, spell.zoneSpell.Info.BodySize, Color.white);
        }
    }
}
