/*
 * Maps client zone objects onto Unity positions and rotations for display. Zone X is stretched
 * around 15 by the battle's aspect fit factor, zone Z becomes height, and zone Y becomes depth as
 * 20 minus Y. Facing is the zone direction in radians turned into a Y Euler angle in degrees, plus
 * 90. Spells reuse this mapping: cannon spells arc from where they were created to their target
 * cell, while other spells keep a fixed height and a sideways offset taken from their properties.
 */
using CommonAI.ZoneClient;
using UnityEngine;
using CommonAI.Zone;
using XSangoCommon.Plugin;

/// <summary>
/// Items use the base mapping unchanged.
/// </summary>
public class U3DZoneItem : U3DZoneObject
{
    public U3DZoneItem(ZoneItem zoneObject)
        : base(zoneObject)
    {
    }
}

public abstract class U3DZoneNode
{
    public abstract ZoneObject ZoneObject { get; }
    public abstract Vector3 Position { get; }
    public abstract Vector3 Rotate { get; }

    public abstract Quaternion Rotation { get; }

    public abstract Vector3 Scale { get; }

    public abstract float X { get; }
    public abstract float Y { get; }
    public abstract float Z { get; }

    public abstract float EulerX { get; }
    public abstract float EulerY { get; }
    public abstract float EulerZ { get; }
}

public class U3DZoneObject : U3DZoneNode
{
    private ZoneObject zoneObject;

    /// <summary>
    /// Reused and rewritten on every Position read; being a struct, Vector3 is returned to callers
    /// as a copy.
    /// </summary>
    private Vector3 position = new Vector3();
    private Vector3 rotate = new Vector3();

    public U3DZoneObject(ZoneObject zoneObject)
    {
        this.zoneObject = zoneObject;
    }

    /// <summary>
    /// Read from the battle manager on every access, so changes to the fit factor take effect at
    /// once.
    /// </summary>
    private float FitX
    {
        get
        {
            return Util.BattleMgr.aspectRatioFit;
        }
    }

    #region XSanguokhDemo.Scripts.Model.U3DZoneObject implementation

    public override ZoneObject ZoneObject
    {
        get
        {
            return zoneObject;
        }
    }

    public override Vector3 Position
    {
        get
        {   
            // Unlike the X, Y and Z properties, which return 0 when there is no zone object,
            // Position falls back to (1, 1, 1).
            if (zoneObject == null)
            {
                position = Vector3.one;
            }
            else
            {
                position.x = this.X;
                position.y = this.Y;
                position.z = 20f - zoneObject.Y;
            }

            return position;
        }
    }

    public override Vector3 Rotate
    {
        get
        {
            // A direction of 0 radians gives a Y angle of 90 degrees, and π/2 gives 180.
            float angle = Mathf.Rad2Deg * ZoneObject.Direction;
            angle += 90;
            Vector3 rotate = new Vector3(0, angle, 0);

            return rotate;
        }
    }

    public override Quaternion Rotation
    {
        get
        {
            return Quaternion.Euler(Rotate);
        }
    }

    public override Vector3 Scale
    {
        get
        {
            return Vector3.one;
        }
    }

    public override float X
    {
        get
        {
            if (zoneObject == null)
            {
                return 0.0f;
            }

            // Blends the fixed value 15 with zone X by the fit factor: a factor of 1 keeps X
            // unchanged, while a factor of 0.8 with X 25 gives 15·0.2 + 25·0.8 = 23.
            return 15f * (1 - FitX) + zoneObject.X * FitX;
        }
    }

    public override float Y
    {
        get
        {
            if (zoneObject == null)
            {
                return 0.0f;
            }

            return zoneObject.Z;
        }
    }

    public override float Z
    {
        get
        {
            if (zoneObject == null)
            {
                return 0.0f;
            }

            // Zone Y 5 gives a Unity depth of 15.
            return 20f - zoneObject.Y;
        }
    }

    public override float EulerX
    {
        get { return 0; }
    }

    public override float EulerY
    {
        get { return Mathf.Rad2Deg * ZoneObject.Direction + 90; }
    }

    public override float EulerZ
    {
        get { return 0; }
    }

    #endregion
}

public class U3DZoneSpell : U3DZoneObject
{
    public ZoneSpell zoneSpell;
    private SpellTemplate.MotionType motionType;
    private Vector3 launchStartPosition;
    private Vector3 launchEndPositio;
    private float launchHeight;

    public U3DZoneUnit unit;

    private float HeightOffset;
    private float WidthOffset;

    XSangoSpellProperties prop;

    /// <summary>
    /// Subscribes to the spell's events, so Dispose must be called to unsubscribe. The start
    /// position is fixed here at creation, and cannon spells take their end point from the target
    /// cell. The offsets add up only when the properties are XSangoSpellProperties.
    /// </summary>
    public U3DZoneSpell(ZoneSpell zoneSpell) : base(zoneSpell) {
        this.zoneSpell = zoneSpell;
        this.zoneSpell.OnDoEvent += onDoEvent;

        motionType = zoneSpell.Info.MType;
        launchHeight = zoneSpell.LaunchHeight;

        prop = zoneSpell.Info.Properties as XSangoSpellProperties;
        if (prop != null)
        {
            HeightOffset += prop.HeightOffset;
            WidthOffset += prop.WidthOffset;
        }

        launchStartPosition = currentPosition;

        switch (motionType)
        {
            case SpellTemplate.MotionType.Cannon:
                this.launchEndPositio = Util.GetU3DPosByUnitCell(zoneSpell.TargetPos);
                break;

            default:
                break;
        }

        unit = Util.BattleMgr.clientBattle.GetU3DUnitByID(zoneSpell.Sender.ObjectID);
    }

    public bool IsInFeature {
        get {
            // False when the sending unit could not be found.
            if (unit != null) {
                return unit.IsBigSkillInFeature;
            }
            return false;
        }
    }

    public void Dispose()
    {
        this.zoneSpell.OnDoEvent -= onDoEvent;
    }

    public override Vector3 Position
    {
        get
        {
            Vector3 pos = new Vector3();
            switch (motionType)
            {
                case SpellTemplate.MotionType.Cannon:
                    pos = freshCannonPos();
                    break;
                default:
                    pos = currentPosition;
                    // Non-cannon spells shift their depth by WidthOffset, adding it or subtracting
                    // it according to whether the rotation falls in the 0 to 180 range, and fly at
                    // the fixed height launchHeight plus HeightOffset.
                    if (TransformExtensions.IsZInRange(this.Rotate, 0f, 180f))
                    {
                        pos.z = pos.z + WidthOffset;
                    }
                    else
                    {
                        pos.z = pos.z - WidthOffset;
                    }

                    pos.y = launchHeight + HeightOffset;
                    break;
            }
            
            return pos;
        }
    }

    public override Quaternion Rotation
    {
        get
        {
            Vector3 eulerAngles = Rotate;
            switch (motionType)
            {
                case SpellTemplate.MotionType.Cannon:
                    // angleX is updated only inside freshCannonPos, which Position calls, so
                    // reading Rotation before Position uses the previous pitch.
                    eulerAngles.x = angleX;
                    break;
            }

            return Quaternion.Euler(eulerAngles);
        }
    }
    private float angleX;
    /// <summary>
    /// 重炮抛物线动作
    /// </summary>
    private Vector3 freshCannonPos()
    {
        // progress is the distance travelled divided by the full distance, clamped to 0 to 1.
        // Height falls linearly from launchHeight to 0, and an arc is added when ParabolaHeight is
        // set: launchHeight 2, ParabolaHeight 3 and progress 0.5 give 2·0.5 + 3·1 = 4, with pitch
        // 0, while the pitch runs from -45 to 45 degrees over the flight.
        float maxDistance = Vector3.Distance(launchStartPosition, launchEndPositio);
        float curDistance = Vector3.Distance(launchStartPosition, currentPosition);

        float progress = Mathf.Clamp01(curDistance / maxDistance);

        float offsetY = launchHeight * (1 - progress);

        float ParabolaHeight = zoneSpell.Info.ParabolaHeight;

        if (ParabolaHeight != 0)
        {
            //抛物线动作
            offsetY += ParabolaHeight * Mathf.Sin(progress * Mathf.PI);
            angleX = 90 * progress - 45;
        }
        else
        {
            //直线动作， 通过tan(angle)=y/x， 求当前点的angle，以切线形式显示飞弹角度
            angleX = (Mathf.Atan(launchHeight / maxDistance) * 180 / Mathf.PI);
        }

        return currentPosition + Vector3.up * offsetY;
    }

    private Vector3 currentPosition
    {
        // The plain zone mapping from the base class, which gives the spell's current ground
        // position.
        get { return base.Position; }
    }

    private void onDoEvent(ObjectEvent e)
    {
        // Only unit effect events are handled, by logging the effect name through the error log;
        // all other events are ignored.
        if (e is UnitEffectEvent)
        {
            Debuger.LogError((e as UnitEffectEvent).effect.Name);
        }
    }
}
