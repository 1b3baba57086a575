/// <summary>
/// A task that runs on a time it is given (TimeTask): PanelBaseBattle advances its tasks with the
/// battle's own time and drops the ones that are over.
/// </summary>
public interface ITime
{
    bool IsOver();

    bool Pass(int passTimeMS);
}
