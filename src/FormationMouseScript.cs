/*
 * Forwards mouse down, drag and up on a formation slot object to Formation3DManager, passing the
 * slot number parsed from the object's name.
 */
using UnityEngine;

public class FormationMouseScript : MonoBehaviour {

  void Start () 
  {

  }

  /// <summary>
  /// "plan3" gives 3; a name not starting with "plan" gives 0.
  /// </summary>
  private int getIndex()
  {
    string name = gameObject.transform.name;
    if(name.StartsWith("plan"))
    {
      return int.Parse(name.Substring("plan".Length));
    }

    return 0;
  }

  void OnMouseDown()
  {
    Formation3DManager.Instance.OnFormationPosMouseDown(getIndex());
  }

  void OnMouseDrag()
  {
    Formation3DManager.Instance.OnFormationPosMouseDrag(getIndex());
  }

  void OnMouseUp()
  {
    Formation3DManager.Instance.OnFormationPosMouseUp(getIndex());
  }

}
