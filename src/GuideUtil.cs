using System;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using CommonUI.Gemo;
using CommonUI.UI;
using SLua;

/// <summary>
/// The C# side of the new-player guide; its scripts add the guide's steps to the same Lua table
/// GuideUtil. Guide steps and other guide numbers are named in the scripts' global table
/// GuideConstants (GUIDE_INDEX_PVE_1, stage_2, exp_dan ...); a step needs doing until the server
/// lists it among the role's completed guides. The draw methods show the tutorial
/// (UETutoialSystem) on a form; their Lua table gives where the guide points (x, y in the target,
/// moved by offset) and its words (text). A forced guide is shown the same way: nothing blocks the
/// rest of the form.
/// </summary>
public class GuideUtil
{
    public const string CONSTANTS_TABLE = "GuideConstants";

    static object Constant(string name)
    {
        if (XSanguoLuaEngine.Lua == null)
            return null;
        LuaTable constants = XSanguoLuaEngine.Lua.getTable(CONSTANTS_TABLE);
        return constants == null ? null : constants[name];
    }

    /// <summary>The guide number named name; 0 when the scripts do not name it.</summary>
    public static int GetGuideConstantsInt(string name)
    {
        object value = Constant(name);
        return value == null ? 0 : Convert.ToInt32(value);
    }

    /// <summary>
    /// Role level from which the guide's challenge opens (shown on the hero tip).
    /// </summary>
    public static int ChallengeLv
    {
        get { return GetGuideConstantsInt("ChallengeLv"); }
    }

    public static string GetGuideConstantsStr(string name)
    {
        object value = Constant(name);
        return value == null ? null : value.ToString();
    }

    public static bool need_guide(string name)
    {
        return NeedGuide(GetGuideConstantsInt(name));
    }

    /// <summary>
    /// Whether guide step index still needs doing: it is a step (above 0) the role has not
    /// completed. Without a role there is no guide.
    /// </summary>
    public static bool NeedGuide(int index)
    {
        RoleData roleData = GameDataManager.Instance.roleData;
        if (index <= 0 || roleData == null || roleData.roleView == null)
            return false;
        int[] completed = roleData.roleView.completedGuides;
        return completed == null || Array.IndexOf(completed, index) < 0;
    }

    /// <summary>
    /// Marks a guide step done, for the role here and on the server.
    /// </summary>
    public static void CompleteGuide4Obj(int index)
    {
        if (!NeedGuide(index))
            return;
        RoleView role = GameDataManager.Instance.roleData.roleView;
        List<int> completed = new List<int>(role.completedGuides ?? new int[0]);
        completed.Add(index);
        role.completedGuides = completed.ToArray();
        RoleSession.completeGuide(index, delegate() { });
    }

    /// <summary>
    /// A failed battle of the PvE guide plays its story again.
    /// </summary>
    public static bool IsRepeatStoryWhenPvEFailed()
    {
        return need_guide("GUIDE_INDEX_PVE_1");
    }

    /// <summary>
    /// Whether the bag holds equipment no hero wears, of any type, for a slot of hero that is empty
    /// (any hero when hero is null).
    /// </summary>
    public static bool HasEquip(HeroData hero)
    {
        foreach (EquipType type in Enum.GetValues(typeof(EquipType)))
        {
            if (HasEquip(hero, type))
                return true;
        }
        return false;
    }

    public static bool HasEquip()
    {
        return HasEquip(null);
    }

    public static bool HasEquip(HeroData hero, EquipType type)
    {
        EquipData equipData = GameDataManager.Instance.equipData;
        if (equipData == null)
            return false;
        foreach (EquipsItemData equip in equipData.items)
        {
            if (equip.heroID != 0 || equip.equipsConfig == null || equip.equipsConfig.EquipID - 1 != (int)type)
                continue;
            if (hero == null || hero.equips[(int)equip.position] == null)
                return true;
        }
        return false;
    }

    public static void draw(UICompment target, UICompment parent, LuaTable param, bool force, float[] offset, bool showWords)
    {
        Show(target, parent, param, offset, showWords, null);
    }

    /// <summary>
    /// The main screen's guides: reaching the component completes the guide step named guideKey.
    /// </summary>
    public static void drawByMainUI(UICompment target, UICompment parent, LuaTable param, bool force, string guideKey, float[] offset)
    {
        Show(target, parent, param, offset, true, new GuideCommunicateImpl(guideKey));
    }

    /// <summary>
    /// A guide over a form with several guided parts; the tap goes on to the scripts' guide words.
    /// </summary>
    public static void drawMultipleUIGuide(UICompment target, UICompment parent, LuaTable param, bool force, float[] offset)
    {
        Show(target, parent, param, offset, true, new GuideClickImpl());
    }

    /// <summary>Leads to the form's back button, btn_fanhui.</summary>
    public static void drawBtnBackGuide(UICompment root)
    {
        ShowOn(root.GetUI("btn_fanhui"), root);
    }

    /// <summary>Leads to the form's close button, btn_guanbi.</summary>
    public static void drawBtnCloseGuide(UICompment root, bool force)
    {
        ShowOn(root.GetUI("btn_guanbi"), root);
    }

    static void ShowOn(UICompment button, UICompment root)
    {
        if (button == null)
            return;
        Point2D spot = root.GlobalToLocal(button.LocalToGlobal(new Point2D(button.Width / 2, button.Height / 2)));
        UETutoialSystem.GetInstance().Show(button, root, null, spot, null);
    }

    static void Show(UICompment target, UICompment parent, LuaTable param, float[] offset, bool showWords, UETutoialSystem.ITutoialCommunicateInterface listener)
    {
        float x = param == null || param["x"] == null ? target.Width / 2 : Convert.ToSingle(param["x"]);
        float y = param == null || param["y"] == null ? target.Height / 2 : Convert.ToSingle(param["y"]);
        if (offset != null && offset.Length >= 2)
        {
            x += offset[0];
            y += offset[1];
        }
        string words = showWords && param != null && param["text"] != null ? param["text"].ToString() : null;
        Point2D spot = parent.GlobalToLocal(target.LocalToGlobal(new Point2D(x, y)));
        UETutoialSystem.GetInstance().Show(target, parent, words, spot, listener);
    }
}
