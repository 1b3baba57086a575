/*
 * Shows floating hit numbers, buff and status text above one fighter in a one-versus-one battle,
 * and keeps that fighter's HP text and slider up to date. Setup must run before Start, because
 * Start parents the anchor object to the unit. On each hit, showHurt moves the panel over the
 * unit's "Head_Buff" bone with resetHpPos, which projects that bone into NGUI space through
 * GetNGUIPosByTrasPos. It then spawns a cloned label through showHitHpNum and refreshes HP through
 * freshHP. Update hides the slider once the hideTime that freshHP set has passed.
 */
using UnityEngine;
using System;

public class OneVsOneNamePanel : NGUIExtraPanel<OneVsOneNamePanel>
{
    /// <summary>
    /// Assigned only by Setup; Start, resetHpPos and freshHP all dereference it.
    /// </summary>
    private OneVsOneUnit unit;
    /// <summary>
    /// Empty child of the unit placed on the head bone; its world position is what gets projected
    /// onto the UI.
    /// </summary>
    private GameObject anchorPoint;
    public NGUIExtraControl ctrlHP;//点击事件
    //血量
    public UILabel labHP;
    public UISlider sldHP;

    public UILabel labTemplate;//模板  
    public UILabel labTemplateParry;
    public UIFont hurtFont;//字体类
    public UIFont uiFont;
    public UIFont buffDown;
    public UIFont buffUp;
    bool isShow = false;//是否显示血量
    /// <summary>
    /// Absolute realtimeSinceStartup timestamp, set by freshHP to the time of the hit plus
    /// showTime.
    /// </summary>
    float hideTime;//多久后不显示血量
    /// <summary>
    /// World-space lift above the bone before projection; with the default 0.5, a bone at y=1.8 is
    /// projected from y=2.3.
    /// </summary>
    public float numberHeightOffset = 0.5f;
    float showTime = 1.0f;

	private void Start()
	{
        anchorPoint = new GameObject("anchorPoint");
        anchorPoint.transform.parent = unit.gameObject.transform;
        anchorPoint.transform.position = Util.getChildBone(unit.transform, "Head_Buff", Util.MatchPattern.Whole).position;

        // The templates stay inactive; only their clones are ever shown.
        labTemplate.gameObject.SetActive(false);
        labTemplateParry.gameObject.SetActive(false);
        labHP.gameObject.SetActive(false);
        sldHP.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        Debug.Log("OnDestroy");
        unit = null;
        anchorPoint = null;
    }

	private void Update()
	{
        // Uses unscaled real time, so Time.timeScale does not delay hiding.
        if (isShow && Time.realtimeSinceStartup > hideTime)
        {
            isShow = false;
            sldHP.gameObject.SetActive(false);
        }
    }

    public static OneVsOneNamePanel Show()
    {
        return OneVsOneNamePanel.CreateShow(false, "onevsone_panel_name", true, null, false, false);
	}

	public  OneVsOneNamePanel Setup(OneVsOneUnit unitMono)
	{
		unit = unitMono;  
        return this;
	} 

    //显示战斗buff伤害
    public void showHurt(ActionStruct action)
    {
        // Repositioning first makes the new label spawn over the unit's current head position.
        resetHpPos();
        showHitHpNum(action);
        freshHP(action);
    }

    void resetHpPos()
    {
        anchorPoint.transform.parent = unit.gameObject.transform;
        anchorPoint.transform.position = Util.getChildBone(unit.transform, "Head_Buff", Util.MatchPattern.Whole).position;
        // Moves the whole panel, so every label clone under it follows the unit.
        transform.position = GetNGUIPosByTrasPos(anchorPoint.transform.position + Vector3.up * numberHeightOffset);
    }

    //显示技能后续buff伤害
    public void showSoloSkillHurtNum(string desc)
    {
        resetHpPos();
        if (labTemplate == null)
            return;

        // The clone copies the template's parent, rotation, scale and local position, so it starts
        // exactly in the template's slot.
        UILabel showLabel = Instantiate(labTemplate) as UILabel;
        showLabel.bitmapFont = buffUp;
        showLabel.text = desc;
        showLabel.gameObject.SetActive(true);
        showLabel.transform.parent = labTemplate.transform.parent;
        showLabel.transform.rotation = labTemplate.transform.rotation;
        showLabel.transform.localScale = labTemplate.transform.localScale;
        showLabel.transform.localPosition = labTemplate.transform.localPosition;

        // The second TweenPosition on the clone is hooked so that, when it finishes, the clone's
        // object is destroyed and each popup removes itself.
        TweenPosition[] twenPos = showLabel.gameObject.GetComponents<TweenPosition>();
        if (twenPos == null)
            return;
        EventDelegate.Add(twenPos[1].onFinished, () =>
        {
            Destroy(twenPos[1].gameObject);
            return;
        });

    }

    //根据动作显示伤害
    public void showHitHpNum(ActionStruct action)
    {
        if (labTemplate == null)
            return;

        UILabel showLabel = Instantiate(labTemplate) as UILabel;
        // Priority: buff description first, then nonzero damage, then dodge; if none apply, the
        // clone keeps the template's font and text.
        if (action.damage.buff != null)
        {
            if (action.damage.redbg)
            {
                showLabel.bitmapFont = buffUp;
            }
            else
            {

                showLabel.bitmapFont = buffDown;
            }
            showLabel.text = action.damage.buff.desc;
        }
        else if (action.damage.damage != 0)
        {
            // Positive damage is shown as "-N" in hurtFont at size 30, for example damage 120
            // gives "-120"; negative damage keeps the template's font and text.
            if (action.damage.damage > 0)
            {
                showLabel.bitmapFont = hurtFont;
                showLabel.fontSize = 30;
                showLabel.text = "-" + action.damage.damage.ToString();
                // A crit enlarges the scale tween target to 2x instead of 1.5x.
                if (action.damage.crit)
                {
                    showLabel.gameObject.GetComponent<TweenScale>().to = new Vector3(2,2,1);
                }
                else
                {
                    showLabel.gameObject.GetComponent<TweenScale>().to = new Vector3(1.5f, 1.5f, 1f);
                }
            }

            // A parry adds a second label from labTemplateParry, but only inside the
            // nonzero-damage branch.
            if (action.Type == ACTION_TYPE.ACTION_P_PARRY)
            {
                UILabel parryLabel = Instantiate(labTemplateParry) as UILabel;
                parryLabel.bitmapFont = uiFont;
                parryLabel.text = "格挡";
                parryLabel.gameObject.SetActive(true);
                parryLabel.transform.parent = labTemplateParry.transform.parent;
                parryLabel.transform.rotation = labTemplateParry.transform.rotation;
                parryLabel.transform.localScale = labTemplateParry.transform.localScale;
                parryLabel.transform.localPosition = labTemplateParry.transform.localPosition;

                TweenPosition[] twenPosParry = parryLabel.gameObject.GetComponents<TweenPosition>();
                if (twenPosParry == null)
                    return;
                EventDelegate.Add(twenPosParry[1].onFinished, () =>
                {
                    Destroy(twenPosParry[1].gameObject);
                    return;
                });
            }
        }
        else if(action.Type == ACTION_TYPE.ACTION_P_DODGE)
        {
            showLabel.bitmapFont = uiFont;
            showLabel.text = "闪避";
        }
        showLabel.gameObject.SetActive(true);
        showLabel.transform.parent = labTemplate.transform.parent;
        showLabel.transform.rotation = labTemplate.transform.rotation;
        showLabel.transform.localScale = labTemplate.transform.localScale;
        showLabel.transform.localPosition = labTemplate.transform.localPosition;

        TweenPosition[] twenPos = showLabel.gameObject.GetComponents<TweenPosition>();
        if (twenPos == null)
            return;
        EventDelegate.Add(twenPos[1].onFinished, () =>
        {
            Destroy(twenPos[1].gameObject);
            return;
        });
        
    }


    public void freshHP(ActionStruct action) {
        int hp = unit.Player.Info.Hp;
        int maxHp = unit.Player.Info.MaxHp;

        // Negative HP is clamped to 0, so overkill reads "0/max".
        if (hp <= 0)
            hp = 0;

        labHP.text = string.Format("{0}/{1}",hp,maxHp);
        sldHP.gameObject.SetActive(false);//需求里血量不显示出来

        // For example, 30 of 120 HP gives 0.25.
        sldHP.value = (float)hp / (float)maxHp;
        isShow = true;
        // Every hit restarts the display window.
        hideTime = Time.realtimeSinceStartup + showTime;
    }


    public Vector3 GetNGUIPosByTrasPos(Vector3 position)
    {
        Vector3 nguiPos = Util.OneVsOneLocal.SceneEffect.cam.WorldToScreenPoint(position);
        // While cameraCenter is active, positions are projected through its ftf_cam instead of the
        // main cam, matching how Scene_Effect toggles these cameras.
        if (Util.OneVsOneLocal.SceneEffect.cameraCenter.activeSelf)
        {
            nguiPos = Util.OneVsOneLocal.SceneEffect.ftf_cam.WorldToScreenPoint(position);
        }
        // Clearing z before ScreenToWorldPoint on the UI camera keeps only the screen x and y.
        nguiPos.z = 0;
        nguiPos = Util.UICamera.camera.ScreenToWorldPoint(nguiPos);
        return nguiPos;
    }

    

}
