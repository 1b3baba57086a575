/// <summary>
/// Kind of floating tip shown over a battle unit (SignalSlot.TipsEvent).
/// </summary>
public enum TipsType
{
    BUFF_TIPS,
    HP,
    MP,
    BUFF_UP,
    BUFF_DOWN,
    ANIMATER_SPEED,
    Words,
}
