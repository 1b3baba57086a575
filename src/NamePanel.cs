/*
 * Draws a unit's overhead HP and MP bars and the floating numbers and tips for damage, healing,
 * mana and buffs. setup must attach the unit before Start so the bars can be coloured by force.
 * Update then keeps the panel over the unit while a countdown runs, and every HP or MP refresh
 * restarts that countdown and shows the HP bar. creatNewNum obtains, places and animates each
 * floating label; the public show methods only pick font, size and text. Battle pause events
 * freeze the countdown.
 */
using UnityEngine;
using System;

/// <summary>
///Panel_BattlePlay信息显示
/// </summary>
public class NamePanel : NGUIExtraPanel<NamePanel>
{
    /*控件*/
    public NGUIExtraControl ctrlHP;
    public UISlider sldHP;
    public UISlider sliMP;
    public UISprite sprSldEffect;

    public UILabel labTemplate;

    public UIFont ourHurtFont;
    public UIFont enemyHurtFont;
    public UIFont tipsFont;
    public UIFont addHPNum;
    public UIFont addMPNum;
    public UIFont buffUp;
    public UIFont buffDown;
    public UIFont buffTips;

    /*参数*/
    public float HPHeightOffset = 0.5f;
    string greenHp = "sld_hp_1";
    string redHp = "sld_hp_2";
    /// <summary>
    /// Seconds left before the HP bar hides. It starts full, so the panel tracks the unit for its
    /// first 1.5 unpaused seconds, and showSld refills it.
    /// </summary>
    float showTime = 1.5f;
    float showTimeMax = 1.5f;
    private float hideTime;
    private bool isPause = false;

    private UnitMono unitMono;

    public static NamePanel Show()
    {
        return CreateShow(false, "panel_name", true);
    }

    public NamePanel setup(UnitMono unitMono)
    {
        this.unitMono = unitMono;

        return this;
    }

    void Start()
    {
        labTemplate.gameObject.SetActive(false);
        sldHP.gameObject.SetActive(false);

        if (unitMono == null) {
            return;
        }

        int force = unitMono.unit.Force;

        // Force 0 gets a green bar filling left to right, and force 1 a red bar filling right to
        // left; any other force keeps the prefab's settings.
        if (force == 0)
        {
            sldHP.foregroundWidget.GetComponent<UISprite>().spriteName = greenHp;
            sldHP.fillDirection = UIProgressBar.FillDirection.LeftToRight;
            sliMP.fillDirection = UIProgressBar.FillDirection.LeftToRight;
        }
        else if (force == 1)
        {
            sldHP.foregroundWidget.GetComponent<UISprite>().spriteName = redHp ;
            sldHP.fillDirection = UIProgressBar.FillDirection.RightToLeft;
            sliMP.fillDirection = UIProgressBar.FillDirection.RightToLeft;
        }
        
    }

    void OnEnable()
    {
        SignalSlot.BattlePauseEvent += OnBattlePauseEvent;
    }

    void OnDisable()
    {
        SignalSlot.BattlePauseEvent -= OnBattlePauseEvent;
    }

    private void OnBattlePauseEvent(bool isPause, bool isPauseFrame)
    {
        this.isPause = isPause;
    }

    void Update()
    {
        // While paused nothing runs, so the countdown freezes and the panel stops following the
        // unit.
        if( isPause)
        {
            return;
        }
        // Once time is up the bar is hidden and the panel stops moving until freshHPMP refills
        // showTime.
        if (showTime <= 0)
        {
            if (sldHP.gameObject.activeSelf)
            {
                sldHP.gameObject.SetActive(false);
            }
            return;
        }
        freshPosition();
        showTime -= Time.deltaTime;
    }

    /*刷新位置*/
    private void freshPosition()
    {
        if (unitMono == null || unitMono.tranNameBuff == null) {
            return;
        }

        if (unitMono.gameObject.activeInHierarchy)
        {
            freshHPMPSlider();

            // The anchor is raised by HPHeightOffset world units, 0.5 by default, before
            // conversion to NGUI local coordinates.
            Vector3 pos = unitMono.tranNameBuff.position;
            pos.y += HPHeightOffset;
            transform.localPosition = Util.GetNGUIPosition(pos);
        }
    }

    /*show hit hp*/
    public void showHurt(int hitPoint, bool isCritical)
    {
        if (hitPoint == 0)
        {
            return;
        }
        showHitHpNum(hitPoint, isCritical);
        freshHPMP();
    }

    /*显示伤害 感血*/
    private void showHitHpNum(int num, bool isCritical)
    {
        UILabel labNew = creatNewNum(0, 30, 1, true, 100, 0.3f);
        if (labNew == null)
        {
            return;
        }
        // Positive values are damage, shown in a font chosen by force. Negative values are
        // healing, so -25 is shown as +25 in the heal font.
        if (num > 0)
        {
            if (unitMono.unit.Force == 0)
            {
                labNew.bitmapFont = ourHurtFont;
            }
            else
            {
                labNew.bitmapFont = enemyHurtFont;
            }
            labNew.fontSize = 28;
            labNew.text = "-" + num;
        }
        else
        {
            labNew.bitmapFont = addHPNum;
            labNew.fontSize = 27;
            labNew.text = "+" + (-num);
        }

        TweenScale ts = labNew.gameObject.GetComponent<TweenScale>();
        // Critical hits grow to double size, others to one and a half.
        if (isCritical)
        {
            ts.to = new Vector3(2f, 2f, 1f);
        }
        else
        {
            ts.to = new Vector3(1.5f, 1.5f, 1f);
        }
        labNew.gameObject.SetActive(true);
        // Restarting picks up the new scale target, since creatNewNum has already started this
        // tween.
        ts.ResetToBeginning();
        ts.PlayForward();
    }

    /*share*/
    private UILabel creatNewNum(float fromX = 0, float fromY = 0, float time = 1, bool isSynic = true, float offsetY = 100, float delay = 0.3f)
    {
        // The time argument has no effect: every label fades and rises over 0.5 seconds.
        time = 0.5f;

        if (labTemplate == null)
        {
            return null;
        }

        // Labels come from PanelHeadTips rather than the template. The indexing below needs each
        // label to carry at least two TweenAlpha and two TweenPosition components.
        UILabel labNew = PanelHeadTips.Instance.ApplyLabel();

        labNew.transform.parent = labTemplate.transform.parent;
        Vector3 vec = new Vector3(fromX, fromY, 0f);
        Util.NormalizeClonePosition(labNew.transform, labTemplate.transform, false);

        // With isSynic false the label moves under the panel's parent. Its offset is shifted by
        // the template parent's and the panel's local positions, so it stays where it spawned
        // while the panel keeps following the unit.
        if (!isSynic)
        {
            vec += labTemplate.transform.parent.localPosition;
            labNew.transform.parent = base.transform.parent;
            vec.x += base.transform.localPosition.x;
            vec.y += base.transform.localPosition.y;
        }

        TweenAlpha[] ta = labNew.gameObject.GetComponents<TweenAlpha>();
        ta[1].duration = time;
        ta[1].delay =  delay;

        TweenPosition[] tp = labNew.gameObject.GetComponents<TweenPosition>();
        // The first position tween is pinned at the start point and the second rises offsetY from
        // it, e.g. from (0, 30, 0) to (0, 130, 0) over 0.5 seconds after a 0.3 second delay.
        tp[0].from = tp[0].to = tp[1].from = tp[1].to = vec;
        tp[1].to.y = tp[1].to.y + offsetY;
        tp[1].duration = time;
        tp[1].delay = delay;

        UITweener[] tws = labNew.GetComponents<UITweener>();

        // Every tweener, including the scale and alpha ones, is rewound and played so the label's
        // motion starts from the beginning.
        for (int i = 0; i < tws.Length; i++)
        {
            if (tws[i] != null)
            {
                tws[i].ResetToBeginning();
                tws[i].PlayForward();
            }
        }

        return labNew;
    }

    public void freshHPMP()
    {
        freshHPMPSlider();
        showSld();
    }

    /*刷新血条*/
    private void freshHPMPSlider()
    {
        float fHP = unitMono.XUnitDimic.HPPercent;
        float fMP = unitMono.XUnitDimic.MPercent;

        // The warning effect shows below a third of HP, e.g. at 0.30 but not at 0.40.
        bool isShowEffect = fHP < 0.33f;

        sprSldEffect.gameObject.SetActive(isShowEffect);
        sldHP.value = fHP;
        sliMP.value = fMP;
    }

    /*显示血条*/
    private void showSld()
    {
        // Refilling the countdown lets Update reposition the panel and keep the bar up for another
        // 1.5 seconds.
        showTime = showTimeMax;
        sldHP.gameObject.SetActive(true);
    }

    /*Stage  Of HP MP*/
    public void showAddHP(int num)
    {

        if (Util.BattleMgr.isShowLog)
        {
            Debug.Log("stage HP=" + num);
        }

        if (num == 0)
        {
            return;
        }

        freshHPMP();

        // isSynic is false, so these numbers stay where they appeared rather than moving with the
        // panel.
        UILabel labNew = creatNewNum(0, 40, 1, false, 100, 0.3f);
        if (labNew == null)
        {
            return;
        }
        // The sign is reversed from showHurt: negative values are HP loss and keep their own minus
        // sign, while positive values get a plus.
        if (num < 0)
        {
            if (unitMono.unit.Force == 0)
            {
                labNew.bitmapFont = ourHurtFont;
            }
            else
            {
                labNew.bitmapFont = enemyHurtFont;
            }
            labNew.fontSize = 28;
            labNew.text = num.ToString();
        }
        else
        {
            labNew.bitmapFont = addHPNum;
            labNew.fontSize = 27;
            labNew.text = "+" + num;
        }
        TweenScale ts = labNew.gameObject.GetComponent<TweenScale>();
        ts.to = new Vector3(1f, 1f, 1f); 

    }
    public void showAddMP(int num)
    {

        if (Util.BattleMgr.isShowLog)
        {
            Debug.Log("stage MP=" + num);
        }

        if (num == 0)
        {
            if (Util.BattleMgr.isShowLog)
            {
                Debug.Log("showAddMP num=" + num);
            }
            return;
        }

        // The label is created before the bars refresh, so unlike showAddHP a missing label
        // returns without refreshing them.
        UILabel labNew = creatNewNum(0, 0, 1, false, 100, 0.3f);
        if (labNew == null)
        {
            return;
        }

        freshHPMP();

        labNew.bitmapFont = addMPNum;
        labNew.fontSize = 27;
        if (num > 0)
        {
            labNew.text = "+" + num.ToString();
        }
        else
        {
            labNew.text = num.ToString();
        }
    }

    /*buff*/
    public void showTips(string tips)
    {
        // Any exception from creating or filling the label is logged instead of reaching the
        // caller.
        try
        {
            if (Util.BattleMgr.isShowLog) {
                Debug.Log("showTips=" + tips);
            }

            UILabel labNew = creatNewNum(0, 30, 1, true, 100, 0.3f);
            if (labNew == null)
            {
                return;
            }
            labNew.bitmapFont = tipsFont;
            labNew.fontSize = 30;
            labNew.text = tips;

        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
        
    }

    /*buff*/
    public void showBuffUp(string tips)
    {
        // Same as showTips apart from the buff-up font and size 24; showBuffDown and showBuffTips
        // below follow the same pattern.
        try
        {
            if (Util.BattleMgr.isShowLog) {
                Debug.Log("showTips=" + tips);
            }

            UILabel labNew = creatNewNum(0, 30, 1, true, 100, 0.3f);
            if (labNew == null)
            {
                return;
            }
            labNew.bitmapFont = buffUp;
            labNew.fontSize = 24;
            labNew.text = tips;

        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
        
    }
    public void showBuffDown(string tips)
    {
        try
        {
            if (Util.BattleMgr.isShowLog) {
                Debug.Log("showTips=" + tips);
            }

            UILabel labNew = creatNewNum(0, 30, 1, true, 100, 0.3f);
            if (labNew == null)
            {
                return;
            }
            labNew.bitmapFont = buffDown;
            labNew.fontSize = 24;
            labNew.text = tips;

        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
        
    }
    public void showBuffTips(string tips)
    {
        try
        {
            if (Util.BattleMgr.isShowLog) {
                Debug.Log("showTips=" + tips);
            }

            UILabel labNew = creatNewNum(0, 30, 1, true, 100, 0.3f);
            if (labNew == null)
            {
                return;
            }
            labNew.bitmapFont = buffTips;
            labNew.fontSize = 30;
            labNew.text = tips;

        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
        
    }
}
