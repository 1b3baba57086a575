/*
 * Shows one hero's experience bar, portrait and level on the battle result screen and animates the
 * experience gained. InitData must run after hero is set. It loads the pre-battle level and
 * experience from BattleResultUI.HerosBeforeFight, draws the bar and stores the level label that
 * update relies on. Each later update(i) call moves up to 4 points from the shared
 * BattleResultUI.toAddExp[i] into the bar. When the bar fills, it takes the hero's level from
 * hero.heroView, plays a sound and runs the level-up animation.
 */
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using com.GardeVan.Protocol;
using UnityEngine;

public class HeroInfoContent : DisplayNode
{
    public UERoot mRoot;
    public HeroData hero ;
    private UELabel lbl_dengji1;
    public int levelupExp;
    public short level;
    public int exp;
    public HeroInfoContent()
        : base(string.Empty)
    {
        Init();
        AddChild(mRoot);
        Bounds = new Rectangle2D(mRoot.Bounds.width, mRoot.Bounds.height);

    }

    private void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_shengjiesuan002.gui.xml") as UERoot;
    }

    public void InitData()
    {
        HeroSimpleInfo score;
        // If there is no entry for this hero, score stays null and the fields keep their current
        // values.
        BattleResultUI.HerosBeforeFight.TryGetValue(hero.heroView.id, out score);
        if (score != null)
        {
            levelupExp = score.levelupExp;
            level = score.level;
            exp = score.exp;
        }

        var gag_jy = mRoot.GetUI("gag_jy") as UEGauge;
        // The ratio is clamped to the range 0 to 1 below; for example, exp 30 with levelupExp 120
        // gives 0.25.
        float percent = (float)exp / (float)levelupExp;
        if (percent > 1)
        {
            gag_jy.Percent = 1;
        }
        else if (percent < 0)
        {
            gag_jy.Percent = 0;
        }
        else
        {
            gag_jy.Percent = percent;
        }


        // The full message appears only when the bar is full and the hero is already at the
        // maximum level; otherwise the text is cleared.
        if (exp >= levelupExp && level >= GameDataManager.Instance.roleData.GetMaxHeroLevel())
        {
            gag_jy.Text = LangManager.GetMsg(LangMsgType.LANG_COMMON, "state_460");
        }
        else
        {
            gag_jy.Text = string.Empty;
        }

        var img_touxiang1 = mRoot.GetUI("img_touxiang1") as UEImageBox;

        var img_biankuang1 = mRoot.GetUI("img_biankuang1") as UEImageBox;

        MFUIHeroIcon icon = new MFUIHeroIcon();
        icon.Hero = hero;
        icon.Quality = (QualityColor)hero.heroView.qColor;
        icon.HeroConfig = hero.heroConfig;
        icon.SetHeadQualityImg(hero.heroView.qColor, hero.heroView.qualityLevel, hero.heroView.breakLevel);
        // The awakened icon is used only when awakenState is 2 and AwakenIcon is non-empty;
        // otherwise the normal icon is used.
        icon.HeroImageName = hero.heroView.awakenState == 2 && !string.IsNullOrEmpty(hero.heroConfig.AwakenIcon) ? hero.heroConfig.AwakenIcon : hero.heroConfig.icon;

        // The scale and offset fit the generated icon inside the portrait image box.
        icon.ScaleX = 0.82f;
        icon.ScaleY = 0.84f;
        icon.X = -4;
        icon.Y = -5;
        img_touxiang1.AddChild(icon);


        // The label is kept in a field because update rewrites it on level-up, so update must not
        // run before InitData.
        lbl_dengji1 = mRoot.GetUI("lbl_dengji1") as UELabel;
        lbl_dengji1.Text = "Lv" + level.ToString();
    }


    public void OnTextButtonJumpClick(DisplayNode s)
    {

    }

    public void update(int i)
    {
        var gag_jy = mRoot.GetUI("gag_jy") as UEGauge;

        // When nothing is left to add for this hero, the call returns and the bar is left
        // untouched.
        if (BattleResultUI.toAddExp[i] <= 0) return;

        // Each call adds at most 4 points. For example, 10 pending gives exp +4 and leaves 6
        // pending, while 3 pending adds all 3 and leaves 0.
        if (BattleResultUI.toAddExp[i] - 4 >= 0)
        {
            BattleResultUI.toAddExp[i] -= 4;
            exp += 4;
        }
        else
        {
            exp += (short)BattleResultUI.toAddExp[i];
            BattleResultUI.toAddExp[i] = 0;
        }

        // On overflow, the extra points go back into toAddExp; for example, exp 122 with
        // levelupExp 120 returns 2. The bar then restarts at 0, and level and levelupExp jump to
        // the values in hero.heroView rather than rising by one.
        if (exp >= levelupExp && level < GameDataManager.Instance.roleData.GetMaxHeroLevel())
        {
            BattleResultUI.toAddExp[i] += (exp - levelupExp);
            exp = 0;
            level = hero.heroView.level;
            levelupExp = hero.heroView.levelupExp;
            lbl_dengji1.Text = "Lv" + level.ToString();
            MusicMgr.Instance.PlayUIEffectMusic("ui_wujiangshengji");
            showEffect();
        }
        

        //如果达到最大等级 显示经验满（上限）
        if (exp >= levelupExp && level >= GameDataManager.Instance.roleData.GetMaxHeroLevel())
        {
            gag_jy.Text = LangManager.GetMsg(LangMsgType.LANG_COMMON, "state_460");
        }
        else
        {
            gag_jy.Text = string.Empty;
        }
        //设置百分比
        float percent = (float)exp / (float)levelupExp;
        // At the maximum level, exp keeps growing past levelupExp, so the clamp holds the bar at
        // full.
        if (percent > 1)
        {
            gag_jy.Percent = 1;
        }
        else if (percent < 0)
        {
            gag_jy.Percent = 0;
        }
        else
        {
            gag_jy.Percent = percent; ;
        }
    }

    public void showEffect()
    {
        UEImageBox imgEffect = mRoot.GetUI("img_shenjitx") as UEImageBox;
        imgEffect.Visible = true;
        // The callback hides the effect image again when the animation finishes, so each level-up
        // shows it once.
        imgEffect.PlayAnimate(0, 1, delegate(UIImageBox sender)
        {
            imgEffect.Visible = false;
        });
    }

}
