/*
 * Spawns floating hit-point numbers by cloning a hidden label template. Each clone is placed at a
 * given local position, and its position tween carries it upward before destroying it.
 */
using UnityEngine;



/// <summary>
///Panel_BattlePlay信息显示
/// </summary>
public class HitHPPanel : NGUIExtraPanel<HitHPPanel> {

    /*模板*/
    public UILabel labTemplate;

    /*static*/
    public static HitHPPanel Show() {
        return CreateShow(true, "panel_hit_num", true);
    }

    void Start() {
        labTemplate.gameObject.SetActive(false);
    }

    public void showHitHpNum(Vector3 begion, int hitHP,string name) {

        if (labTemplate == null) {
            return;
        }

        UILabel labNew = Object.Instantiate(labTemplate)as UILabel;
        labNew.name = name;
        // Start deactivates the template, so clones made after that start inactive and must be
        // switched on.
        labNew.gameObject.SetActive(true);
        labNew.transform.parent = labTemplate.transform.parent;
        labNew.transform.rotation = labTemplate.transform.rotation;
        labNew.transform.localScale = labTemplate.transform.localScale;
        labNew.transform.localPosition = begion ;
        labNew.text = hitHP.ToString();

        TweenPosition twenPos = labNew.gameObject.GetComponent<TweenPosition>();

        if (twenPos == null) {
            return;
        }

        twenPos.from = begion;
        // The label rises 150 units, e.g. from (10, 20, 0) to (10, 170, 0).
        twenPos.to = begion + Vector3.up * 150;

        EventDelegate.Add(twenPos.onFinished, () => {
            Destroy(twenPos.gameObject);
        });
    }

}
