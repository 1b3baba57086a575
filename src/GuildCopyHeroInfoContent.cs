/*
 * Shows one hero's portrait, level label and experience gauge on a guild-copy battle result
 * screen, then animates the experience gained. The constructor loads the layout, and `hero` must
 * be set before `InitData` runs. `InitData` restores the pre-fight level and experience from
 * `GuildCopyBattleResultUI.HerosBeforeFight`, keyed by the hero's view id, and fills the widgets.
 * Each later `update(i)` call moves a slice of the shared pool
 * `GuildCopyBattleResultUI.toAddExp[i]` into `exp`. On a level-up it puts any overflow back into
 * the pool, takes the new level from the hero's view data, and plays a sound and the `showEffect`
 * animation.
 */
using System;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.Display.Text;
using CommonUI.Display;
using CommonUI.UI;


public class GuildCopyHeroInfoContent : CommonUI.Node.DisplayNode
{
    public UERoot mRoot;
    public HeroData hero;

    private UELabel lbl_dengji1;

    /// <summary>
    /// Starts from the pre-fight snapshot; after each level-up, update replaces it with the hero's
    /// current heroView.levelupExp.
    /// </summary>
    public int levelupExp; //当前英雄的经验上限
    public short level; //当前英雄的等级
    public int exp; //当前经验

    /// <summary>
    /// Init must run first because AddChild and Bounds both read mRoot, and the node takes its size
    /// from the loaded layout root.
    /// </summary>
    public GuildCopyHeroInfoContent():base(String.Empty)
    {
        Init();
        AddChild(mRoot);
        Bounds = new CommonUI.Gemo.Rectangle2D(mRoot.Bounds.width, mRoot.Bounds.height);        
    }

    void Init()
    {        
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_shengjiesuan002.gui.xml") as UERoot;
    }

    public void InitData()
    {        
        HeroSimpleInfo oldHero;
        // If the hero id is not in the snapshot, the three fields keep their current values, which
        // are 0 on a new instance.
        GuildCopyBattleResultUI.HerosBeforeFight.TryGetValue(hero.heroView.id,out oldHero);
        if (oldHero != null)
        {
            this.levelupExp = oldHero.levelupExp;
            this.level = oldHero.level;
            this.exp = oldHero.exp;
        }
        UEGauge gag_jy = mRoot.GetUI("gag_jy") as UEGauge;        
        // The cast to float avoids integer division: exp 30 with levelupExp 120 gives 0.25, and
        // the clamp below keeps the gauge within 0..1.
        float percent = (float)exp / levelupExp;
        if (percent > 1)
        {
            gag_jy.Percent = 1f;
        }
        else if (percent < 0)
        {
            gag_jy.Percent = 0f;
        }
        else gag_jy.Percent = percent;
        
        // The gauge text is set only when the bar is full and the hero is already at the role's
        // maximum hero level; otherwise it is cleared.
        if (this.exp >= levelupExp&& this.level >= GameDataManager.Instance.roleData.GetMaxHeroLevel())
        {
            gag_jy.Text = LangManager.GetMsg(LangMsgType.lmtDataConfig,"config_116");
        }
        else
        {
            gag_jy.Text = string.Empty;
        }

        UEImageBox face = mRoot.GetUI("img_touxiang1") as UEImageBox;
        UEImageBox Bkface = mRoot.GetUI("img_biankuang1") as UEImageBox;

        MFUIHeroIcon body = new MFUIHeroIcon();
		body.Hero = hero;
		body.HeroConfig = hero.heroConfig;
		body.Quality = (com.GardeVan.Protocol.QualityColor)(hero.heroView.qColor);
        body.SetHeadQualityImg(hero.heroView.qColor, hero.heroView.qualityLevel, hero.heroView.breakLevel);
		// The awakened icon is used only when awakenState is 2 and the config has a non-empty
		// AwakenIcon; otherwise the normal icon is used.
		body.HeroImageName = (hero.heroView.awakenState == 2 && !string.IsNullOrEmpty(hero.heroConfig.AwakenIcon)) ? hero.heroConfig.AwakenIcon : hero.heroConfig.icon;
		body.ScaleX = 0.82f;
        body.ScaleY = 0.84f;
		body.X = -4;
		body.Y = -5;
		face.AddChild(body);

		lbl_dengji1 = mRoot.GetUI("lbl_dengji1") as UELabel;
		lbl_dengji1.Text = "Lv" + level.ToString();
    }
    public void OnTextButtonJumpClick(CommonUI.Node.DisplayNode s)
    {
    }        
    public void update(int i)
    {
        UEGauge gag_jy = mRoot.GetUI("gag_jy") as UEGauge;

        // Once slot i's pool is used up, the method returns without refreshing the gauge or its
        // text.
        if (GuildCopyBattleResultUI.toAddExp[i] <= 0)
        {
            return;
        }

        // At most 4 points move per call: a pool of 10 becomes 6 with exp +4, and a pool of 3
        // becomes 0 with exp +3.
        if (GuildCopyBattleResultUI.toAddExp[i] - 4 >= 0)
        {
            GuildCopyBattleResultUI.toAddExp[i] -= 4;
            this.exp += 4;
        }
        else
        {
            this.exp += (short)GuildCopyBattleResultUI.toAddExp[i];
            GuildCopyBattleResultUI.toAddExp[i] = 0;
        }

        // Example: levelupExp 100, exp 98, pool 7 gives pool 3 and exp 102, so 2 goes back to the
        // pool (5), exp resets to 0 and level jumps to heroView.level. At max level exp is not
        // reset and keeps growing.
        if (this.exp >= this.levelupExp && this.level < GameDataManager.Instance.roleData.GetMaxHeroLevel())
        {
            GuildCopyBattleResultUI.toAddExp[i] += this.exp - this.levelupExp;
            this.exp = 0;
            this.level = hero.heroView.level;
            this.levelupExp = hero.heroView.levelupExp;
            lbl_dengji1.Text = "Lv" + level.ToString();
            MusicMgr.Instance.PlayUIEffectMusic("ui_wujiangshengji");	//播放声音
            showEffect();
        }


        if (this.exp >= this.levelupExp && this.level >= GameDataManager.Instance.roleData.GetMaxHeroLevel())
        {
            gag_jy.Text = LangManager.GetMsg(LangMsgType.lmtDataConfig,"config_116");
        }
        else
        {
            gag_jy.Text = String.Empty;
        }
        // Recomputed after any level-up, so the bar shows progress toward the new levelupExp.
        float percent = (float)exp / (float)levelupExp;
        if (percent > 1)
        {
            gag_jy.Percent = 1f;
        }
        else if (percent < 0)
        {
            gag_jy.Percent = 0f;
        }
        else
        {
            gag_jy.Percent = percent;
        }
    }

    public void showEffect()
    {
        UEImageBox img_effect = mRoot.GetUI("img_shenjitx") as UEImageBox;
        img_effect.Visible = (true);
        // The effect image stays visible only while the animation plays; the completion callback
        // hides it again.
        img_effect.PlayAnimate(0, 1, (sender) => {
            img_effect.Visible = (false);
        });
    }
};
