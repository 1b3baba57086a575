/*
 * Maps an item's quality to display resources: frame image names, plus-sign and break-level
 * overlays, colors, and per-quality text and color read from the qualitymap table. The constructor
 * fills the configs dictionary once from the static database. The text and color lookups read only
 * that dictionary and return empty or fallback values for a quality with no row. Methods taking a
 * quality level (qlevel) first resolve it to a QualityColor through the level-up config list,
 * while methods taking a color cast the int straight to the enum. The image methods build a
 * resource name and load it from /common/ through LoaderUtils.
 */
using System.Collections.Generic;
using System;
using com.GardeVan.Protocol;
using CommonUI;

public class QualityMapConfigManager
{

    /// <summary>
    /// Keyed by QualityColor cast from each row's qID and filled only by Load, so an absent key
    /// means the table had no row for that quality.
    /// </summary>
    private Dictionary<QualityColor, QualityMapConfig> configs;

    /// <summary>
    /// Suffixes for break-level frame names, indexed by breakLevel - 1 in GetBreakLevelName. Only
    /// break levels 1 to 18 have a name, and a larger value throws IndexOutOfRangeException.
    /// </summary>
    private string[] frameNameArr = { "yi", "zhen", "gui", "xian", "mo", "shen", "sheng", "tian", "di",
        "xuan", "huang", "yu", "zhou", "hong", "huan", "hd","cs","zz"};
    public QualityMapConfigManager()
    {
        configs = new Dictionary<QualityColor, QualityMapConfig>();
        // Loading in the constructor means every lookup below sees a filled dictionary without a
        // lazy check.
        Load();
    }
    /// <summary>
    /// Returns the copy held by GameConfigManager rather than a static field of its own; each newly
    /// constructed QualityMapConfigManager queries the table again.
    /// </summary>
    public static QualityMapConfigManager Instance
    {
        get
        {
            return GameConfigManager.Instance.qualityMapConfig;
        }
    }
    public QualityColor GetQualityColorByQLevel(int qlevel)
    {
        // Asks the level-up config to load before scanning its list. The scan returns the ColorId
        // of the first entry whose QLevel matches, cast to QualityColor, and falls back to Silver
        // when none matches.
        GameConfigManager.Instance.levelUpConfig.LoadLevelUpConfigs();
        foreach (LevelUpConfig levelup in GameConfigManager.Instance.levelUpConfig.list_levelups)
        {
            if (levelup.QLevel == qlevel)
            {
                return (QualityColor)levelup.ColorId;
            }
        }
        return QualityColor.Silver;
    }

    /// <summary>
    /// Prefers the break-level frame and uses the quality-plus frame only when GetBreakLevelName
    /// returns null, which happens when breakLevel is 0 or below. Returns null when neither name
    /// exists, for example when qLevel has no consume config.
    /// </summary>
    public CommonUI.Display.Image GetPlusImage(int color, int qLevel, int breakLevel = 0)
    {
        CommonUI.Display.Image borderImage = null;
        string imageName = GetBreakLevelName(color, breakLevel);

        if (imageName != null)
        {
            borderImage = LoaderUtils.LoadImage("/common/", imageName);
        }
        else
        {
            // breakLevel is passed as 0 so GetQualityPlusName takes its quality-level path instead
            // of repeating the break lookup.
            imageName = GetQualityPlusName(color, qLevel, 0);
            if (imageName != null)
                borderImage = LoaderUtils.LoadImage("/common/", imageName);
        }
        return borderImage;
    }

    /// <summary>
    /// 获取品质+的资源
    /// </summary>
    /// <param name="breakLevel">0代表突破前的，1代表加了第一个装饰,</param>
    public string GetQualityPlusName(int quality, int qualityLevel, int breakLevel = 0)
    {
        //突破的加号
        string breakName = GetBreakLevelName(quality, breakLevel);
        // A positive break level returns the break frame name straight away and skips the
        // quality-level lookup.
        if (breakLevel > 0)
        {
            return breakName;
        }

        string borderImgName = "";

        // Qualities 1, 2 and 3 each pick their own prefix; every other value, including 0 and 4,
        // falls to the last prefix.
        if (quality == 1)
        {
            borderImgName = "ui_guanka_lvsekuang_jia";
        }
        else if (quality == 2)
        {
            borderImgName = "ui_guanka_lansekuang_jia";
        }
        else if (quality == 3)
        {
            borderImgName = "ui_guanka_zisekuang_jia";
        }
        else
        {
            borderImgName = "ui_guanka_chengsekuang_jia";
        }

        List<LevelUpConsumeConfig> list = GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(qualityLevel);

        if (list != null && list.Count > 0)
        {
            // The first consume config's BorderId plus one is appended as digits, so BorderId 0
            // with quality 2 gives ui_guanka_lansekuang_jia1. A null or empty list returns null.
            return borderImgName + (list[0].BorderId + 1);
        }
        return null;
    }

    public string GetBreakLevelName(int quality, int breakLevel)
    {
        // The default prefix covers every quality other than 3, so the quality 4 branch yields the
        // same name.
        string breakImgName = "ui_guanka_chengsekuang";
        if (quality == 3)
        {
            breakImgName = "ui_guanka_zisekuang";
        }
        else if (quality == 4)
        {
            breakImgName = "ui_guanka_chengsekuang";
        }

        // A break level of 0 or below means there is no break frame, and GetPlusImage treats the
        // null return as the signal to use the plus frame instead.
        if (breakImgName == null || breakLevel <= 0)
        {
            return null;
        }

        // Example: quality 3 with breakLevel 2 gives ui_guanka_zisekuang_ followed by
        // frameNameArr[1].
        breakImgName = breakImgName + "_" + frameNameArr[breakLevel - 1];

        return breakImgName;
    }



    public int GetQualityColorIntByQLevel(int qlevel)
    {
        QualityColor qColor = GetQualityColorByQLevel(qlevel);
        return (int)qColor;
    }

    /// <summary>
    /// Only the listed quality levels have a plus image, and any other level returns null. The same
    /// levels have sprites in GetQualityAdvanceSpriteName.
    /// </summary>
    public CommonUI.Display.Image GetQualityPlusImageByQLevel(int qlevel)
    {
        switch (qlevel)
        {
            case 2: return LoaderUtils.LoadImage("/common/", "ui_guanka_lvsekuang_jia1");
            case 4: return LoaderUtils.LoadImage("/common/", "ui_guanka_lansekuang_jia1");
            case 5: return LoaderUtils.LoadImage("/common/", "ui_guanka_lansekuang_jia2");
            case 7: return LoaderUtils.LoadImage("/common/", "ui_guanka_zisekuang_jia1");
            case 8: return LoaderUtils.LoadImage("/common/", "ui_guanka_zisekuang_jia2");
            case 9: return LoaderUtils.LoadImage("/common/", "ui_guanka_zisekuang_jia3");
            case 11: return LoaderUtils.LoadImage("/common/", "ui_guanka_chengsekuang_jia1");
            case 12: return LoaderUtils.LoadImage("/common/", "ui_guanka_chengsekuang_jia2");
            case 13: return LoaderUtils.LoadImage("/common/", "ui_guanka_chengsekuang_jia3");
            default: return null;
        }
    }

    public QualityMapConfig GetQualityMapConfig(com.GardeVan.Protocol.QualityColor quality)
    {
        QualityMapConfig config = null;
        // TryGetValue leaves config null for a quality with no qualitymap row, and the callers
        // below turn that null into their fallbacks.
        configs.TryGetValue(quality, out config);
        return config;
    }

    public string GetQualityShowText(com.GardeVan.Protocol.QualityColor quality)
    {
        QualityMapConfig config = GetQualityMapConfig(quality);
        if (config != null)
        {
            return config.ShowTxt;
        }
        // Returns an empty string, not null, when the quality has no config.
        return string.Empty;
    }

    public string GetQualityShowTextInt(int qualityInt)
    {
        // The cast has no range check; an int with no enum member finds no config and yields an
        // empty string.
        QualityColor qualityColor = (QualityColor)qualityInt;
        return this.GetQualityShowText(qualityColor);
    }

    public uint GetQualityColorRGBA(com.GardeVan.Protocol.QualityColor quality)
    {
        QualityMapConfig config = GetQualityMapConfig(quality);
        if (config != null)
        {
            // ColorValue is an HTML-style color string, parsed here into a packed RGBA uint.
            return UIUtils.ParseColorRGBAFromHtml(config.ColorValue);
        }
        // Fallback with every bit set when the quality has no config.
        return uint.MaxValue;
    }
    public uint GetQualityColorRGBAInt(int qualityInt)
    {
        QualityColor qualityColor = (QualityColor)qualityInt;
        return this.GetQualityColorRGBA(qualityColor);
    }
    public string GetQualityColorARGBHex(com.GardeVan.Protocol.QualityColor quality)
    {
        QualityMapConfig config = GetQualityMapConfig(quality);
        if (config != null)
        {
            return UIUtils.ParseColorHexARGBFromHtml(config.ColorValue);
        }
        return string.Empty;
    }

    /// <summary>
    /// Casts straight to QualityColor, so the int is a color value, not a quality level.
    /// </summary>
    public UnityEngine.Color32 GetQualityColor(int quality)
    {
        return GetQualityColor((QualityColor)quality);
    }

    public UnityEngine.Color32 GetQualityColor(com.GardeVan.Protocol.QualityColor quality)
    {
        // The colors are hard-coded rather than read from qualitymap. The Color32 constants are
        // widened to Color here and narrowed back to Color32 on return.
        UnityEngine.Color qualityColor = new UnityEngine.Color();
        switch (quality)
        {
            case QualityColor.Silver: qualityColor = UnityEngine.Color.white; break;
            case QualityColor.Green: qualityColor = new UnityEngine.Color32(60, 255, 0, 255); break;
            case QualityColor.Blue: qualityColor = new UnityEngine.Color32(1, 222, 255, 255); break;
            case QualityColor.Violet: qualityColor = new UnityEngine.Color32(246, 1, 255, 255); break;
            case QualityColor.Orange: qualityColor = new UnityEngine.Color32(255, 187, 4, 255); break;
            // Any quality outside the five named colors gets a fixed grey (163, 163, 163).
            default: qualityColor = new UnityEngine.Color32(163, 163, 163, 255); break;
        }
        return qualityColor;
    }

    public string GetQualityColorARGBHexInt(int qualityInt)
    {
        QualityColor qualityColor = (QualityColor)qualityInt;
        return this.GetQualityColorARGBHex(qualityColor);
    }

    public CommonUI.Display.Image GetImageByQualityInt(int q)
    {
        QualityColor qualityColor = (QualityColor)q;
        return this.GetImageByQuality(qualityColor);
    }

    public CommonUI.Display.Image GetImageByQuality(com.GardeVan.Protocol.QualityColor q)
    {
        return LoaderUtils.LoadImage("/common/", this.GetImageNameByQuality(q));
    }

    public CommonUI.Display.Image GetImageByQualityLevel(int q)
    {
        // Unlike GetImageByQualityInt, the int here is a quality level resolved through
        // GetQualityColorByQLevel, not a color.
        return LoaderUtils.LoadImage("/common/", GetImageNameByQuality(GetQualityColorByQLevel(q)));
    }

    public string GetImageNameByQuality(com.GardeVan.Protocol.QualityColor q)
    {
        string imgName = string.Empty;
        switch (q)
        {
            case QualityColor.Silver:
                imgName = "ui_guanka_huisekuang"; break;
            case QualityColor.Green:
                imgName = "ui_guanka_lvsekuang"; break;
            case QualityColor.Blue:
                imgName = "ui_guanka_lansekuang"; break;
            case QualityColor.Violet:
                imgName = "ui_guanka_zisekuang"; break;
            case QualityColor.Orange:
                imgName = "ui_guanka_chengsekuang";
                break;
            // Unlisted qualities reuse the Silver frame name, so this method never returns an
            // empty string.
            default:
                imgName = "ui_guanka_huisekuang";
                break;
        }
        return imgName;
    }

    /// <summary>
    /// 根据品质获得层名字 传（int）品质值
    /// </summary>
    public String GetQualityColorName(int qualityColor)
    {
        string imgName = string.Empty;
        // Only 0 to 4 are mapped, and any other int returns an empty string, unlike
        // GetImageNameByQuality, which falls back to the Silver name.
        switch (qualityColor)
        {
            case 0:
                imgName = "ui_guanka_huisekuang";
                break;
            case 1:
                imgName = "ui_guanka_lvsekuang";
                break;
            case 2:
                imgName = "ui_guanka_lansekuang";
                break;
            case 3:
                imgName = "ui_guanka_zisekuang";
                break;
            case 4:
                imgName = "ui_guanka_chengsekuang";
                break;

        }
        return imgName;
    }

    public String GetQualityAdvanceSpriteName(int qualityColor)
    {
        string imgName = string.Empty;
        // Keyed by quality level. Levels without an entry (for example 1, 3, 6, 10 or anything
        // above 15) return an empty string, and 13 to 15 share one sprite.
        switch (qualityColor)
        {
            case 2:
                imgName = "green_1";
                break;
            case 4:
                imgName = "blue_1";
                break;
            case 5:
                imgName = "blue_2";
                break;
            case 7:
                imgName = "purple_1";
                break;
            case 8:
                imgName = "purple_2";
                break;
            case 9:
                imgName = "purple_3";
                break;
            case 11:
                imgName = "orange_1";
                break;
            case 12:
                imgName = "orange_2";
                break;
            case 13:
            case 14:
            case 15:
                imgName = "orange_3";
                break;
        }
        return imgName;
    }

    /// <summary>
    /// This int overload treats q as a quality level, while GetImageByQualityInt treats its int as
    /// a color.
    /// </summary>
    public string GetImageNameByQuality(int q)
    {
        return this.GetImageNameByQuality(GetQualityColorByQLevel(q));
    }

    public string GetVIPQuality(int color)
    {
        return GetVIPQuality((QualityColor)color);
    }

    public string GetVIPQuality(com.GardeVan.Protocol.QualityColor color)
    {
        string imageName = string.Empty;
        switch (color)
        {
            case QualityColor.Silver: imageName = "ui_common_zhugongbai"; break;
            case QualityColor.Green: imageName = "ui_common_zhugonglv"; break;
            case QualityColor.Blue: imageName = "ui_common_zhugonglan"; break;
            case QualityColor.Violet: imageName = "ui_common_zhugongzi"; break;
            case QualityColor.Orange: imageName = "ui_common_zhugongcheng"; break;
            // Unknown colors fall back to the Silver image name.
            default: imageName = "ui_common_zhugongbai"; break;
        }
        return imageName;
    }

    public void Load()
    {
        string sql = "select * from qualitymap";
        // A null result leaves the dictionary empty. Rows sharing a qID overwrite earlier ones, so
        // the last row wins.
        List<QualityMapConfig> list = StaticDatabase.Instance.queryData<QualityMapConfig>(sql);
        if (list != null)
            foreach (QualityMapConfig config in list)
            {
                QualityColor key = (QualityColor)config.qID;
                configs[key] = config;
            }
    }
}

/// <summary>
/// One qualitymap row: qID is cast to the QualityColor key, ShowTxt is the display text, and
/// ColorValue is the HTML color string parsed by the RGBA and ARGB getters.
/// </summary>
public class QualityMapConfig
{
    public QualityMapConfig()
    {
    }

    public int qID { get; set; }

    public string ShowTxt { get; set; }

    public string ColorValue { get; set; }
}
