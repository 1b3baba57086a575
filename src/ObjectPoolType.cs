/// <summary>
/// Pool a loaded object belongs to: the enemy side, our side, or objects kept for the whole game.
/// </summary>
public enum ObjectPoolType
{
    ENEMY,
    OUR,
    CONSTANT,
}
