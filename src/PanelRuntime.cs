using System.Collections.Generic;
using System.IO;
using CommonAI.Zone;
using CommonAI.Zone.ZoneEditor;
using UnityEngine;

/// <summary>
/// Debug panel of the runtime battle (BattleMgr.ShowRunTimeUI), the prefab "PanelRuntime". It names the battle
/// editor's scene BattleMgr.sceneID; the template ids typed into inputOur and inputEnemy ("1001,2001": one unit a
/// formation slot, from slot 0) are the two sides, and btnStart fights them there (BattleMgr.InitRuntime,
/// recording the replay and the validation stream). btnReplay plays the validation stream the last battle saved
/// (reports/Report_Validate.zip in the storage folder, kept while BattleMgr.isSaveReport is on) through
/// BattleMgr.BattleRuntimeReplay.
/// </summary>
public class PanelRuntime : NGUIExtraPanel<PanelRuntime>
{
    public UILabel labScene;
    public UIInput inputOur;
    public UIInput inputEnemy;
    public NGUIExtraButton btnStart;
    public NGUIExtraButton btnReplay;

    public static PanelRuntime Show()
    {
        return CreateShow(true, GetClassName(), true, null, false);
    }

    public static string ValidateReportFile
    {
        get { return ProjectSystem.StorageDir + "/reports/Report_Validate.zip"; }
    }

    protected override void starting()
    {
        base.starting();
        btnStart.clickCallbacks.Add(OnBtnStart);
        btnReplay.clickCallbacks.Add(OnBtnReplay);
    }

    void Update()
    {
        SceneData scene = Util.BattleMgr.Templates.LoadScene(Util.BattleMgr.sceneID, false, false);
        labScene.text = Util.BattleMgr.sceneID + " " + (scene == null ? string.Empty : scene.Name);
    }

    /// <summary>A side's units; an id the templates do not hold is left out with an error.</summary>
    List<XSanguoUnitDimic> ReadSide(UIInput input, byte force)
    {
        List<XSanguoUnitDimic> list = new List<XSanguoUnitDimic>();
        string[] ids = input.value.Split(new char[] { ',', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < ids.Length; i++)
        {
            int id;
            if (!int.TryParse(ids[i], out id) || Util.BattleMgr.TemplatesMgr.getUnit(id) == null)
            {
                Debuger.LogError("编辑器不存在单位ID=" + ids[i]);
                continue;
            }
            list.Add(new XSanguoUnitDimic { templateID = id, index = i, force = force, level = 1 });
        }
        return list;
    }

    void OnBtnStart(NGUIExtraControl sender)
    {
        List<XSanguoUnitDimic> our = ReadSide(inputOur, 0);
        List<XSanguoUnitDimic> enemy = ReadSide(inputEnemy, 1);
        if (our.Count == 0 || enemy.Count == 0)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.Battle, "runtime_no_unit"));
            return;
        }
        Util.BattleMgr.InitRuntime(our, new List<XSanguoUnitDimic>(), enemy, new List<XSanguoUnitDimic>(), true, true);
    }

    void OnBtnReplay(NGUIExtraControl sender)
    {
        if (!File.Exists(ValidateReportFile))
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.Battle, "runtime_no_report"));
            return;
        }
        MemoryStream stream = File.ReadAllBytes(ValidateReportFile).ExtGetDecompressGZip();
        Util.BattleMgr.BattleRuntimeReplay(stream, true);
    }
}
