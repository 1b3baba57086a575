/// <summary>
/// Repeat unit of a local notification; NoticeManager.add takes it as an int, where 0 means the
/// notification does not repeat.
/// </summary>
public enum NoticeIntervalUnit
{
    day = 1,
    week = 2,
}
