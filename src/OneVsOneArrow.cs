using UnityEngine;

/// <summary>
/// The arrow shot in the one-on-one duel: OneVsOneUnit flies it with iTween, whose "oncomplete"
/// message arriveToDes lands here when it reaches its target; the arrow is then put away until
/// the next shot.
/// </summary>
public class OneVsOneArrow : MonoBehaviour
{
    void arriveToDes()
    {
        gameObject.SetActive(false);
    }
}
