/*
 * Drives the one-on-one duel screen. It fills both fighters' names, power, stars, portraits and
 * frames from Util.OneVsOneLocal, scales their HP and anger bars, shows talk bubbles, and handles
 * the skip, attack, defence, trick and big-skill buttons. When the player uses a button while a
 * recording is being made, the handler asks OneVsOneLocal to act and stores a code (-1, -2, -3 or
 * 4) in SoloReport.controlOrder, keyed by battle_time. During replay, FixedUpdate advances
 * battle_time, finds that key and calls the matching play* method, which repeats the action
 * without the player-side checks. InitUi reads both players from OneVsOneLocal directly, so they
 * must exist before it runs.
 */
using com.GardeVan.Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class OneVsOneUI : NGUIExtraPanel<OneVsOneUI>
{
    /// = 单挑界面控件 =

    public NGUIExtraButton name_left_img;

    public NGUIExtraButton name_right_img;

    public NGUIExtraButton value_left_img;

    public NGUIExtraButton value_right_img;

    public NGUIExtraButton value_title_left_img;

    public NGUIExtraButton value_title_right_img;

    public NGUIExtraButton head_left;

    public NGUIExtraButton head_right;

    public NGUIExtraIconButton2 head_left_kuang;

    public NGUIExtraIconButton2 head_ritht_kuang;

    public GameObject head_star_left;

    public GameObject head_star_right;

    public UISprite hp_left;

    public UISprite hp_right;

    public UISprite anger_left;

    public UISprite anger_right;

    public GameObject obj_left;

    public GameObject obj_right;

    public GameObject talkLeft;

    public GameObject talkRight;

    public UILabel talkLeft_detail;

    public UILabel talkRight_detail;

    public GameObject talkCenter;

    public UISprite talkCenter_bg;

    public UILabel talkCenter_detail;

    public UILabel timeCount;

    public NGUIExtraButton btnSkipDefy;

    public NGUIExtraButton btnSkip;

    public NGUIExtraButton btnAtt;

    public NGUIExtraButton btnDef;

    public NGUIExtraButton btnTrick;

    public NGUIExtraButton btnBigSkill;

    public GameObject btns;

    public GameObject btnsPos;

    private float battle_time;

    private GameObject btnEffect;

    public GameObject btnEffectBig;

    /// <summary>
    /// Full-size scale of the HP bars; refreshHpAnger multiplies only its x by the fill fraction.
    /// </summary>
    Vector3 defaultHp = new Vector3(1, 1, 1);

    /// <summary>
    /// Full-size scale of the anger bars, used the same way as defaultHp.
    /// </summary>
    Vector3 defaultAnger = new Vector3(1, 1, 1);

    /// <summary>
    /// Normal text color for power values and titles, passed to Util.SetNGUITextureForString.
    /// </summary>
    uint vulue_color = 0xeae8c5ff;

    uint value_border_color = 0x000000ff;

    /// <summary>
    /// Text color used when a fighter's current power has dropped below its base Info.Power.
    /// </summary>
    uint value_power_down_color = 0xfe0000ff;

    /// <summary>
    /// Text size used by setText for every rendered name and value.
    /// </summary>
    float textsize = 24f;

    public OneVsOneUI()
        : base()
    { }

    public static OneVsOneUI Show()
    {
        // Creates and shows the panel through the NGUIExtraPanel base, using the "onevsone"
        // resource name.
        return NGUIExtraPanel<OneVsOneUI>.CreateShow(true, "onevsone", true, null, false, false);
    }

    protected override void starting()
    {
        base.starting();

        // At startup the skip-opening-talk button is shown and the skip-battle button is hidden;
        // ShowPlayRecSkipBtn then adjusts both if a replay is playing.
        btnSkipDefy.gameObject.SetActive(true);
        btnSkipDefy.clickCallbacks.Add(this.onBtnSkipDefyClicked);
        
        btnSkip.gameObject.SetActive(false);
        btnSkip.clickCallbacks.Add(this.onBtnSkipClicked);
        this.ShowPlayRecSkipBtn();

        // Each control button routes to its player handler; replay actions go through the separate
        // play* methods instead.
        btnAtt.clickCallbacks.Add(this.onBtnAttBuff);
        btnDef.clickCallbacks.Add(this.onBtnDefBuff);
        btnTrick.clickCallbacks.Add(this.onBtnTrick);
        btnBigSkill.clickCallbacks.Add(this.onBtnBigSkill);
    }

    /// <summary>
    /// Refreshs the hp anger
    /// Must between 0.0f ~ 1.0f
    /// </summary>
    /// <param name="scale"> 精度</param>
    /// <param name="pos"> 左边还是右边</param>
    /// <param name="type"> 武将数值的类型</param>
    public void refreshHpAnger(float scale, POS_TYPE pos, VALUE_TYPE type)
    {
        // For HP and anger, scale is a fill fraction: 0 hides the bar, and any other value sets
        // the x scale to default.x * scale, so 0.5 gives localScale (0.5, 1, 1). For power, scale
        // is the current power value itself and is printed as text.
        if (pos == POS_TYPE.POS_LEFT)
        {
            if (type == VALUE_TYPE.VALUE_HP)
            {
                // The bar is hidden rather than scaled to zero width when the fraction is exactly
                // 0.
                if (scale == 0.0f)
                {
                    hp_left.gameObject.SetActive(false);
                }
                else
                {
                    hp_left.gameObject.SetActive(true);
                    hp_left.gameObject.transform.localScale = new Vector3(defaultHp.x * scale, defaultHp.y, defaultHp.z);
                }
            }
            else if (type == VALUE_TYPE.VALUE_ANGER)
            {
                if (scale == 0.0f)
                {
                    anger_left.gameObject.SetActive(false);
                }
                else
                {
                    anger_left.gameObject.SetActive(true);
                    anger_left.gameObject.transform.localScale = new Vector3(defaultAnger.x * scale, defaultAnger.y, defaultAnger.z);
                }
            }
            else if (type == VALUE_TYPE.VALUE_POWER)
            {
                String text = scale.ToString();
                // Current power at or above the base Info.Power keeps the normal color, while
                // anything lower uses the power-down color; with base 80, a value of 80 or 95
                // draws normally and 75 draws with the power-down color.
                if (Util.OneVsOneLocal.GetPlayerByPos(pos).Info.Power <= scale)
                {                
                    setText(value_left_img, text, vulue_color, value_border_color);
                }
                else
                {
                    setText(value_left_img, text, value_power_down_color, value_border_color);
                }
            }
        }
        else if (pos == POS_TYPE.POS_RIGHT)
        {
            if (type == VALUE_TYPE.VALUE_HP)
            {
                if (scale == 0.0f)
                {
                    hp_right.gameObject.SetActive(false);
                }
                else
                {
                    hp_right.gameObject.SetActive(true);
                    hp_right.gameObject.transform.localScale = new Vector3(defaultHp.x * scale, defaultHp.y, defaultHp.z);
                }
            }
            else if (type == VALUE_TYPE.VALUE_ANGER)
            {
                if (scale == 0.0f)
                {
                    anger_right.gameObject.SetActive(false);
                }
                else
                {
                    anger_right.gameObject.SetActive(true);
                    anger_right.gameObject.transform.localScale = new Vector3(defaultAnger.x * scale, defaultAnger.y, defaultAnger.z);
                }
            }
            else if (type == VALUE_TYPE.VALUE_POWER)
            {
                String text = scale.ToString();
                // Same color rule as the left side, compared against the right player's base
                // power.
                if (Util.OneVsOneLocal.GetPlayerByPos(pos).Info.Power <= scale)
                {
                    setText(value_right_img, text, vulue_color, value_border_color);
                }
                else
                {
                    setText(value_right_img, text, value_power_down_color, value_border_color);
                }
            }
        }
    }

    /// <summary>
    /// Sets the head star.
    /// </summary>
    /// <param name="obj">Object.</param>
    /// <param name="num">Number.</param>
    private void setHeadStar(GameObject obj, int num)
    {
        // Only the child whose name ends in the digit num stays active; with num 3, a child named
        // "star3" is shown and all others are hidden.
        foreach(Transform child in obj.gameObject.transform)
        {
            String last_word = child.gameObject.name.Substring(child.gameObject.name.Length - 1, 1);
            // int.Parse throws when a child's name does not end in a digit, and only the last
            // character is read, so stars beyond 9 cannot be told apart.
            int last_num = int.Parse(last_word);
            if(last_num == num)
            {
                child.gameObject.SetActive(true);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 关闭聊天界面
    /// </summary>
    /// <param name="pos">左边还是右边.</param>
    public void closeTalk(POS_TYPE pos)
    {
        // Hides that side's bubble and shows that side's obj; the center panel is hidden whichever
        // side is closed.
        if(pos == POS_TYPE.POS_RIGHT)
        {
            talkRight.SetActive(false);
            obj_right.gameObject.SetActive(true);
        }
        else
        {
            talkLeft.SetActive(false);
            obj_left.gameObject.SetActive(true);
        }
        talkCenter.SetActive(false);
    }

    private void setHeroNameImg(NGUIExtraButton lable, QualityColor color, String name)
    {
        // Maps the quality color to a fixed text color; qualities other than Blue, Violet, Orange
        // and Green use uint.MaxValue.
        uint col_out = uint.MaxValue;
        if (color == QualityColor.Blue)
        {
            col_out = 0x01deffff;
        }
        else if (color == QualityColor.Violet)
        {
            col_out = 0xf601ffff;
        }
        else if (color == QualityColor.Orange)
        {
            col_out = 0xffbb04ff;
        }
        else if (color == QualityColor.Green)
        {
            col_out = 0x3cff00ff;
        }
        else
        {
            col_out = uint.MaxValue;
        }


        setText(lable, name, col_out, value_border_color);
    }

    private void setHeadIcon(NGUIExtraButton head, String icon)
    {
        // Loads the portrait by name from the /icons/spicon/ folder and applies it through the
        // image-mask shader.
        Util.SetNGUITexture(head.texIcon, LoaderUtils.LoadImage("/icons/spicon/", icon), "iPhone/MFUI_ImageMask");
    }

    /// <summary>
    /// Sets the text.
    /// </summary>
    /// <param name="text">NGUIExtraButton.</param>
    /// <param name="textString">要设置的字符串.</param>
    /// <param name="color">图片颜色.</param>
    private void setText(NGUIExtraButton text, String textString, uint color, uint borderColor)
    {
        // Renders the string into the button's texIcon texture rather than a label, using the
        // shared text size with fill and border colors.
        Util.SetNGUITextureForString(text.texIcon, textString, this.textsize, color, borderColor);
    }

    /// <summary>
    /// 初始化ui界面上的数据
    /// </summary>
    public void InitUi()
    {
        // Resets the screen for a new duel: the control buttons are hidden and disabled, the skip
        // buttons go back to their starting state, and the battle clock restarts at 0.
        HideControlBtns();
        btnSkipDefy.gameObject.SetActive(true);
        btnSkip.gameObject.SetActive(false);
        this.ShowPlayRecSkipBtn();
        btnAtt.Enable = false;
        btnDef.Enable = false;
        btnTrick.Enable = false;
        btnBigSkill.Enable = false;
        // battle_time is the key for recorded and replayed actions, so it must start at 0 for both
        // recording and playback.
        battle_time = 0.0f;

        talkLeft.SetActive(false);
        talkRight.SetActive(false);
        talkCenter.SetActive(false);

        // Anger bars start hidden (fraction 0); HP bars take each player's current HpScale.
        refreshHpAnger(0.0f, POS_TYPE.POS_LEFT, VALUE_TYPE.VALUE_ANGER);
        refreshHpAnger(0.0f, POS_TYPE.POS_RIGHT, VALUE_TYPE.VALUE_ANGER);
        refreshHpAnger(Util.OneVsOneLocal.GetPlayerByPos(POS_TYPE.POS_LEFT).Info.HpScale, POS_TYPE.POS_LEFT, VALUE_TYPE.VALUE_HP);
        refreshHpAnger(Util.OneVsOneLocal.GetPlayerByPos(POS_TYPE.POS_RIGHT).Info.HpScale, POS_TYPE.POS_RIGHT, VALUE_TYPE.VALUE_HP);

        PlayerStruct left = Util.OneVsOneLocal.GetPlayerByPos(POS_TYPE.POS_LEFT);
        setHeroNameImg(this.name_left_img, left.Info.Qcolor, left.Info.Name);

        // Both power titles use the same fixed text; the power numbers start from each player's
        // base Info.Power.
        setText(this.value_title_left_img, "武力", vulue_color, value_border_color);

        String str_left_power = left.Info.Power.ToString();
        setText(this.value_left_img, str_left_power, vulue_color, value_border_color);

        setHeadStar(this.head_star_left, left.Info.Star);
        setHeadIcon(this.head_left, left.Info.headIcon);
        setHeadIconKuang(this.head_left_kuang, left.Info.Qcolor, left.Info.ColorLevel, left.Info.BreakLevel);

        PlayerStruct right = Util.OneVsOneLocal.GetPlayerByPos(POS_TYPE.POS_RIGHT);
        setHeroNameImg(this.name_right_img, right.Info.Qcolor, right.Info.Name);

        setText(this.value_title_right_img, "武力", vulue_color, value_border_color);
        
        String str_right_power = right.Info.Power.ToString();
        setText(this.value_right_img, str_right_power, vulue_color, value_border_color);
        setHeadStar(this.head_star_right, right.Info.Star);
        setHeadIcon(this.head_right, right.Info.headIcon);
        setHeadIconKuang(this.head_ritht_kuang, right.Info.Qcolor, right.Info.ColorLevel, right.Info.BreakLevel);

        #region control btn diff effect
        // The effects load asynchronously through the object pool, and the null checks keep a
        // repeat InitUi from loading them again. Until a callback arrives, the effect fields stay
        // null and every effect call is skipped.
        if (btnEffect == null)
        {
            ObjectPoolMgr.Instance.LoadObjecPoolData("/res/xSanguo/effect/UI_dantiao_gongji_01.assetBundles", this.onSoloBundleLoadBack, ObjectPoolType.ENEMY);
        }

        if (btnEffectBig == null)
        {
            ObjectPoolMgr.Instance.LoadObjecPoolData("/res/xSanguo/effect/UI_dantiao_bisha01.assetBundles", this.onSoloBundleLoadBackBig, ObjectPoolType.ENEMY);
        }
        #endregion

        // Turns on the camera that renders the button effects; the effects are moved to that
        // camera's layer when they load.
        Util.ShowUIEffectCamera(true);
    }

    public void onSoloBundleLoadBackBig(string error, ObjectPoolData objectPoolData)
    {
        // On failure the error is logged, and btnEffectBig stays null, so the big-skill effect is
        // never shown.
        if (error != null || objectPoolData == null)
        {
            Debuger.LogError(error);
        }
        else
        {
            btnEffectBig = objectPoolData.Apply() as GameObject;

            // The instance is detached and activated, every descendant is moved to the UI effect
            // camera layer, and the "qudong_b" child is placed at the world origin. The object is
            // then parented under OneVsOneLocal.root and left inactive until CheckBigSkillBtn
            // shows it.
            btnEffectBig.transform.parent = null;
            btnEffectBig.SetActive(true);
            foreach (Transform child in btnEffectBig.GetComponentsInChildren<Transform>())
            {
                child.gameObject.layer = Util.GetUIEffectCameraLayer();

                if (child.gameObject.name == "qudong_b")
                {
                    child.gameObject.transform.position = new Vector3(0, 0, 0);
                }
            }
            btnEffectBig.transform.parent = Util.OneVsOneLocal.root.transform;
            btnEffectBig.SetActive(false);
        }
    }

    public void onSoloBundleLoadBack(string error, ObjectPoolData objectPoolData)
    {
        // Same setup as onSoloBundleLoadBackBig, for the attack/defence/trick effect, with
        // "qudong_a" as the child placed at the origin.
        if (error != null || objectPoolData == null)
        {
            Debuger.LogError(error);
        }
        else
        {
            btnEffect = objectPoolData.Apply() as GameObject;
            btnEffect.transform.parent = null;
            btnEffect.SetActive(true);
            foreach (Transform child in btnEffect.GetComponentsInChildren<Transform>())
            {
                child.gameObject.layer = Util.GetUIEffectCameraLayer();
                
                if (child.gameObject.name == "qudong_a")
                {
                    child.gameObject.transform.position = new Vector3(0, 0, 0);
                }
            }
            btnEffect.transform.parent = Util.OneVsOneLocal.root.transform;
            btnEffect.SetActive(false);
        }
    }
    
    /// <summary>
    /// 设置头像外框
    /// </summary>
    /// <param name="head">头像icon.</param>
    /// <param name="color">颜色.</param>
    /// <param name="colorLevel">颜色等级.</param>
    /// <param name="breakLevel">突破等级</param>
    private void setHeadIconKuang(NGUIExtraIconButton2 head, QualityColor color, int colorLevel, int breakLevel)
    {
        // Any exception from the quality config lookups is caught and logged, so a bad quality or
        // level does not stop InitUi part-way.
        try
        {
            Util.SetNGUITexture(head.texIcon, GameConfigManager.Instance.qualityMapConfig.GetImageByQuality(color), "iPhone/MFUI_ImageMask");
            // The frame image depends on the quality color (as an int) together with the color
            // level and break level.
            Util.SetNGUITexture(head.headFrame, GameConfigManager.Instance.qualityMapConfig.GetPlusImage((int)color, colorLevel, breakLevel), "iPhone/MFUI_ImageMask");
        }
        catch(Exception text)
        {
            Debuger.LogError(text.ToString());
        }
    }

    /// <summary>
    /// 拿到一个玩家的聊天内容
    /// </summary>
    /// <param name="pos">区分的标志</param>
    /// <param name="content">要聊天内容.</param>
    public void showTalk(POS_TYPE pos, String content, String center_content)
    {
        // For a side, that side's bubble and obj are shown, and non-empty center text is stored,
        // but the center panel is set inactive. Only POS_CENTER makes the center panel visible.
        talkCenter_bg.spriteName = "accept_bg";
        if(pos == POS_TYPE.POS_LEFT)
        {
            talkLeft.SetActive(true);
            talkLeft_detail.text = content;

            if(!String.IsNullOrEmpty(center_content))
            {
                talkCenter_detail.text = center_content;
                talkCenter.SetActive(false);
            }
            obj_left.SetActive(true);
        }
        else if(pos == POS_TYPE.POS_RIGHT)
        {
            talkRight.SetActive(true);
            talkRight_detail.text = content;
            if(!String.IsNullOrEmpty(center_content))
            {
                talkCenter_detail.text = center_content;
                talkCenter.SetActive(false);
            }
            obj_right.SetActive(true);
        }
        else if(pos == POS_TYPE.POS_CENTER)
        {
            talkCenter_detail.text = center_content;
            talkCenter.SetActive(true);
        }
    }

    public void ShowRealSkipBtn()
    {
        // Swaps the skip-opening-talk button for the skip-battle button, then lets replay rules
        // override that.
        btnSkipDefy.gameObject.SetActive(false);
        btnSkip.gameObject.SetActive(true);
        this.ShowPlayRecSkipBtn();
    }

    #region 监听button--单挑界面控件

    /// <summary>
    /// 监听略过开场对白的button
    /// </summary>
    /// <param name="sender">Sender.</param>
    private void onBtnSkipDefyClicked(NGUIExtraControl sender)
    {
        // The click sound plays before the checks, so it is heard even when the skip is refused.
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
        if(Util.OneVsOneLocal.PlayingRec)
        {
            return;
        }

        var str = LangManager.GetMsg(LangMsgType.UI, "solo_tip_level_1");
        // The required level comes from the language table and is parsed as a short; a non-numeric
        // entry makes short.Parse throw.
        short levelLimit = short.Parse(str);
        if (GameDataManager.Instance.roleData.roleView.level < levelLimit)
        {
            // The toast shows the required level, formatted into the message template.
            Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.UI, "solo_tip_1"), levelLimit));
            return;
        }

        this.ShowRealSkipBtn();
        Util.OneVsOneLocal.SkipDefyTalk();
    }

    /// <summary>
    /// 播放可以跳过开场对白
    /// </summary>
    public void PlaySkipDefy()
    {
        // Same result as a successful skip click, but with no replay or level check.
        this.ShowRealSkipBtn();
        Util.OneVsOneLocal.SkipDefyTalk();
    }

    public void PlaySkip()
    {
        // Ends the combat at once and hides the controls, without the replay, pause or level
        // checks of onBtnSkipClicked.
        Util.OneVsOneLocal.CombatOver(true);
        this.HideControlBtns();
    }

    /// <summary>
    /// 监听 略过战斗 的button
    /// </summary>
    /// <param name="sender">Sender.</param>
    private void onBtnSkipClicked(NGUIExtraControl sender)
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");

        // During a replay, skipping is blocked only when Util.notSkipSoloReport is set.
        if(Util.OneVsOneLocal.PlayingRec && Util.notSkipSoloReport)
            return;

        // isGuild returns true while the battle is paused, so skipping is refused during a pause.
        if(isGuild(GUIDE_BTN_TYPE.GUIDE_BTN_SKIP))
        {
            return;
        }

        var str = LangManager.GetMsg(LangMsgType.UI, "solo_tip_level_2");
        short levelLimit = short.Parse(str);
        if (GameDataManager.Instance.roleData.roleView.level < levelLimit)
        {
            Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.UI, "solo_tip_2"), levelLimit));
            return;
        }
        // The skip ends combat through CombatOver(true) and removes the controls.
        Util.OneVsOneLocal.CombatOver(true);
        this.HideControlBtns();
    }

    /// <summary>
    /// 设置 单挑绝杀技能 的button是否可用
    /// </summary>
    /// <param name="show">是否可用.</param>
    public void CheckBigSkillBtn(bool show)
    {
        // The effect is placed on the button's screen position with z set to 0, converted into the
        // effect camera's space.
        btnBigSkill.Enable = show;
        if(btnEffectBig != null)
        {
            btnEffectBig.SetActive(show);
            Vector3 pos = Util.GetScrenPos(btnBigSkill.transform.position);

            pos.z = 0.0f;

            btnEffectBig.transform.position = Util.ConvertToUIEffectCameraPos(pos);
            
            if(show)
            {
                // In PVP modes the manual big-skill button only shows a toast, so the skill fires
                // automatically as soon as it becomes available.
                if(Util.BattleMgr.isPVP || Util.BattleMgr.isMonthPVP)
                {
                    playBigSkill();
                }
            }
        }
    }

    /// <summary>
    /// 动画结束处理
    /// </summary>
    public void DoPosTweenOver()
    {
        // Ends the slide-in by setting the tween duration to 0 and snapping the button group to
        // the btnsPos position.
        btns.GetComponentInChildren<TweenPosition>().duration = 0.0f;
        btns.transform.localPosition = btnsPos.transform.localPosition;
    }

    /// <summary>
    /// 马上要的显示所以控制btn
    /// </summary>
    public void ShowControlBtns()
    {
        btns.SetActive(true);
        TweenPosition trw = btns.GetComponentInChildren<TweenPosition>();
        if(trw != null)
        {
            // The group slides in from 1000 units left of btnsPos to btnsPos. btnsPos is hidden
            // because it only marks the target position.
            trw.from = new Vector3(btnsPos.transform.localPosition.x - 1000, btnsPos.transform.localPosition.y, btnsPos.transform.localPosition.z);
            trw.to = btnsPos.transform.localPosition;
            btnsPos.SetActive(false);
        }
        // The big-skill button is not enabled here; it is enabled separately through
        // CheckBigSkillBtn.
        btnAtt.Enable = true;
        btnDef.Enable = true;
        btnTrick.Enable = true;
    }

    /// <summary>
    /// 立刻隐藏所有控制btn
    /// </summary>
    public void HideControlBtns()
    {
        btnAtt.Enable = false;
        btnDef.Enable = false;
        btnTrick.Enable = false;
        btnBigSkill.Enable = false;
        btns.SetActive(false);
        
        if(btnEffect != null)
        {
            btnEffect.SetActive(false);
        }

        if(btnEffectBig != null)
        {
            btnEffectBig.SetActive(false);
        }
    }

    /// <summary>
    /// Returns true while OneVsOneLocal reports the battle paused; the button handlers return early
    /// when it does.
    /// </summary>
    public bool isGuild(GUIDE_BTN_TYPE curType)
    {
        if(Util.OneVsOneLocal.battlePause)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Replays a recorded big skill: it fires the skill, disables the button and hides its effect.
    /// When recording, it also stores code 4 at the current battle_time.
    /// </summary>
    public void playBtnBigSkill()
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");

        Util.OneVsOneLocal.DoBigSkill();
        btnBigSkill.Enable = false;
        if(btnEffectBig != null)
        {
            btnEffectBig.SetActive(false);
        }

        // Dictionary.Add throws on a duplicate key, so only the first action at a given
        // battle_time is recorded.
        if(Util.OneVsOneLocal.RecordingRec && !Util.OneVsOneLocal.SoloReport.controlOrder.ContainsKey(battle_time))
        {
            Util.OneVsOneLocal.SoloReport.controlOrder.Add(battle_time, 4);
        }
    }

    /// <summary>
    /// Fires the big skill automatically (used from CheckBigSkillBtn in PVP). It does nothing
    /// during a replay, where the recorded code 4 fires the skill instead, and it leaves the
    /// button's Enable state alone.
    /// </summary>
    public void playBigSkill()
    {
        if(Util.OneVsOneLocal.PlayingRec)
        {
            return;
        }
        Util.OneVsOneLocal.DoBigSkill();
        if(btnEffectBig != null)
        {
            btnEffectBig.SetActive(false);
        }

        if(Util.OneVsOneLocal.RecordingRec && !Util.OneVsOneLocal.SoloReport.controlOrder.ContainsKey(battle_time))
        {
            Util.OneVsOneLocal.SoloReport.controlOrder.Add(battle_time, 4);
        }
    }

    public void onBtnBigSkill(NGUIExtraControl sender)
    {
        // The player's big-skill click is refused in PVP modes, skipped during replay, and ignored
        // while paused.
        if (Util.BattleMgr.isPVP || Util.BattleMgr.isMonthPVP)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.Protocal, "pvp_tip_83"));
            return;
        }

        if(Util.OneVsOneLocal.PlayingRec)
        {
            return;
        }

        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");

        if(isGuild(GUIDE_BTN_TYPE.GUIDE_BTN_BIGSKILL))
        {
            return;
        }
        Util.OneVsOneLocal.DoBigSkill();
        btnBigSkill.Enable = false;
        if(btnEffectBig != null)
        {
            btnEffectBig.SetActive(false);
        }

        if(Util.OneVsOneLocal.RecordingRec && !Util.OneVsOneLocal.SoloReport.controlOrder.ContainsKey(battle_time))
        {
            Util.OneVsOneLocal.SoloReport.controlOrder.Add(battle_time, 4);
        }
    }

    /// <summary>
    /// 不能点击并且播放音乐
    /// </summary>
    public void playBtnAttBuff()
    {
        // Replays a recorded attack: no PVP, replay or pause checks are made here, so FixedUpdate
        // can call it during playback.
        MusicMgr.Instance.PlayFightEffectMusic("taishici_f_attack03");
        
        // Code -1 is passed to DoSoloSkill. The attack button is then disabled while the other two
        // stay enabled, so the same stance cannot be chosen twice in a row.
        InitCalBtnCd(-1);
        
        btnAtt.Enable = false;
        btnDef.Enable = true;
        btnTrick.Enable = true;
        
        if(Util.OneVsOneLocal.RecordingRec && !Util.OneVsOneLocal.SoloReport.controlOrder.ContainsKey(battle_time))
        {
            Util.OneVsOneLocal.SoloReport.controlOrder.Add(battle_time, -1);
        }
        ShowBtnEffect(-1, btnAtt.transform);
    }

    public void onBtnAttBuff(NGUIExtraControl sender)
    {
        // Each player stance handler runs the same checks in order (PVP toast, replay, sound,
        // pause) before acting, recording and showing the effect.
        if (Util.BattleMgr.isPVP || Util.BattleMgr.isMonthPVP)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.Protocal, "pvp_tip_83"));
            return;
        }

        if(Util.OneVsOneLocal.PlayingRec)
        {
            return;
        }

        MusicMgr.Instance.PlayFightEffectMusic("taishici_f_attack03");
        
        if(isGuild(GUIDE_BTN_TYPE.GUIDE_BTN_ATT))
        {
            return;
        }

        InitCalBtnCd(-1);
        
        btnAtt.Enable = false;
        btnDef.Enable = true;
        btnTrick.Enable = true;
        
        if(Util.OneVsOneLocal.RecordingRec && !Util.OneVsOneLocal.SoloReport.controlOrder.ContainsKey(battle_time))
        {
            Util.OneVsOneLocal.SoloReport.controlOrder.Add(battle_time, -1);
        }

        ShowBtnEffect(-1, btnAtt.transform);
    }

    /// <summary>
    /// 不能点击并且播放音乐
    /// </summary>
    public void playBtnDefBuff()
    {
        MusicMgr.Instance.PlayFightEffectMusic("buwan_f_attack02");

        // Code -2 is passed to DoSoloSkill; only the defence button is disabled afterwards.
        InitCalBtnCd(-2);

        btnDef.Enable = false;
        btnAtt.Enable = true;
        btnTrick.Enable = true;

        if(Util.OneVsOneLocal.RecordingRec && !Util.OneVsOneLocal.SoloReport.controlOrder.ContainsKey(battle_time))
        {
            Util.OneVsOneLocal.SoloReport.controlOrder.Add(battle_time, -2);
        }
        ShowBtnEffect(-2, btnDef.transform);
    }

    public void onBtnDefBuff(NGUIExtraControl sender)
    {
        if (Util.BattleMgr.isPVP || Util.BattleMgr.isMonthPVP)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.Protocal, "pvp_tip_83"));
            return;
        }

        if(Util.OneVsOneLocal.PlayingRec)
        {
            return;
        }

        MusicMgr.Instance.PlayFightEffectMusic("buwan_f_attack02");

        if(isGuild(GUIDE_BTN_TYPE.GUIDE_BTN_DEF))
        {
            return;
        }

        InitCalBtnCd(-2);

        btnDef.Enable = false;
        btnAtt.Enable = true;
        btnTrick.Enable = true;

        if(Util.OneVsOneLocal.RecordingRec && !Util.OneVsOneLocal.SoloReport.controlOrder.ContainsKey(battle_time))
        {
            Util.OneVsOneLocal.SoloReport.controlOrder.Add(battle_time, -2);
        }
        ShowBtnEffect(-2, btnDef.transform);
    }

    /// <summary>
    /// 不能点击并且播放音乐
    /// </summary>
    public void playBtnTrickBuff()
    {
        // Unlike the attack and defence replays, this does not call DoSoloSkill;
        // playBtnTrickBuffEffect triggers the trick skill separately.
        MusicMgr.Instance.PlayFightEffectMusic("yujin_f_attack02");

        btnAtt.Enable = true;
        btnDef.Enable = true;
        btnTrick.Enable = false;

        if(Util.OneVsOneLocal.RecordingRec && !Util.OneVsOneLocal.SoloReport.controlOrder.ContainsKey(battle_time))
        {
            Util.OneVsOneLocal.SoloReport.controlOrder.Add(battle_time, -3);
        }
        ShowBtnEffect(-3, btnTrick.transform);
    }

    public void playBtnTrickBuffEffect()
    {
        InitCalBtnCd(-3);
    }

    public void onBtnTrick(NGUIExtraControl sender)
    {
        if (Util.BattleMgr.isPVP || Util.BattleMgr.isMonthPVP)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.Protocal, "pvp_tip_83"));
            return;
        }

        if(Util.OneVsOneLocal.PlayingRec)
        {
            return;
        }

        MusicMgr.Instance.PlayFightEffectMusic("yujin_f_attack02");

        if(isGuild(GUIDE_BTN_TYPE.GUIDE_BTN_TRICK))
        {
            return;
        }

        // The player's trick click triggers the skill directly with code -3, then records it and
        // shows the effect.
        InitCalBtnCd(-3);

        btnAtt.Enable = true;
        btnDef.Enable = true;
        btnTrick.Enable = false;

        if(Util.OneVsOneLocal.RecordingRec && !Util.OneVsOneLocal.SoloReport.controlOrder.ContainsKey(battle_time))
        {
            Util.OneVsOneLocal.SoloReport.controlOrder.Add(battle_time, -3);
        }
        ShowBtnEffect(-3, btnTrick.transform);
    }

#endregion

    private void HideBtnEffect()
    {
        if(btnEffect != null)
        {
            btnEffect.SetActive(false);
        }
    }

    public void ShowBtnEffectDir(int btnSkill)
    {
        // Shows the stance effect after a 1-second delay, using a coroutine on this component.
        StartCoroutine(ShowBtnEffectEnu(btnSkill, 1f));
    }
    public IEnumerator ShowBtnEffectEnu(int btnSkill, float delaySeconds)
    {
        yield return new WaitForSeconds(delaySeconds);
        ShowBtnEffect(btnSkill, null);

    }
    private void ShowBtnEffect(int btnSkill, Transform trans)
    {
        if(btnEffect != null)
        {
            btnEffect.SetActive(true);
            // The effect starts at the attack button's screen position and moves only for -2
            // (defence) or -3 (trick), so any other code leaves it on the attack button.
            Vector3 pos = Util.GetScrenPos(btnAtt.transform.position);
            if (btnSkill == -2)
            {
                pos = Util.GetScrenPos(btnDef.transform.position);
            }
            if (btnSkill == -3)
            {
                pos = Util.GetScrenPos(btnTrick.transform.position);
            }
            pos.z = 0.0f;
            btnEffect.transform.position = Util.ConvertToUIEffectCameraPos(pos);
        }
    }

    /// <summary>
    /// 释放技能
    /// </summary>
    public void InitCalBtnCd(int skill)
    {
        // Forwards the stance code (-1, -2 or -3) to OneVsOneLocal.DoSoloSkill.
        Util.OneVsOneLocal.DoSoloSkill(skill);
    }

    private void ShowPlayRecSkipBtn()
    {
        // This only changes anything during a replay: the opening-talk skip is always hidden, and
        // the battle skip is shown unless Util.notSkipSoloReport is set. Outside a replay the
        // caller's button states are kept.
        if(Util.OneVsOneLocal.PlayingRec)
        {
            Debuger.LogWarning("hide btn");
            if(btnSkipDefy.gameObject.activeSelf)
            {
                btnSkipDefy.gameObject.SetActive(false);
            }
            if(Util.notSkipSoloReport)
            {
                if(btnSkip.gameObject.activeSelf)
                {
                    btnSkip.gameObject.SetActive(false);
                }
            }
            else
            {
                if(!btnSkip.gameObject.activeSelf)
                {
                    btnSkip.gameObject.SetActive(true);
                }
            }
        }
    }

    private void FixedUpdate() //调用单挑的刷新
    {
        // While paused, battle_time does not advance, so recorded keys stay in step with the fight
        // rather than with wall-clock time.
        if(Util.OneVsOneLocal.battlePause)
        {
            return;
        }
        if(Util.OneVsOneLocal.PlayingRec)
        {
            foreach(float timeKey in Util.OneVsOneLocal.SoloReport.controlOrder.Keys)
            {
                // A recorded action matches only when battle_time equals its key exactly, so
                // playback must accumulate the same sequence of steps as the recording.
                if(Mathf.Abs(battle_time - timeKey) == 0)
                {
                    int skillType = Util.OneVsOneLocal.SoloReport.controlOrder[timeKey];
                    // The entry is removed so it fires once. The break then leaves the loop before
                    // the enumerator moves again, which would throw after the dictionary has
                    // changed.
                    Util.OneVsOneLocal.SoloReport.controlOrder.Remove(timeKey);
                    switch (skillType)
                    {
                        case -2:
                            playBtnDefBuff();
                            break;
                        case -1:
                            playBtnAttBuff();
                            break;
                        case -3:
                            playBtnTrickBuff();
                            break;
                        case 4:
                            playBtnBigSkill();
                            break;
                        default:
                            break;
                    }
                    break;
                }
            }

            // Once the scene effect camera is active, the player's opening solo skill from the
            // report is replayed. initSoloSkill is set first so this happens only once per duel.
            if(Util.OneVsOneLocal.SceneEffect != null
                && Util.OneVsOneLocal.SceneEffect.cam != null
                && Util.OneVsOneLocal.SceneEffect.cam.gameObject.activeSelf && !Util.OneVsOneLocal.GetPlayerByPos(Util.OneVsOneLocal.PlayerPos).initSoloSkill)
            {
                Util.OneVsOneLocal.GetPlayerByPos(Util.OneVsOneLocal.PlayerPos).initSoloSkill = true;
                DuelSkillTemplateView playerSoloSkill = Util.OneVsOneLocal.SoloReport.GetPlayerSoloSkillId();
                if (playerSoloSkill != null)
                {
                    switch (playerSoloSkill.id)
                    {
                        case -2:
                            playBtnDefBuff();
                            break;
                        case -1:
                            playBtnAttBuff();
                            break;
                        case -3:
                            playBtnTrickBuff();
                            break;
                        case 4:
                            playBtnBigSkill();
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so battle_time grows by equal
        // increments. The counter shows whole seconds truncated: 3.98 displays as "3".
        battle_time += Time.deltaTime;
        timeCount.text = "" + (int)(battle_time / 1.0f);
    }

    private void OnDestroy()
    {
        Debug.Log("OnDestroy");
    }
}
