/*
 * Wraps a client zone unit for the Unity side: the constructor subscribes to the unit's event,
 * action, HP and MP notifications, and Dispose removes those subscriptions. onDoEvent routes each
 * incoming event either to a public callback field or to internal handling. The internal handling
 * keeps a cloned property set, a mirror property set and expected HP and MP values. Validate
 * events move the expected values first; the next real HP or MP change is then compared against
 * them, and a mismatch is passed to a Lua function. Read-only properties supply facing, scale,
 * name and HP/MP fractions for display.
 */
using System;
using UnityEngine;
using CommonAI.Zone;
using CommonAI.Zone.Helper;
using CommonLang;
using XSangoCommon.Plugin;
using XSangoCommon.Zone;
using ZoneClient = CommonAI.ZoneClient;
using Helper = CommonAI.Zone.Helper;

/// <summary>
/// Adapter over a ZoneClient.ZoneUnit that adds view helpers, callback fan-out and HP, MP and
/// property consistency checks. The state it shares between methods is the validate flags, expected
/// values, maskProperty and the two property copies.
/// </summary>
public class U3DZoneUnit : U3DZoneObject
{
    /// <summary>
    /// Reference property set, assigned only when an XSGValidateMirrorPropEvent arrives.
    /// ValidateProperty compares Prop against it, and OnValidateHP and OnValidateMP cap expected HP
    /// and MP at its HPMax and MPMax. While it is null, ValidateProperty returns at once and no
    /// caps are applied.
    /// </summary>
    public XSangoUnitProperties mirrorProp;

    /// <summary>
    /// Callback signatures, one per unit event type that onDoEvent forwards unchanged to listeners.
    /// </summary>
    public delegate void      OnHurt(UnitHitEvent hit);
    public delegate void      OnEffect(UnitEffectEvent effect);
    public delegate void      OnSkill(UnitLaunchSkillEvent skill);
    public delegate void      OnBuffBegin(UnitLaunchBuffEvent buffBegin);
    public delegate void      OnBuffEnd(UnitStopBuffEvent buffEnd);
    public delegate void      OnDead(UnitDeadEvent dead);
    public delegate void      OnUnitDamageEvent(UnitDamageEvent damage);
    public delegate void      OnFieldChangedEvent(UnitFieldChangedEvent me);

    /// <summary>
    /// Listener slots called by onDoEvent. A null slot means the matching event is dropped
    /// silently. They are plain delegate fields, so assigning with = replaces any earlier listener
    /// and += chains another one.
    /// </summary>
    public OnHurt onHurt = null;
    public OnEffect onEffect = null;
    public OnSkill onSkill = null;
    public OnBuffBegin onBuffBegin = null;
    public OnBuffEnd onBuffEnd = null;
    public OnDead onDead = null;
    public OnUnitDamageEvent onDamage = null;
    public OnFieldChangedEvent onFieldChangedEvent = null;

    /// <summary>
    /// Same object as the one handed to the base constructor, kept with its unit type so that HP,
    /// MP, Force and Info can be read without a cast.
    /// </summary>
    public ZoneClient.ZoneUnit zoneUnit;
	/// <summary>
	/// Mirrors the unit's state; it is seeded from CurrentState in the constructor and then updated
	/// by every OnActionChanged call.
	/// </summary>
	public Helper.UnitActionStatus actionStatus = Helper.UnitActionStatus.Normal;
    /// <summary>
    /// Optional companion object. When it is null, HP error reporting and the whole
    /// ValidateProperty pass do nothing, and DealMPError and DealPropError skip their Lua calls.
    /// </summary>
    public XSangoUnit XUnit;

    /// <summary>
    /// When true, Rotation ignores the base rotation and returns the fixed per-force facing. A
    /// rebirth event resets it to false.
    /// </summary>
    public bool isWin = false;

    /// <summary>
    /// Both prop and XUnit may be omitted. Without prop, Prop falls back lazily to the unit
    /// template's properties the first time it is read.
    /// </summary>
    public U3DZoneUnit(ZoneClient.ZoneUnit zoneObject, XSangoUnitProperties prop = null, XSangoUnit XUnit = null)
        : base(zoneObject)
    {
        zoneUnit = zoneObject;
        this.XUnit = XUnit;
        // Starting with last equal to current expected HP means the first real change can be
        // checked against the first validate event's result.
        this.LastValidateHP = this.CurrentValidateHP = this.zoneUnit.HP;
        this.LastValidateMP = this.CurrentValidateMP = this.zoneUnit.MP;
        // A clone is stored so that the += updates in OnValidateProperty change only this unit's
        // copy and not the caller's object.
        if (prop.IsNotNull())
        {
            this.Prop = prop.Clone() as XSangoUnitProperties;
        }
        actionStatus = zoneUnit.CurrentState;
        // Every handler added here must be removed in Dispose. Otherwise the zone unit keeps this
        // wrapper reachable and keeps calling into it.
        base.ZoneObject.OnDoEvent += new ZoneClient.ZoneObject.OnDoEventHandler(onDoEvent);
        zoneUnit.OnActionChanged += OnActionChanged;
        zoneUnit.OnMPChanged += OnMPChanged;
        zoneUnit.OnHPChanged += OnHPChanged;

    }

    /// <summary>
    /// Detaches the four handlers added by the constructor. It is not tied to IDisposable, so the
    /// owner has to call it when the view for this unit goes away.
    /// </summary>
    public void Dispose()
    {
        // Removing a newly built delegate works because delegate equality compares target and
        // method, so it matches the instance added in the constructor.
        base.ZoneObject.OnDoEvent -= new ZoneClient.ZoneObject.OnDoEventHandler(onDoEvent);
        this.zoneUnit.OnActionChanged -= this.OnActionChanged;
        this.zoneUnit.OnMPChanged -= this.OnMPChanged;
        this.zoneUnit.OnHPChanged -= this.OnHPChanged;
    }

    /// <summary>
    /// Force 0 keeps the natural scale; any other force flips the x axis, so that side is drawn
    /// mirrored.
    /// </summary>
    public override UnityEngine.Vector3 Scale
    {
        get
        {
            if (zoneUnit.Force == 0)
            {
                return Vector3.one;
            }
            return new Vector3(-1, 1, 1);
        }
    }

    /// <summary>
    /// With isWin set, force 0 faces 90 degrees about y and every other force faces 270. Otherwise
    /// the base object's rotation is used.
    /// </summary>
    public override UnityEngine.Quaternion Rotation
    {
        get
        {
            if (isWin)
            {
                if (this.Force == 0)
                {
                    return Quaternion.Euler(0, 90, 0);
                }
                return Quaternion.Euler(0, 270, 0);
            }
            else
            {
                return base.Rotation;
            }
        }
    }

    /// <summary>
    /// The same per-force facing that Rotation uses when isWin is set, available whether or not
    /// isWin is true.
    /// </summary>
    public Quaternion InitRotation
    {
        get
        {
            if (this.Force == 0)
            {
                return Quaternion.Euler(0, 90, 0);
            }
            return Quaternion.Euler(0, 270, 0);
        }
    }

    /// <summary>
    /// Event router. Rebirth is checked in its own if statement, so a rebirth event is still tested
    /// against the chain below. In the else-if chain only the first matching type is handled, so if
    /// one event type derives from another, the order of the tests decides which branch runs.
    /// </summary>
    private void onDoEvent(ObjectEvent e)
    {
        if(e is UnitRebirthEvent)
        {
            // Clearing isWin on rebirth makes Rotation return to the base rotation.
            isWin = false;
            if(null != OnRebirth)
            {
                OnRebirth();
            }
        }
        if (e is UnitLaunchSkillEvent)
        {
            if (onSkill != null)
            {
                onSkill(e as UnitLaunchSkillEvent);
            }
        }else if(e is UnitHitEvent){
            if (onHurt != null)
            {
                onHurt(e as UnitHitEvent);
            }
        }else if(e is UnitEffectEvent){
            if (onEffect != null)
            {
                onEffect(e as UnitEffectEvent);
            }
        }else if(e is UnitDeadEvent){
            if (onDead != null)
            {
                onDead(e as UnitDeadEvent);
            }
        }else if(e is UnitLaunchBuffEvent){
            if (onBuffBegin != null)
            {
                onBuffBegin(e as UnitLaunchBuffEvent);
            }
        }else if(e is UnitStopBuffEvent){
            if (onBuffEnd != null)
            {
                onBuffEnd(e as UnitStopBuffEvent);
            }
        }else if(e is UnitDamageEvent){
            if (onDamage != null)
            {
                onDamage(e as UnitDamageEvent);
            }
        }else if(e is UnitFieldChangedEvent){
            if (onFieldChangedEvent != null)
            {
                onFieldChangedEvent(e as UnitFieldChangedEvent);
            }
        }else if (e is XSGBigSkillLaunchEvent){
            IsBigSkillCanLaunch = (e as XSGBigSkillLaunchEvent).IsCanLaunch;
            if(null != OnBigSkillLaunchChange)
            {
                OnBigSkillLaunchChange();
            }
        }else if (e is XSGBigSkillFeatureEvent){
            IsBigSkillInFeature = (e as XSGBigSkillFeatureEvent).IsInFeature;
        }else if (e is SummonEvent){
            IsSummon = (e as SummonEvent).IsSummon;
        }
        else if (e is XSGRebirthEvent)
        {
            IsCanRebirth = (e as XSGRebirthEvent).IsCanRebirth;
        }else if (e is XSGModifyHPEvent){
            // The HP and MP modify events only forward their amount to OnModifyHP and OnModifyMP.
            // They do not change CurrentValidateHP or CurrentValidateMP.
            ExcModifyHP(e as XSGModifyHPEvent);
        }else if (e is XSGModifyMPEvent) {
            ExcModifyMP(e as XSGModifyMPEvent);
        }else if (e is XSGFlyWordTipsEvent){
            ExcFlyWordTips(e as XSGFlyWordTipsEvent);
        }else if (e is XSGStatisticEvent){
            if (OnStatistic != null)
            {
                OnStatistic(e as XSGStatisticEvent);
            }
        }else if (e is XSGIntoNextEvent){
            if(null != OnIntoNext)
            {
                OnIntoNext();
            }
        }else if (e is XSGSkillSpeedChangeEvent){
            // skillSpeed is updated before OnSkillSpeedChange is raised, so listeners read the new
            // speed.
            skillSpeed = (e as XSGSkillSpeedChangeEvent).speed;
            if(null != OnSkillSpeedChange)
            {
                OnSkillSpeedChange();
            }
        }else if(e is XSGValidateMirrorPropEvent){
            // The mirror keeps the event's object while Prop receives a clone of it. That way,
            // later delta updates to Prop leave the mirror unchanged, and ValidateProperty can
            // detect any gap between the two.
            mirrorProp = (e as XSGValidateMirrorPropEvent).mirrorProp;
            Prop = mirrorProp.Clone() as XSangoUnitProperties;
        }else if (e is XSGValidateHitHPEvent){
            OnValidateHit(e as XSGValidateHitHPEvent);
        }else if (e is XSGValidateAbsorbHPEvent){
            OnValidateAbsorbHP(e as XSGValidateAbsorbHPEvent);
        }else if (e is XSGValidateReboundHPEvent){
            OnValidateReboundHP(e as XSGValidateReboundHPEvent);
        }else if (e is XSGValidateLockHPEvent){
            OnValidateLockHP(e as XSGValidateLockHPEvent);
        }else if (e is XSGValidatePropertyEvent) {
            // Property deltas or property checks, handled one field at a time in
            // OnValidateProperty.
            OnValidateProperty(e as XSGValidatePropertyEvent);
        }
        else if (e is XSGValidateHPEvent) {
            // HP and MP validate events only prepare expected values. The check itself runs when
            // the zone unit next reports a real HP or MP change.
            OnValidateHP(e as XSGValidateHPEvent);
        }
        else if (e is XSGValidateMPEvent) {
            OnValidateMP(e as XSGValidateMPEvent);
        }
    }

    /// <summary>
    /// Stores the new state before notifying, so an OnActionChange listener can read actionStatus.
    /// </summary>
    void OnActionChanged(ZoneClient.ZoneUnit unit, Helper.UnitActionStatus status)
    {
		this.actionStatus = status;
        if (null != OnActionChange)
        {
            OnActionChange();
        }
    }

    /// <summary>
    /// Listeners are notified before validation runs. Because validation only logs or calls Lua,
    /// listeners never see a different value because of it.
    /// </summary>
    void OnMPChanged(ZoneClient.ZoneUnit unit, int oldMP, int newMP)
    {
        if (null != OnMPChange)
        {
            OnMPChange();
        }
        ValidateMP(oldMP, newMP);
    }

    /// <summary>
    /// HP changes have no public notification here; they feed only the validation check.
    /// </summary>
    void OnHPChanged(ZoneClient.ZoneUnit unit, int oldHP, int newHP)
    {
        ValidateHP(oldHP, newHP);
    }

    /// <summary>
    /// Passes only the hp amount from the event to OnModifyHP, if a listener is set.
    /// </summary>
    void ExcModifyHP(XSGModifyHPEvent modifyHP) {
        if(null != OnModifyHP)
        {
            OnModifyHP(modifyHP.hp);
        }
    }

    /// <summary>
    /// Passes only the mp amount from the event to OnModifyMP, if a listener is set.
    /// </summary>
    void ExcModifyMP(XSGModifyMPEvent modifyMP) {
        if (null != OnModifyMP)
        {
            OnModifyMP(modifyMP.mp);
        }
    }

    /// <summary>
    /// Passes the whole event object to OnFlyWordTips, if a listener is set.
    /// </summary>
    void ExcFlyWordTips(XSGFlyWordTipsEvent flyWordTips) {
        if (null != OnFlyWordTips)
        {
            OnFlyWordTips(flyWordTips);
        }
    }

    void OnValidateHit(XSGValidateHitHPEvent validateHit) {
        try{
        }catch (Exception e) {
            Debuger.LogError(e);
        }
    }

    void OnValidateAbsorbHP(XSGValidateAbsorbHPEvent validateHit) {
        try {
        }
        catch (Exception e) {
            Debuger.LogError(e);
        }
    }

    void OnValidateReboundHP(XSGValidateReboundHPEvent validateReboundHP) {
        try {
        }
        catch (Exception e) {
            Debuger.LogError(e);
        }
    }

    /// <summary>
    /// Any value other than 1 builds a message from UnitName and the received value, shows it as a
    /// toast and logs it. A value of 1 produces no output.
    /// </summary>
    void OnValidateLockHP(XSGValidateLockHPEvent validateLockHP) {
        if (1 != validateLockHP.hp) {
            string error = string.Format("{0}生命锁定值被篡改{1}", this.UnitName, validateLockHP.hp);
            Tip.Toast(error);
            Debuger.LogError(error);
        }
    }

    /// <summary>
    /// Runs one block per property flag set on the event, each with a fixed index. With
    /// IsValidateChange true, the block clears that index's bit in maskProperty and compares Prop's
    /// value with the event's value through DealPropError. With IsValidateChange false, it sets the
    /// bit and adds the event's value to Prop as a delta. Example: HPMax 1000 with a delta of 200
    /// becomes 1200, and bit 0 is set.
    /// </summary>
    void OnValidateProperty(XSGValidatePropertyEvent validateProp) {
        try{
            int propIndex = 0;
            int LocalValue = 0,validateValue = 0;
            // Index 0 is HPMax. Each index here must match the index used for the same field in
            // ValidateProperty, because both methods read and write the same mask bit.
            if (validateProp.IsMASK_HPMax) {
                propIndex = 0;
                // Check branch: clearing the bit makes this property eligible again for the later
                // ValidateProperty pass.
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.HPMax;validateValue = validateProp.HPMax;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.HPMax += validateProp.HPMax;
                }
            }
            if (validateProp.IsMASK_PhysicsAttack) {
                propIndex = 1;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.PhysicsAttack; validateValue = validateProp.PhysicsAttack;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.PhysicsAttack += validateProp.PhysicsAttack;
                    // Physics attack is clamped to at least 1 after the delta. Example: 10 plus
                    // -15 gives -5, which is stored as 1. Only this field and MagicAttack are
                    // clamped; the others may go to zero or below.
                    Prop.PhysicsAttack = Mathf.Max(Prop.PhysicsAttack, 1);
                }
            }
            if (validateProp.IsMASK_PhysicsDefense) {
                propIndex = 2;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.PhysicsDefense; validateValue = validateProp.PhysicsDefense;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.PhysicsDefense += validateProp.PhysicsDefense;
                }
            }
            if (validateProp.IsMASK_MagicAttack) {
                propIndex = 3;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.MagicAttack; validateValue = validateProp.MagicAttack;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.MagicAttack += validateProp.MagicAttack;
                    // Same floor as physics attack: a magic attack result below 1 is raised to 1.
                    Prop.MagicAttack = Mathf.Max(Prop.MagicAttack, 1);
                }
            }
            if (validateProp.IsMASK_MagicDefence) {
                propIndex = 4;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.MagicDefence; validateValue = validateProp.MagicDefence;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.MagicDefence += validateProp.MagicDefence;
                }
            }
            if (validateProp.IsMASK_CriticalStrike) {
                propIndex = 5;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.CriticalStrike; validateValue = validateProp.CriticalStrike;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.CriticalStrike += validateProp.CriticalStrike;
                }
            }
            if (validateProp.IsMASK_CriticalStrikeRate) {
                propIndex = 6;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.CriticalStrikeRate; validateValue = validateProp.CriticalStrikeRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.CriticalStrikeRate += validateProp.CriticalStrikeRate;
                }
            }
            if (validateProp.IsMASK_CriticalStrikeDefense) {
                propIndex = 7;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.CriticalStrikeDefense; validateValue = validateProp.CriticalStrikeDefense;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.CriticalStrikeDefense += validateProp.CriticalStrikeDefense;
                }
            }
            if (validateProp.IsMASK_CriticalStrikeDefenseRate) {
                propIndex = 8;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.CriticalStrikeDefenseRate; validateValue = validateProp.CriticalStrikeDefenseRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.CriticalStrikeDefenseRate += validateProp.CriticalStrikeDefenseRate;
                }
            }
            if (validateProp.IsMASK_RecoverHPStage) {
                propIndex = 9;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.RecoverHPStage; validateValue = validateProp.RecoverHPStage;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.RecoverHPStage += validateProp.RecoverHPStage;
                }
            }
            if (validateProp.IsMASK_HitRate) {
                propIndex = 10;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.HitRate; validateValue = validateProp.HitRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.HitRate += validateProp.HitRate;
                }
            }
            if (validateProp.IsMASK_DodgeRate) {
                propIndex = 11;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.DodgeRate; validateValue = validateProp.DodgeRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.DodgeRate += validateProp.DodgeRate;
                }
            }
            if (validateProp.IsMASK_AttackSpeedRate) {
                propIndex = 12;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.AttackSpeedRate; validateValue = validateProp.AttackSpeedRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.AttackSpeedRate += validateProp.AttackSpeedRate;
                }
            }
            if (validateProp.IsMASK_ReducePhysicsDefense) {
                propIndex = 13;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.ReducePhysicsDefense; validateValue = validateProp.ReducePhysicsDefense;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.ReducePhysicsDefense += validateProp.ReducePhysicsDefense;
                }
            }
            if (validateProp.IsMASK_ReduceMagicDefense) {
                propIndex = 14;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.ReduceMagicDefense; validateValue = validateProp.ReduceMagicDefense;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.ReduceMagicDefense += validateProp.ReduceMagicDefense;
                }
            }
            if (validateProp.IsMASK_RecoverMPStage) {
                propIndex = 15;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.RecoverMPStage; validateValue = validateProp.RecoverMPStage;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.RecoverMPStage += validateProp.RecoverMPStage;
                }
            }
            if (validateProp.IsMASK_MPMax) {
                propIndex = 16;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.MPMax; validateValue = validateProp.MPMax;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.MPMax += validateProp.MPMax;
                }
            }
            if (validateProp.IsMASK_MPMaxReduceRate) {
                propIndex = 17;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.MPMaxReduceRate; validateValue = validateProp.MPMaxReduceRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.MPMaxReduceRate += validateProp.MPMaxReduceRate;
                }
            }
            if (validateProp.IsMASK_MPExtra) {
                propIndex = 18;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.MPExtra; validateValue = validateProp.MPExtra;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.MPExtra += validateProp.MPExtra;
                }
            }
            if (validateProp.IsMASK_KillRewardMP) {
                propIndex = 19;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.KillRewardMP; validateValue = validateProp.KillRewardMP;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.KillRewardMP += validateProp.KillRewardMP;
                }
            }
            if (validateProp.IsMASK_CricalStrikeDamageRate) {
                propIndex = 20;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.CricalStrikeDamageRate; validateValue = validateProp.CricalStrikeDamageRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.CricalStrikeDamageRate += validateProp.CricalStrikeDamageRate;
                }
            }
            if (validateProp.IsMASK_CricalStrikeDamageAddRate) {
                propIndex = 21;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.CricalStrikeDamageAddRate; validateValue = validateProp.CricalStrikeDamageAddRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.CricalStrikeDamageAddRate += validateProp.CricalStrikeDamageAddRate;
                }
            }
            if (validateProp.IsMASK_CricalStrikeDamageReduceRate) {
                propIndex = 22;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.CricalStrikeDamageReduceRate; validateValue = validateProp.CricalStrikeDamageReduceRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.CricalStrikeDamageReduceRate += validateProp.CricalStrikeDamageReduceRate;
                }
            }
            if (validateProp.IsMASK_CureAllAddRate) {
                propIndex = 23;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.CureAllAddRate; validateValue = validateProp.CureAllAddRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.CureAllAddRate += validateProp.CureAllAddRate;
                }
            }
            if (validateProp.IsMASK_MoveSpeedRate) {
                propIndex = 24;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.MoveSpeedRate; validateValue = validateProp.MoveSpeedRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.MoveSpeedRate += validateProp.MoveSpeedRate;
                }
            }
            if (validateProp.IsMASK_AbsorbHP) {
                propIndex = 25;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.AbsorbHP; validateValue = validateProp.AbsorbHP;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.AbsorbHP += validateProp.AbsorbHP;
                }
            }
            if (validateProp.IsMASK_StealMP) {
                propIndex = 26;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.StealMP; validateValue = validateProp.StealMP;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.StealMP += validateProp.StealMP;
                }
            }
            // Indices go from 26 straight to 28 here; index 27 has no property in this method or
            // in ValidateProperty.
            if (validateProp.IsMASK_ReboundPhyAtt) {
                propIndex = 28;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.ReboundPhyAtt; validateValue = validateProp.ReboundPhyAtt;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.ReboundPhyAtt += validateProp.ReboundPhyAtt;
                }
            }
            if (validateProp.IsMASK_AbsorbPhyAtt) {
                propIndex = 29;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.AbsorbPhyAtt; validateValue = validateProp.AbsorbPhyAtt;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.AbsorbPhyAtt += validateProp.AbsorbPhyAtt;
                }
            }
            if (validateProp.IsMASK_AbsorbMagAtt) {
                propIndex = 30;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.AbsorbMagAtt; validateValue = validateProp.AbsorbMagAtt;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.AbsorbMagAtt += validateProp.AbsorbMagAtt;
                }
            }
            if (validateProp.IsMASK_AddAllSkillLv) {
                propIndex = 31;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.AddAllSkillLv; validateValue = validateProp.AddAllSkillLv;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.AddAllSkillLv += validateProp.AddAllSkillLv;
                }
            }
            if (validateProp.IsMASK_LaunchSkillInterval) {
                propIndex = 32;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.LaunchSkillInterval; validateValue = validateProp.LaunchSkillInterval;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.LaunchSkillInterval += validateProp.LaunchSkillInterval;
                }
            }
            if (validateProp.IsMASK_LaunchSkillIntervalRate) {
                propIndex = 33;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.LaunchSkillIntervalRate; validateValue = validateProp.LaunchSkillIntervalRate;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.LaunchSkillIntervalRate += validateProp.LaunchSkillIntervalRate;
                }
            }
            if (validateProp.IsMASK_HurtPoro) {
                propIndex = 34;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.hurtPoro; validateValue = validateProp.hurtPoro;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.hurtPoro += validateProp.hurtPoro;
                }
            }
            if (validateProp.IsMASK_DefPoro) {
                propIndex = 35;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.defPoro; validateValue = validateProp.defPoro;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.defPoro += validateProp.defPoro;
                }
            }
            if (validateProp.IsMASK_MagicHurtPoro) {
                propIndex = 36;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.magicHurtPoro; validateValue = validateProp.magicHurtPoro;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.magicHurtPoro += validateProp.magicHurtPoro;
                }
            }
            if (validateProp.IsMASK_MagicDefPoro) {
                propIndex = 37;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.magicDefPoro; validateValue = validateProp.magicDefPoro;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.magicDefPoro += validateProp.magicDefPoro;
                }
            }
            if (validateProp.IsMASK_CurePoro) {
                propIndex = 38;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.curePoro; validateValue = validateProp.curePoro;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.curePoro += validateProp.curePoro;
                }
            }
            if (validateProp.IsMASK_HealPoro) {
                propIndex = 39;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.healPoro; validateValue = validateProp.healPoro;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.healPoro += validateProp.healPoro;
                }
            }
            if (validateProp.IsMASK_CombatValue) {
                propIndex = 40;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.combatValue; validateValue = validateProp.combatValue;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.combatValue += validateProp.combatValue;
                }
            }
            // Indices 41 and 42 (rebirth time and rebirth count) are the last ones that
            // ValidateProperty checks as well. Indices 43 to 45 below are handled only by this
            // method.
            if (validateProp.IsMASK_RebirthTimeMS) {
                propIndex = 41;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.rebirthTimeMS; validateValue = validateProp.rebirthTimeMS;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.rebirthTimeMS += validateProp.rebirthTimeMS;
                }
            }
            if (validateProp.IsMASK_RebirthTimes) {
                propIndex = 42;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.rebirthTimes; validateValue = validateProp.rebirthTimes;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.rebirthTimes += validateProp.rebirthTimes;
                }
            }
            if (validateProp.IsMASK_ChangeBuffLifetime) {
                propIndex = 43;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.ChangeBuffLifetime; validateValue = validateProp.ChangeBuffLifetime;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.ChangeBuffLifetime += validateProp.ChangeBuffLifetime;
                }
            }
            if (validateProp.IsMASK_DeadAwardMP) {
                propIndex = 44;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.DeadAwardMP; validateValue = validateProp.DeadAwardMP;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.DeadAwardMP += validateProp.DeadAwardMP;
                }
            }
            // The boolean is compared as 1 or 0, so true against false reports 1 against 0. In the
            // delta branch it is assigned, not added, because a bool has no delta.
            if (validateProp.IsMASK_IsLaunchSkillAwardMP) {
                propIndex = 45;
                if (validateProp.IsValidateChange) {
                    maskProperty.Set(propIndex, false);
                    LocalValue = Prop.IsLaunchSkillAwardMP ? 1 : 0; validateValue = validateProp.IsLaunchSkillAwardMP ? 1 : 0;
                    DealPropError(propIndex, LocalValue, validateValue);
                }
                else {
                    maskProperty.Set(propIndex, true);
                    Prop.IsLaunchSkillAwardMP = validateProp.IsLaunchSkillAwardMP;
                }
            }
        }catch (Exception e) {
            Debuger.LogError(e);
        }
        
    }

    /// <summary>
    /// Compares each property from index 0 to 42 between Prop and mirrorProp. It calls the Lua
    /// function ValidateProperty with this unit, the index, the local value and the mirror value
    /// only when the values differ and the index bit is clear both here and in
    /// XUnit.LastMaskProperty. Unlike DealPropError, it does not check the battle's auto mode.
    /// </summary>
    public void ValidateProperty() {
        try {
            // Returns early when there is nothing to compare against or no companion object. An
            // inactive unit is also skipped.
            if (null == XUnit || !zoneUnit.IsActive || null == Prop || null == mirrorProp) {
                return;
            }
            int propIndex = 0,LocalValue = 0, validateValue = 0;
            
            propIndex = 0;
            LocalValue = this.Prop.HPMax; validateValue = this.mirrorProp.HPMax;
            // Example: Prop.HPMax 1200 and mirror 1000 with bit 0 clear in both masks lead to one
            // Lua call with (0, 1200, 1000). If a delta event had set bit 0, the difference is
            // ignored until a later check event clears the bit again.
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 1;
            LocalValue = this.Prop.PhysicsAttack; validateValue = this.mirrorProp.PhysicsAttack;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 2;
            LocalValue = this.Prop.PhysicsDefense; validateValue = this.mirrorProp.PhysicsDefense;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 3;
            LocalValue = this.Prop.MagicAttack; validateValue = this.mirrorProp.MagicAttack;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 4;
            LocalValue = this.Prop.MagicDefence; validateValue = this.mirrorProp.MagicDefence;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 5;
            LocalValue = this.Prop.CriticalStrike; validateValue = this.mirrorProp.CriticalStrike;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 6;
            LocalValue = this.Prop.CriticalStrikeRate; validateValue = this.mirrorProp.CriticalStrikeRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 7;
            LocalValue = this.Prop.CriticalStrikeDefense; validateValue = this.mirrorProp.CriticalStrikeDefense;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 8;
            LocalValue = this.Prop.CriticalStrikeDefenseRate; validateValue = this.mirrorProp.CriticalStrikeDefenseRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 9;
            LocalValue = this.Prop.RecoverHPStage; validateValue = this.mirrorProp.RecoverHPStage;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 10;
            LocalValue = this.Prop.HitRate; validateValue = this.mirrorProp.HitRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 11;
            LocalValue = this.Prop.DodgeRate; validateValue = this.mirrorProp.DodgeRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 12;
            LocalValue = this.Prop.AttackSpeedRate; validateValue = this.mirrorProp.AttackSpeedRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 13;
            LocalValue = this.Prop.ReducePhysicsDefense; validateValue = this.mirrorProp.ReducePhysicsDefense;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 14;
            LocalValue = this.Prop.ReduceMagicDefense; validateValue = this.mirrorProp.ReduceMagicDefense;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 15;
            LocalValue = this.Prop.RecoverMPStage; validateValue = this.mirrorProp.RecoverMPStage;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 16;
            LocalValue = this.Prop.MPMax; validateValue = this.mirrorProp.MPMax;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 17;
            LocalValue = this.Prop.MPMaxReduceRate; validateValue = this.mirrorProp.MPMaxReduceRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 18;
            LocalValue = this.Prop.MPExtra; validateValue = this.mirrorProp.MPExtra;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 19;
            LocalValue = this.Prop.KillRewardMP; validateValue = this.mirrorProp.KillRewardMP;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 20;
            LocalValue = this.Prop.CricalStrikeDamageRate; validateValue = this.mirrorProp.CricalStrikeDamageRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 21;
            LocalValue = this.Prop.CricalStrikeDamageAddRate; validateValue = this.mirrorProp.CricalStrikeDamageAddRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 22;
            LocalValue = this.Prop.CricalStrikeDamageReduceRate; validateValue = this.mirrorProp.CricalStrikeDamageReduceRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 23;
            LocalValue = this.Prop.CureAllAddRate; validateValue = this.mirrorProp.CureAllAddRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 24;
            LocalValue = this.Prop.MoveSpeedRate; validateValue = this.mirrorProp.MoveSpeedRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 25;
            LocalValue = this.Prop.AbsorbHP; validateValue = this.mirrorProp.AbsorbHP;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 26;
            LocalValue = this.Prop.StealMP; validateValue = this.mirrorProp.StealMP;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            // Index 28 follows 26 here as well, matching the indices assigned in
            // OnValidateProperty.
            propIndex = 28;
            LocalValue = this.Prop.ReboundPhyAtt; validateValue = this.mirrorProp.ReboundPhyAtt;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 29;
            LocalValue = this.Prop.AbsorbPhyAtt; validateValue = this.mirrorProp.AbsorbPhyAtt;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 30;
            LocalValue = this.Prop.AbsorbMagAtt; validateValue = this.mirrorProp.AbsorbMagAtt;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 31;
            LocalValue = this.Prop.AddAllSkillLv; validateValue = this.mirrorProp.AddAllSkillLv;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 32;
            LocalValue = this.Prop.LaunchSkillInterval; validateValue = this.mirrorProp.LaunchSkillInterval;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 33;
            LocalValue = this.Prop.LaunchSkillIntervalRate; validateValue = this.mirrorProp.LaunchSkillIntervalRate;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 34;
            LocalValue = this.Prop.hurtPoro; validateValue = this.mirrorProp.hurtPoro;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 35;
            LocalValue = this.Prop.defPoro; validateValue = this.mirrorProp.defPoro;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 36;
            LocalValue = this.Prop.magicHurtPoro; validateValue = this.mirrorProp.magicHurtPoro;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 37;
            LocalValue = this.Prop.magicDefPoro; validateValue = this.mirrorProp.magicDefPoro;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 38;
            LocalValue = this.Prop.curePoro; validateValue = this.mirrorProp.curePoro;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 39;
            LocalValue = this.Prop.healPoro; validateValue = this.mirrorProp.healPoro;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 40;
            LocalValue = this.Prop.combatValue; validateValue = this.mirrorProp.combatValue;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 41;
            LocalValue = this.Prop.rebirthTimeMS; validateValue = this.mirrorProp.rebirthTimeMS;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }

            propIndex = 42;
            LocalValue = this.Prop.rebirthTimes; validateValue = this.mirrorProp.rebirthTimes;
            if (LocalValue != validateValue && !maskProperty.Get(propIndex) && !XUnit.LastMaskProperty.Get(propIndex)) {
                XSanguoLuaEngine.Lua.getFunction("ValidateProperty").call(this, propIndex, LocalValue, validateValue);
            }
        }catch (Exception e) {
            Debuger.LogError(e);
        }
        

        
    }

    /// <summary>
    /// Builds the next expected HP from an event's flagged parts, in order: hit, absorb and rebound
    /// are added, lock replaces, modify is added, set replaces. The result is capped to
    /// mirrorProp.HPMax and floored at 0. Example: 80, hit -30 and absorb +10 give 60. A set of 150
    /// with HPMax 100 gives 100.
    /// </summary>
    void OnValidateHP(XSGValidateHPEvent validateHP) {
        try {                                 
            // Once expected HP has reached 0 it stays there: later events neither raise it nor set
            // IsValidateHP, so HP changes after death are not checked.
            if (CurrentValidateHP <= 0) {
                return;
            }
            // Arms the one-shot check that ValidateHP performs on the next real HP change.
            IsValidateHP = true;
            if (validateHP.IsMASK_Hit) {
                CurrentValidateHP += validateHP.hitHP;
            }
            if(validateHP.IsMASK_Absorb) {
                CurrentValidateHP += validateHP.absorbHP;
            }
            if (validateHP.IsMASK_Rebound) {
                CurrentValidateHP += validateHP.reboundHP;
            }
            // A lock discards any hit, absorb or rebound already added from this same event; a
            // modify part after it is still added on top.
            if (validateHP.IsMASK_Lock) {
                CurrentValidateHP = validateHP.lockHP;
            }
            if (validateHP.IsMASK_Modify) {
                CurrentValidateHP += validateHP.modifyHP;
            }
            if (validateHP.IsMASK_Set) {
                CurrentValidateHP = validateHP.setHP;
            }
            // Without a mirror there is no upper cap, only the floor at 0 below.
            if (mirrorProp.IsNotNull()) {
                CurrentValidateHP = Mathf.Min(CurrentValidateHP, mirrorProp.HPMax);
            }
            CurrentValidateHP = Mathf.Max(CurrentValidateHP, 0); 
        }catch (Exception e) {
            Debuger.LogError(e);
        }
    }

    /// <summary>
    /// Consumes the flag set by OnValidateHP, so each validate event checks at most one HP change.
    /// Example: last 100, expected 70, change 100 to 70 means no error. A change from 100 to 90
    /// reports (100, 90, 70). If oldHP is not 100, nothing is compared, and the baseline still
    /// moves to 70.
    /// </summary>
    void ValidateHP(int oldHP, int newHP) {
        try {
            // A change that arrives with no validate event pending is not checked and leaves
            // LastValidateHP untouched.
            if(!IsValidateHP || !zoneUnit.IsActive || null == XUnit) {
                return;
            }

            IsValidateHP = false;
            // Requiring oldHP to equal the last expected value limits the check to changes that
            // start from the agreed baseline. A change from any other value only resets the
            // baseline.
            if(oldHP.Equals(LastValidateHP) && !newHP.Equals(CurrentValidateHP)) {
                DealHPError(oldHP, newHP);
            }
            // The HP baseline is taken from the expected value, not from newHP.
            LastValidateHP = CurrentValidateHP;
        }catch (Exception e) {
            Debuger.LogError(e);
        } 
    }

    /// <summary>
    /// Works like OnValidateHP for MP, with the attack, hit, steal, kill reward, recover and skill
    /// parts added in that order, then set, then the cap and floor. Unlike HP, there is no early
    /// return when expected MP is 0. Example: 50, attack +10 and skill -40 give 20.
    /// </summary>
    void OnValidateMP(XSGValidateMPEvent validateMP) {
        try {                           
            IsValidateMP = true;

            if (validateMP.IsMASK_Attack) {
                CurrentValidateMP += validateMP.attackMP;
            }
            if(validateMP.IsMASK_Hit) {
                CurrentValidateMP += validateMP.hitMP;
            }
            if (validateMP.IsMASK_Steal) {
                CurrentValidateMP += validateMP.stealMP;
            }
            if(validateMP.IsMASK_KillReward) {
                CurrentValidateMP += validateMP.killRewardMP;
            }
            if(validateMP.IsMASK_Recover) {
                CurrentValidateMP += validateMP.recoverMP;
            }
            if (validateMP.IsMASK_Skill) {
                CurrentValidateMP += validateMP.skillMP;
            }
            // A set part replaces every amount added above from this event.
            if (validateMP.IsMASK_Set) {
                CurrentValidateMP = validateMP.setMP;
            }
            if (mirrorProp.IsNotNull()) {
                CurrentValidateMP = Mathf.Min(CurrentValidateMP, mirrorProp.MPMax);
            }
            CurrentValidateMP = Mathf.Max(CurrentValidateMP, 0);                                                       
        }catch (Exception e) {
            Debuger.LogError(e);
        }
    }

    /// <summary>
    /// Same one-shot comparison as ValidateHP, but this method does not require XUnit; DealMPError
    /// checks it before calling Lua.
    /// </summary>
    void ValidateMP(int oldMP, int newMP) {
        try {
            if (!IsValidateMP || !zoneUnit.IsActive) {
                return;
            }

            IsValidateMP = false;
            if(oldMP.Equals(LastValidateMP) && !newMP.Equals(CurrentValidateMP)) {              
                DealMPError(oldMP, newMP);
            }
            // As with HP, the new baseline is the expected value, so a reported mismatch does not
            // carry the observed MP forward.
            LastValidateMP = CurrentValidateMP;
        }catch (Exception e) {
            Debuger.LogError(e);
        }      
    }

    /// <summary>
    /// Passes this unit, the old and new HP and the expected HP to the Lua function ValidateHP.
    /// Nothing is called while the battle manager is in auto mode or XUnit is null.
    /// </summary>
    private void DealHPError(int oldHP, int newHP) {
        if (!Util.BattleMgr.isAuto && null != XUnit) {
            XSanguoLuaEngine.Lua.getFunction("ValidateHP").call(this, oldHP, newHP, CurrentValidateHP);
        }
    }

    /// <summary>
    /// MP counterpart of DealHPError; it calls the Lua function ValidateMP under the same auto-mode
    /// and XUnit conditions.
    /// </summary>
    private void DealMPError(int oldMP,int newMP) {
        if (!Util.BattleMgr.isAuto && null != XUnit) {
            XSanguoLuaEngine.Lua.getFunction("ValidateMP").call(this, oldMP, newMP, CurrentValidateMP);
        }
    }

    /// <summary>
    /// Called from the check branch of OnValidateProperty. It calls the Lua function
    /// OnValidateProperty, which is a different name from the one ValidateProperty uses. Equal
    /// values never reach Lua, because the inequality is tested again here.
    /// </summary>
    private void DealPropError(int propIndex,int LocalValue,int validateValue) {
        if (!Util.BattleMgr.isAuto && null != XUnit && LocalValue != validateValue) {
            XSanguoLuaEngine.Lua.getFunction("OnValidateProperty").call(this, propIndex, LocalValue, validateValue);
        }
    }

    /// <summary>
    /// Object ID from the zone unit; UnitName also appends it to tell apart units that share a
    /// template name.
    /// </summary>
    public int ID
    {
        get{
            return zoneUnit.ObjectID;
        }
    }

    /// <summary>
    /// Built as a side label chosen by whether Force is 0, then the template name, an underscore
    /// and the object ID. It is used in the lock-value message.
    /// </summary>
    public string UnitName
    {
        get{
            return (this.Force == 0 ? "我方" : "敌方") + zoneUnit.Info.Name + "_" + zoneUnit.ObjectID;
        }
    }

    /// <summary>
    /// Cached fraction, returned unchanged when zoneUnit is null. The float division never throws:
    /// a MaxHP of 0 yields infinity or NaN instead. Example: 250 of 1000 gives 0.25.
    /// </summary>
    private float mHPPercecent = 0;
    public float HPPercent
    {
        get{
            if (zoneUnit.IsNotNull())
            {
                mHPPercecent = ((float)zoneUnit.HP) / ((float)zoneUnit.MaxHP);
            }
            return mHPPercecent;
        }
    }

    /// <summary>
    /// Inactive units report 0 MP, whatever their MP field holds. Active units get MP divided by
    /// MaxMP, with the same float-division behaviour as HPPercent.
    /// </summary>
    private float mMPPercecent = 0;
    public float MPPercent
    {
        get{
            if (zoneUnit.IsNotNull())
            {
                if (zoneUnit.IsActive)
                {
                    mMPPercecent = ((float)zoneUnit.MP) / ((float)zoneUnit.MaxMP);
                }
                else
                {
                    mMPPercecent = 0;
                }
            }
            return mMPPercecent;
        }
    }

    /// <summary>
    /// Force 0 is treated as one side and every other value as the opposing side by Scale,
    /// Rotation, InitRotation and UnitName.
    /// </summary>
    public byte Force
    {
        get{
            return zoneUnit.Force;
        }
    }

    public int UnitTemlateID
    {
        get {
            return zoneUnit.Info.TemplateID;
        }
    }

    public float BodyScle
    {
        get {
            return zoneUnit.Info.BodyScale;
        }
    }

    /// <summary>
    /// Lazily taken from the unit template when nothing was set. Because of the as cast, Prop stays
    /// null if the template's properties are not XSangoUnitProperties, and it is then read again on
    /// the next access. Assigning null also brings back the template fallback.
    /// </summary>
    private XSangoUnitProperties prop = null;
    public XSangoUnitProperties Prop
    {
        get
        {
            if (null == prop)
            {
                prop = zoneUnit.Info.Properties as XSangoUnitProperties;
            }
            return prop;
        }
        set
        {
            prop = value;
        }
    }

    /// <summary>
    /// Set from big-skill launch and feature events in onDoEvent; only the launch flag raises
    /// OnBigSkillLaunchChange.
    /// </summary>
    public bool IsBigSkillCanLaunch = false;
    public bool IsBigSkillInFeature = false;
    /// <summary>
    /// Written only by the summon and rebirth events in onDoEvent; other code can read them but not
    /// set them.
    /// </summary>
    public bool IsSummon { get; private set; }
    public bool IsCanRebirth { get; private set; }

    /// <summary>
    /// Parameterless notifications; listeners read the new state from this object's fields and
    /// properties.
    /// </summary>
    public delegate void     Rebirth();
    public delegate void     OnMPChangeEvent();
    public delegate void     OnMasterSkillEvent();
    public delegate void     OnActionChangeEvent();
    public delegate void     OnBigSkillLaunchChangeEvent();

    public Rebirth OnRebirth;
    public OnMPChangeEvent OnMPChange;
    /// <summary>
    /// No code in this class raises OnMasterSkill; the other slots here are raised by onDoEvent or
    /// by the zone unit's action and MP callbacks.
    /// </summary>
    public OnMasterSkillEvent OnMasterSkill;
    public OnActionChangeEvent OnActionChange;
    public OnBigSkillLaunchChangeEvent OnBigSkillLaunchChange;
    public Action<int> OnModifyHP;
    public Action<int> OnModifyMP;
    public Action<XSGStatisticEvent> OnStatistic;
    public Action OnIntoNext;
    public Action OnSkillSpeedChange;
    public Action<XSGFlyWordTipsEvent> OnFlyWordTips;

    /// <summary>
    /// One-shot flag for HP: set by OnValidateHP and cleared by the next ValidateHP, whether or not
    /// a mismatch was found.
    /// </summary>
    public bool IsValidateHP;
    /// <summary>
    /// Expected HP after the most recent validate event, kept between 0 and the mirror's HPMax.
    /// </summary>
    public int CurrentValidateHP;
    /// <summary>
    /// Baseline that a real change's old HP must equal for the comparison to run. After every armed
    /// check it becomes the expected value.
    /// </summary>
    public int LastValidateHP;

    /// <summary>
    /// MP counterparts of the HP validation fields, used the same way by OnValidateMP and
    /// ValidateMP.
    /// </summary>
    public bool IsValidateMP;
    public int CurrentValidateMP;
    public int LastValidateMP;

    public bool IsBeginBattle = false;

    /// <summary>
    /// One bit per property index. A bit is set when a delta is applied locally and cleared when a
    /// check event arrives, and ValidateProperty skips any index whose bit is set.
    /// </summary>
    public BitSet64 maskProperty = default(BitSet64);
    /// <summary>
    /// 技能攻速
    /// </summary>
    public float skillSpeed = 0;
}
