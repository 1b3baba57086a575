/*
 * Runs a 3D lineup screen in which scene objects named "plan" plus a two-digit number serve as
 * hero slots, and hero models are shown on them. Formation3DManager maps each slot number to a
 * HeroPositionType and keeps two tables: slot objects and the heroes placed on them. Mouse down,
 * drag and up events on a slot move, swap, remove or click a hero. Each change is first sent
 * through FormationSession, and GameDataManager's formation data and the tables are updated only
 * in the success callback. FormationCacheManager keeps one loaded model per hero template, so
 * Formation3DManager hides models rather than destroying them. ShowFormation must run before any
 * mouse handler, because it fills the slot table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using CommonUI;

using CommonUI.Gemo;
using Point2D = CommonUI.Gemo.Point2D;
using CommonAIClient.Client;

using MFUI;
using com.GardeVan.Protocol;
using HeroPositionType = Constants.HeroPositionType;

/// <summary>
/// Component that lives on the "ConstFormation" root and is reached through Instance. The mouse
/// handlers and the callbacks that change the lineup take mlock, which is reentrant, so nested
/// calls such as Remove from inside OnFormationPosMouseUp do not block.
/// </summary>
public class Formation3DManager : MonoBehaviour
{
    /// <summary>
    /// Raised after a hero placed by ArrangeHero has been loaded and positioned.
    /// </summary>
    public delegate void FormationArragedHandler(HeroData hero);

    /// <summary>
    /// Raised after a Move or Swap has been confirmed and applied.
    /// </summary>
    public delegate void FormationChangeHandler();

    /// <summary>
    /// Raised on a mouse up that did not count as a drag, with the slot and the hero on it.
    /// </summary>
    public delegate void FormationClickHandler(HeroPositionType pos, HeroData hero);

    /// <summary>
    /// Raised after the server confirms a removal and the hero has been taken off its slot.
    /// </summary>
    public delegate void FormationRemovedHandler(HeroData hero);


    /// <summary>
    /// Depth pulled toward the camera when a hero stands on a slot; GetHeroScenePosition subtracts
    /// it from the slot's z.
    /// </summary>
    private const float POS_OFFSET = 0.5f;

    /// <summary>
    /// Set to true on every read of Instance and never reset here.
    /// </summary>
    public static bool IsNeedDispose=false;

    /// <summary>
    /// Heroes currently placed, keyed by slot. A hero template appears at most once, because
    /// OnHeroLoaded removes any earlier entry for the same template.
    /// </summary>
    private readonly Dictionary<HeroPositionType, FormationHero> mHeros =
        new Dictionary<HeroPositionType, FormationHero>();

    /// <summary>
    /// Slot objects found by InitHeroPoses. A key is missing when its "plan" object was not found
    /// in the scene.
    /// </summary>
    private readonly Dictionary<HeroPositionType, GameObject> mHeroPoses =
        new Dictionary<HeroPositionType, GameObject>();

    /// <summary>
    /// Lock for mHeros and the drag state. C# lock is reentrant, so the private helpers that lock
    /// again while a caller already holds it still work.
    /// </summary>
    private object mlock = new object();
    /// <summary>
    /// Screen distance in pixels on either axis that a drag must pass before the gesture counts as
    /// a move rather than a click.
    /// </summary>
    private float moveStep = 2;

    public FormationArragedHandler OnFormationArraged;
    public FormationClickHandler OnFormationClicked;
    public FormationRemovedHandler OnFormationRemoved;
    public FormationChangeHandler OnFormationChanged;
    private bool mInited;
    private const string EFFECT_PATH = "/res/xSanguo/effect/ui_buzhengfaguang.assetBundles";

    private GameObject mCoverEffect;
    private Transform mCoverTransform;
    /// <summary>
    /// Slot under the cover effect, used to skip repositioning while the mouse stays on one slot.
    /// F_UP is written as the reset value.
    /// </summary>
    private HeroPositionType mLastCoverPos;

    /// <summary>
    /// Slot open-state table from HeroPosConfig, read once by InitHeroPoses. Slots not marked true
    /// start inactive.
    /// </summary>
    private Dictionary<Constants.HeroPositionType, bool> mHeroPosOpenStateConfigs;

    /// <summary>
    /// World-space gap between the hero and the mouse point at mouse down. It is added during the
    /// drag so the model does not jump to the cursor.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Screen position of the hero at mouse down, the reference for the moveStep test.
    /// </summary>
    private Vector3 mouseDownPos;
    /// <summary>
    /// Set by the drag handler once the moveStep threshold is passed. Mouse up reads it to tell a
    /// click from a drop.
    /// </summary>
    private bool moving;
    private bool mMFMoving;

    public static Formation3DManager Instance
    {
        // Looks the component up on the root each time. The first call adds it and starts an async
        // load of the slot highlight effect. mCoverEffect and mCoverTransform stay null until that
        // load finishes, so any cover call made earlier uses null objects.
        get
        {
            var parent = Util.GetRoot("ConstFormation");
            var man = parent.GetComponent<Formation3DManager>();
            var hhh = parent.GetComponent("haha");
            if (man == null)
            {
                man = parent.AddComponent<Formation3DManager>();
				ObjectPoolMgr.Instance.Load(EFFECT_PATH,
                    (error, target) =>
                    {
						if(error!=null){
							Debug.Log(error);
						}else if(parent==null){
							Debuger.LogWarning(" parent is null !");
							UnityEngine.Object.Destroy(target);
							return;
						}else{
							man.mCoverEffect = target as GameObject;
							man.mCoverEffect.transform.parent = parent.transform;
							if ((man.mCoverEffect) != null)
                        {
								// The highlight is moved through its "faguang" child bone, not its
								// root, in UpdateCurrCoverPos.
								man.mCoverTransform =Util.getChildBone(man.mCoverEffect.transform,"faguang",Util.MatchPattern.Whole);
                        }
						}
                    }, ObjectPoolType.CONSTANT);
            
            }

            IsNeedDispose = true;

            return man;
        }
    }

    public bool NeedRefresh { get; set; }

    public bool IsInited
    {
        get { return mInited; }
    }

    public bool IsChangge { get; set; }

    /// <summary>
    /// Entry point for showing the screen. It switches camera, enables clicks, builds the slot
    /// table once, and reloads the heroes on the first show, or later only when the default
    /// formation's hero set differs from what is displayed.
    /// </summary>
    public void ShowFormation()
    {
        Util.GetRoot("ConstFormation").SetActive(true);
        if (mCoverEffect != null)
        {
            mCoverEffect.SetActive(false);
        }
        Util.ChangeCamera(false, true);
        Clickable = true;
        // mHeroPoses is empty on the first show and after DisposeFormation, so slots are searched
        // for again in those cases.
        if (mHeroPoses.Count <= 0)
        {
            InitHeroPoses();
        }
        if (!mInited)
        {
            mInited = true;
            NeedRefresh = true;
            RefreshFormation();
        }
        else if (IsHeroChanged())
        {
            NeedRefresh = true;
            RefreshFormation();
        }
    }

    /// <summary>
    /// Destroys the placed models and empties both tables. mHeros is cleared before
    /// DisposeUnusedHeros, so the used list is empty and the cache releases every model it holds.
    /// mInited is left unchanged, so the next ShowFormation rebuilds heroes only through
    /// IsHeroChanged.
    /// </summary>
    public void DisposeFormation()
    {
        foreach (var hero in mHeros.Values)
        {
            if (hero.UnitObj != null)
            {
                hero.UnitObj.SetActive(false);
                Destroy(hero.UnitObj);
            }
        }
        mHeros.Clear();
        mHeroPoses.Clear();
        DisposeUnusedHeros();
    }

    /// <summary>
    /// Compares by count and then by template ID. Example: data has heroes {5, 9} while the screen
    /// shows {5, 7}: the counts match, 9 is not found, and the result is true. Slot positions are
    /// not compared, so a hero that only changed slot does not count as a change.
    /// </summary>
    private bool IsHeroChanged()
    {
        var heros = GameDataManager.Instance.formationData.GetDefaultFormation().GetFormationHeroList();
        lock (mlock)
        {
            if (heros.Count != mHeros.Count)
            {
                return true;
            }
            foreach (var hero in heros)
            {
                if (!IsHeroExists(hero.heroConfig.ID))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Reloads every hero from formation index 0 when NeedRefresh is set. The flag is cleared
    /// before any work, so a failed refresh (null formation, empty list) is not retried until
    /// someone sets it again. It returns true once loads are requested. Models appear later,
    /// through OnHeroLoaded.
    /// </summary>
    public bool RefreshFormation()
    {
        lock (mlock)
        {
            if (!NeedRefresh)
            {
                return false;
            }
            NeedRefresh = false;
            // Old models are only hidden, because they are the cache's shared objects and may be
            // shown again for the same template.
            foreach (var hero in mHeros.Values)
            {
                hero.UnitObj.SetActive(false);
            }
            mHeros.Clear();
            Formation formation = GameDataManager.Instance.formationData.GetFormationByIndex(0);
            if (formation == null)
            {
                Debug.Log("The formation is null.");
                return false;
            }
            List<FormationPosView> posList = formation.GetFormationPosList();
            if (posList == null || posList.Count <= 0)
            {
                Debug.Log("There is no hero in formation.");
                return false;
            }
            foreach (FormationPosView view in posList)
            {
                HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(view.heroId);
                if (hero != null)
                {
                    // view.index is used directly as the enum value, with no -1 offset. The minus
                    // one applies only to scene slot numbers.
                    HeroPositionType pos = (Constants.HeroPositionType) view.index;
                    AddHero(pos, hero);
                }
            }
            return true;
        }
    }

    public void HideFormation()
    {
        Util.GetRoot("ConstFormation").SetActive(false);
    }

    /// <summary>
    /// Places a hero on the slot under the mouse. When the mouse is over no "plan" object,
    /// Mouse2FormationPos gives 0 and ScenePos2HeroPos throws.
    /// </summary>
    public bool ArrageHero(HeroData hero)
    {
        int pos = Mouse2FormationPos();
        HeroPositionType perHeroPos = ScenePos2HeroPos(pos);
        return ArrangeHero(perHeroPos, hero);
    }

    /// <summary>
    /// Moves the highlight to the open slot under the mouse and shows it, or hides it when the
    /// mouse is over no known or open slot. When the mouse is off all slots, ScenePos2HeroPos(0)
    /// throws and the catch branch does the hiding.
    /// </summary>
    public void UpdateCurrCoverPos()
    {
        try
        {
            int pos = Mouse2FormationPos();
            HeroPositionType perHeroPos = ScenePos2HeroPos(pos);
            if (mHeroPoses.ContainsKey(perHeroPos) && IsPosOpened(perHeroPos))
            {
                if (perHeroPos != mLastCoverPos)
                {
                    mLastCoverPos = perHeroPos;
                    mCoverTransform.position = mHeroPoses[perHeroPos].transform.position;
                    mCoverTransform.transform.rotation = mHeroPoses[perHeroPos].transform.rotation;
                    mCoverTransform.transform.localScale = mHeroPoses[perHeroPos].transform.localScale;
                    mCoverEffect.SetActive(true);
                }
            }
            else
            {
                mLastCoverPos = HeroPositionType.F_UP;
                mCoverEffect.SetActive(false);
            }
        }
        catch (Exception e)
        {
            mLastCoverPos = HeroPositionType.F_UP;
            mCoverEffect.SetActive(false);
        }
    }

    public int FormationHeroCount
    {
        get { return mHeros.Count; }
    }

    public List<FormationHero> Heros
    {
        // Returns a new list, so callers can iterate it while the table changes.
        get { return new List<FormationHero>(mHeros.Values); }
    }

    public bool Clickable { get; set; }

    /// <summary>
    /// Resolves the template to a hero and then to that hero's slot. For a hero with no slot,
    /// GetHeroPos gives F_CENTER and GetMFUIPos returns null.
    /// </summary>
    public Point2D GetHeroMFUIPos(int heroTemplateID)
    {
        HeroData hero = GameDataManager.Instance.roleData.GetHeroByTemplateId(heroTemplateID);
        return GetHeroMFUIPos(hero);
    }
    //获取队伍中的第一个英雄
    public Point2D GetOneHeroInTeam()
    {
        // Takes whichever entry dictionary enumeration yields first; null when no hero is placed.
        lock (mlock)
        {
            FormationHero hero=null;
            foreach (var h in mHeros.Values)
            {
                hero=h;
                break;
            }
            if (hero == null)
                return null;

            return GetMFUIPos(hero.Pos);
        }
    }
    /// <summary>
    /// Matches by heroView.id, not template ID. F_CENTER doubles as the "not found" result, and
    /// GetMFUIPos turns it into null.
    /// </summary>
    private HeroPositionType GetHeroPos(HeroData hero)
    {
        lock (mlock)
        {
            foreach (HeroPositionType pos in mHeros.Keys)
            {
                if (mHeros[pos].Hero.heroView.id.Equals(hero.heroView.id))
                {
                    return pos;
                }
            }
            return HeroPositionType.F_CENTER;
        }
    }

    public Point2D GetHeroMFUIPos(HeroData hero)
    {
        HeroPositionType pos = GetHeroPos(hero);
        return GetMFUIPos(pos);
    }

    /// <summary>
    /// Raw Unity screen coordinates of the hero's slot, with the origin at the bottom left. Returns
    /// null when the hero is not placed.
    /// </summary>
    public Point2D GetHeroUnityScreenPos(HeroData hero)
    {
        if(hero==null)
        {
            return null;
        }
        FormationHero fh=GetFormationHero(hero.heroConfig.ID);
        if (fh == null)
            return null;

        GameObject posObj= mHeroPoses[fh.Pos];

        Vector3 unityScreenPos = Camera.main.WorldToScreenPoint(posObj.transform.position);
        return new Point2D(unityScreenPos.x, unityScreenPos.y);
    }


    /// <summary>
    /// 如果pos指定的位置处于不可用状态，则寻找一个可用的位置
    /// </summary>
    public Point2D GetValidMFUIPos(HeroPositionType pos)
    {
        // An occupied slot also counts as not valid, so this asks GetValidPos for a free slot. If
        // none is free, F_CENTER comes back and GetMFUIPos returns null.
        if (!IsPosValid(pos))
        {
            pos = GetValidPos();
        }
        return GetMFUIPos(pos);
    }

    /// <summary>
    /// Converts a slot to MFUI stage coordinates. Unity screen y grows upward, so it is flipped
    /// against Screen.height, then the UI root offset is removed and the result is divided by the
    /// stage scale. Example: height 720, slot at y 200, offset 0, scale 2 gives y (720−200)/2 =
    /// 260. A slot missing from mHeroPoses throws KeyNotFoundException.
    /// </summary>
    public Point2D GetMFUIPos(HeroPositionType pos)
    {
        if (pos == HeroPositionType.F_CENTER || pos == HeroPositionType.F_DOWN)
        {
            return null;
        }

        GameObject posObj = mHeroPoses[pos];

        Vector3 unityScreenPos = Camera.main.WorldToScreenPoint(posObj.transform.position);
        var x = unityScreenPos.x - MFUI.UIStage.Instance.UIRootOffsetX;
        var y = Screen.height - unityScreenPos.y - MFUI.UIStage.Instance.UIRootOffsetY;
        return new Point2D(x / MFUI.UIStage.Instance.StageScale, y / MFUI.UIStage.Instance.StageScale);
    }

    /// <summary>
    /// Returns the first free lineup slot below H_UP, skipping H_CENTER and F_DOWN, or F_CENTER
    /// when none is free. With behind set, slots are scanned from the highest key down and must
    /// also be opened.
    /// </summary>
    public HeroPositionType GetValidPos(bool behind=false)
    {
        lock (mlock)
        {
            if (behind)
            {
                // The outer loop repeats the same sorted scan. The first match returns at once, so
                // it only matters when nothing matches.
                for (int i = mHeroPoses.Count - 1; i >= 0; i--)
                {
                    List<KeyValuePair<HeroPositionType, GameObject>> posList = mHeroPoses.OrderByDescending(c => c.Key).ToList<KeyValuePair<HeroPositionType, GameObject>>();
                    foreach (KeyValuePair<HeroPositionType, GameObject> one in posList)
                    {
                        if (!mHeros.ContainsKey(one.Key) && IsPosOpened(one.Key) && (int)one.Key<(int)Constants.HeroPositionType.H_UP && one.Key!=Constants.HeroPositionType.H_CENTER && one.Key != Constants.HeroPositionType.F_DOWN)
                    {
                        return one.Key;
                    }
                }
                }
            }
            else
            {
                foreach(HeroPositionType pos in mHeroPoses.Keys)
                {
                    if (!mHeros.ContainsKey(pos) && (int)pos < (int)Constants.HeroPositionType.H_UP && pos != Constants.HeroPositionType.H_CENTER && pos != Constants.HeroPositionType.F_DOWN)
                    {
                        return pos;
                    }
                }
            }
            return HeroPositionType.F_CENTER;
        }
    }

    /// <summary>
    /// Checks by template ID, so two HeroData with the same template count as the same hero.
    /// </summary>
    public bool IsHeroExists(int heroTemplateID)
    {
        return !(GetFormationHero(heroTemplateID) == null);
    }

    /// <summary>
    /// Tells the cache which models are still on slots so it destroys the rest. An empty lineup
    /// makes the cache destroy everything.
    /// </summary>
    public void DisposeUnusedHeros()
    {
        lock (mlock)
        {
            var usedHeros = new List<HeroData>();
            foreach (var hero in mHeros.Values)
            {
                usedHeros.Add(hero.Hero);
            }
            FormationCacheManager.Instance.DisposeUnusedHeros(usedHeros);
        }
    }

    /// <summary>
    /// Casts from the mouse up to 100 units and reads the slot number from the hit object's name
    /// after its first four characters. Example: "plan03" gives "03", which parses to 3. Returns 0
    /// when nothing is hit or the hit object is not a slot, and callers treat values ≤0 as "off the
    /// board".
    /// </summary>
    public int Mouse2FormationPos()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hitInfo;
        Physics.Raycast(ray, out hitInfo, 100f);

        if (hitInfo.transform != null && hitInfo.transform.name.StartsWith("plan"))
        {
            var pos = int.Parse(hitInfo.transform.name.Substring(4));
            return pos;
        }

        return 0;
    }

    /// <summary>
    /// Starts a possible drag by storing the hero's screen position and its offset to the mouse
    /// point at the hero's depth. Does nothing for an empty slot, so the drag and up handlers also
    /// exit early for it.
    /// </summary>
    public void OnFormationPosMouseDown(int pos)
    {
        lock (mlock)
        {
            mLastCoverPos = HeroPositionType.F_UP;
            HeroPositionType perHeroPos = ScenePos2HeroPos(pos);
            if (!mHeros.ContainsKey(perHeroPos))
            {
                return;
            }
            GameObject heroObj = mHeros[perHeroPos].UnitObj;

            Vector3 mousePos = Camera.main.WorldToScreenPoint(heroObj.transform.position);
            offset =
                heroObj.transform.position -
                Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, mousePos.z));
            mouseDownPos = mousePos;
            moving = false;
        }
    }

    public void OnFormationPosMouseDrag(int pos)
    {
        lock (mlock)
        {
            HeroPositionType perHeroPos = ScenePos2HeroPos(pos);
            if (!mHeros.ContainsKey(perHeroPos))
            {
                return;
            }
            GameObject heroObj = mHeros[perHeroPos].UnitObj;
            try
            {
                int dragPos = Mouse2FormationPos();
                HeroPositionType newPos = ScenePos2HeroPos(dragPos);
                if (!IsPosOpened(newPos))
                {
                    return;
                }
            }
            catch (Exception e)
            {
            }
            // The model follows the mouse at a fixed camera depth of 68, not the depth recorded at
            // mouse down.
            Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 68f);
            Vector3 worldPos = Camera.main.ScreenToWorldPoint(mousePos) + offset;
            heroObj.transform.position = worldPos;
            Vector3 newMousePos = Camera.main.WorldToScreenPoint(heroObj.transform.position);
            // Example: mouse down at screen (100, 100), hero now at (103, 100). 3 > moveStep 2, so
            // the gesture becomes a move and mouse up will not report a click.
            if (Math.Abs(newMousePos.x - mouseDownPos.x) > moveStep
                || Math.Abs(newMousePos.y - mouseDownPos.y) > moveStep)
            {
                moving = true;
            }
            UpdateCurrCoverPos();
        }
    }

    /// <summary>
    /// Decides the outcome of a gesture started on slot pos. Blocked input or a drop on a locked
    /// slot or the start slot snaps the hero back; no movement counts as a click; a drop off the
    /// board removes the hero. Otherwise the hero is swapped with the occupant of the target slot,
    /// or moved to it if empty.
    /// </summary>
    public void OnFormationPosMouseUp(int pos)
    {
        lock (mlock)
        {
            HeroPositionType fromPos = ScenePos2HeroPos(pos);
            if (!mHeros.ContainsKey(fromPos))
            {
                return;
            }
            FormationHero fromHero = mHeros[fromPos];
            GameObject fromPosObj = mHeroPoses[fromPos];
            if (!Clickable)
            {
                ReposHero(fromPos);
                Debug.LogWarning("Now don't allow to trigger 3d events.");
                return;
            }
            if (!moving)
            {
                fromHero.UnitObj.transform.position = GetHeroScenePosition(fromPosObj);
                if (OnFormationClicked != null && Clickable)
                {
                    OnFormationClicked(fromPos, fromHero.Hero);
                }
                mCoverEffect.SetActive(false);
                return;
            }
            int toPos = Mouse2FormationPos();
            // Mouse2FormationPos returns 0 off the board, which removes the hero from the lineup.
            if (toPos <= 0)
            {
                mCoverEffect.SetActive(false);
                Remove(fromPos, fromHero);
                return;
            }

            if (toPos == pos)
            {
                mCoverEffect.SetActive(false);
                ReposHero(fromPos);
                return;
            }
            HeroPositionType toHeroPos = ScenePos2HeroPos(toPos);
            if (!IsPosOpened(toHeroPos))
            {
                mCoverEffect.SetActive(false);
                ReposHero(fromPos);
                return;
            }
            if (mHeros.ContainsKey(toHeroPos))
            {
                Swap(fromPos, toHeroPos);
            }
            else
            {
                Move(fromPos, toHeroPos);
            }
            mCoverEffect.SetActive(false);
        }
    }

    /// <summary>
    /// Returns true once the request is sent, before the server answers, and no failure callback is
    /// given, so a rejected request shows no model and raises no event. On success the data is
    /// updated first, then the model is loaded; OnHeroLoaded evicts any hero already on pos.
    /// </summary>
    private bool ArrangeHero(HeroPositionType pos, HeroData hero)
    {
        if (pos == HeroPositionType.F_CENTER || pos == HeroPositionType.F_DOWN)
        {
            Debug.Log("The formation AddHero Error.Pos is invalid. pos:" + pos);
            return false;
        }
        if (!IsPosOpened(pos))
        {
            return false;
        }
        Formation formation = GameDataManager.Instance.formationData.GetDefaultFormation();
        // Placing into an empty lineup slot (below H_UP) is refused while the formation is full.
        if (!IsArrageable(pos))
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.F, "f_tip_8"));
            return false;
        }
        FormationSession.UpdateHeroPos(formation.id, pos, hero.heroView.id,
            () =>
            {
                GameDataManager.Instance.formationData.UpdateHeroPos(formation, hero.heroView.id, pos);
                FormationCacheManager.Instance.LoadHero(hero.TemplateID,
                    heroObj =>
                    {
                        PlayHeroVoice(hero);
                        OnHeroLoaded(pos, hero, heroObj);
                        if (OnFormationArraged != null)
                        {
                            IsChangge = true;
                            OnFormationArraged(hero);
                        }
                    });
            }, null);
        return true;
    }

    /// <summary>
    /// For a slot that holds a hero, IsPosValid is false, so the guard passes. The server is sent
    /// an empty hero id for the slot. Only on success is the model hidden (kept in the cache) and
    /// the entry dropped; on failure the hero snaps back.
    /// </summary>
    private void Remove(HeroPositionType pos, FormationHero hero)
    {
        lock (mlock)
        {
            if (IsPosValid(pos))
            {
                return;
            }
            Formation formation = GameDataManager.Instance.formationData.GetDefaultFormation();
            FormationSession.UpdateHeroPos(formation.id, pos, string.Empty, () =>
            {
                formation.RemoveFormationPos(pos);
                hero.UnitObj.SetActive(false);
                mHeros.Remove(pos);
                if (OnFormationRemoved != null)
                {
                    IsChangge = true;
                    OnFormationRemoved(hero.Hero);
                }
            }, (e) => { ReposHero(pos); });
        }
    }

    /// <summary>
    /// Checks IsMovable against the full-formation rule before asking the server. On success the
    /// data, model position, FormationHero.Pos and the table key are all moved to newPos. On
    /// failure the hero returns to its old slot.
    /// </summary>
    private void Move(HeroPositionType pos, HeroPositionType newPos)
    {
        lock (mlock)
        {
            FormationHero hero = mHeros[pos];            

            if (!IsMovable(pos, newPos))
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.F, "f_tip_8"));
                ReposHero(pos);
                return;
            }
            Formation formation = GameDataManager.Instance.formationData.GetDefaultFormation();
            FormationSession.UpdateHeroPos(formation.id, newPos, hero.Hero.heroView.id,
                () =>
                {
                    GameDataManager.Instance.formationData.UpdateHeroPos(formation, hero.Hero.heroView.id,
                        newPos);
                    GameObject newPosObj = mHeroPoses[newPos];
                    hero.UnitObj.transform.position = GetHeroScenePosition(newPosObj);
                    mHeros.Remove(pos);
                    hero.Pos = newPos;
                    mHeros[newPos] = hero;
                    if (OnFormationChanged != null)
                    {
                        IsChangge = true;
                        OnFormationChanged();
                    }
                }, (e) => { ReposHero(pos); });
        }
    }

    /// <summary>
    /// Sends two updates in sequence, the second only after the first succeeds. Local data and
    /// models change only after both succeed. Both entries are removed before the Adds, so Add does
    /// not throw on the existing keys.
    /// </summary>
    private void Swap(HeroPositionType pos, HeroPositionType newPos)
    {
        lock (mlock)
        {
            FormationHero hero = mHeros[pos];
            FormationHero newPosHero = mHeros[newPos];
            GameObject posObj = mHeroPoses[pos];
            GameObject newPosObj = mHeroPoses[newPos];
            Formation formation = GameDataManager.Instance.formationData.GetDefaultFormation();
            FormationSession.UpdateHeroPos(formation.id, newPos, hero.Hero.heroView.id,
                () =>
                {
                    FormationSession.UpdateHeroPos(formation.id, pos, newPosHero.Hero.heroView.id,
                        () =>
                        {
                            GameDataManager.Instance.formationData.UpdateHeroPos(formation, hero.Hero.heroView.id,
                                newPos);
                            GameDataManager.Instance.formationData.UpdateHeroPos(formation, newPosHero.Hero.heroView.id,
                                pos);
                            hero.UnitObj.transform.position = GetHeroScenePosition(newPosObj);
                            newPosHero.UnitObj.transform.position = GetHeroScenePosition(posObj);
                            mHeros.Remove(pos);
                            mHeros.Remove(newPos);
                            hero.Pos = newPos;
                            newPosHero.Pos = pos;
                            mHeros.Add(pos, newPosHero);
                            mHeros.Add(newPos, hero);
                            if (OnFormationChanged != null)
                            {
                                IsChangge = true;
                                OnFormationChanged();
                            }
                        },
                        (e) =>
                        {
                            ReposHero(pos);
                            ReposHero(newPos);
                        });
                }, (e) =>
                {
                    ReposHero(pos);
                    ReposHero(newPos);
                });
        }
    }

    /// <summary>
    /// Plays the first voice line of the hero's template when one is set.
    /// </summary>
    private void PlayHeroVoice(HeroData hero)
    {
        global::HeroVoiceLinesConfig voice=GameDataManager.Instance.getHeroVoiceLinesConfig(hero.heroConfig.ID);
        if(voice!=null && String.IsNullOrEmpty(voice.voice1)==false)
        {
            MusicMgr.Instance.PlayHeroVoiceMusic(voice.voice1);
        }
    }

    /// <summary>
    /// Linear search by template ID. Returns null when the template is not placed.
    /// </summary>
    private FormationHero GetFormationHero(int heroTemplateID)
    {
        lock (mlock)
        {
            foreach (FormationHero hero in mHeros.Values)
            {
                if (hero.Hero.heroConfig.ID == heroTemplateID)
                {
                    return hero;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// True only for an empty slot that is not F_CENTER or F_DOWN, the two values this code treats
    /// as having no slot.
    /// </summary>
    private bool IsPosValid(HeroPositionType pos)
    {
        lock (mlock)
        {
            return !mHeros.ContainsKey(pos) && pos != HeroPositionType.F_CENTER && pos != HeroPositionType.F_DOWN;
        }
    }

    /// <summary>
    /// Only placement onto an empty lineup slot is refused, and only while formation index 0 is
    /// full. Slots at or above H_UP and occupied slots always pass.
    /// </summary>
    private bool IsArrageable(HeroPositionType pos)
    {
        Formation formation = GameDataManager.Instance.formationData.GetFormationByIndex(0);
        if ((int)pos < (int)HeroPositionType.H_UP && formation.IsFullHeros() && IsPosValid(pos))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// A move is allowed into any slot at or above H_UP, anywhere while the formation is not full,
    /// or within the same group (both below H_UP or both at or above it). The only move refused is
    /// one from at or above H_UP into a lineup slot while the formation is full.
    /// </summary>
    private bool IsMovable(HeroPositionType pos, HeroPositionType newPos)
    {
        if ((int)newPos >= (int)Constants.HeroPositionType.H_UP)
        {
            // From Formation To Exist
            return true;
        }
        Formation formation = GameDataManager.Instance.formationData.GetDefaultFormation();
        if (!formation.IsFullHeros())
        {
            // Formation is not full.
            return true;
        }
        if ((int)pos >= (int)Constants.HeroPositionType.H_UP && (int)newPos >= (int)Constants.HeroPositionType.H_UP)
        {
            // From Exist To Exist
            return true;
        }
        if ((int)pos < (int)Constants.HeroPositionType.H_UP && (int)newPos < (int)Constants.HeroPositionType.H_UP)
        {
            // From Formation To Formation
            return true;
        }
        return false;
    }

    /// <summary>
    /// Puts the model back on its recorded slot. Callers must pass a slot that is in both tables,
    /// or the lookup throws.
    /// </summary>
    private void ReposHero(HeroPositionType pos)
    {
        lock (mlock)
        {
            FormationHero fromHero = mHeros[pos];
            GameObject fromPosObj = mHeroPoses[pos];
            fromHero.UnitObj.transform.position = GetHeroScenePosition(fromPosObj);
        }
    }

    /// <summary>
    /// Example: a slot at (1, 0, 10) gives (1, 0, 9.5).
    /// </summary>
    private Vector3 GetHeroScenePosition(GameObject posObj)
    {
        return new Vector3(posObj.transform.position.x, posObj.transform.position.y,
            posObj.transform.position.z - POS_OFFSET);
    }

    /// <summary>
    /// Scene numbers are one-based and hero positions zero-based. Example: 3 gives enum value 2.
    /// Values below 1 or above H_DOWN+1 throw, including the 0 from Mouse2FormationPos.
    /// </summary>
    public HeroPositionType ScenePos2HeroPos(int inScenePos)
    {
        if (inScenePos < 1 || inScenePos > (int)HeroPositionType.H_DOWN + 1)
        {
            throw new Exception("The Formation Pos is invalid. pos:" + inScenePos);
        }
        return (HeroPositionType) (inScenePos - 1);
    }

    /// <summary>
    /// Inverse of ScenePos2HeroPos. It refuses F_CENTER and F_DOWN, which have no slot.
    /// </summary>
    public int HeroPos2ScenePos(HeroPositionType heroPos)
    {
        if (heroPos == HeroPositionType.F_CENTER || heroPos == HeroPositionType.F_DOWN)
        {
            throw new Exception("The Formation Hero Pos is invalid. pos:" + heroPos);
        }
        return (int) heroPos + 1;
    }

    /// <summary>
    /// Visits numbers 1 to H_DOWN+1 and formats each with two digits, so 3 looks for "plan03". Each
    /// found slot gets a FormationMouseScript and is made active only if the open-state table marks
    /// it true.
    /// </summary>
    private void InitHeroPoses()
    {
        if (mHeroPosOpenStateConfigs == null)
        {
            mHeroPosOpenStateConfigs = global::HeroPosConfig.Query();
        }
        for (int i = 1; i <= (int)HeroPositionType.H_DOWN + 1; i++)
        {
            GameObject heroPos = GameObject.Find("plan" + (i).ToString("D2"));
            if (heroPos != null)
            {
                HeroPositionType pos = ScenePos2HeroPos(i);
                mHeroPoses[pos] = heroPos;
                heroPos.AddComponent<FormationMouseScript>();
                if (mHeroPosOpenStateConfigs != null && mHeroPosOpenStateConfigs.ContainsKey(pos) && mHeroPosOpenStateConfigs[pos])
                {
                    mHeroPoses[pos].SetActive(true);
                }
                else
                {
                    mHeroPoses[pos].SetActive(false);
                }
            }
            else
            {
                Debug.Log("The formation pos gameobject is null..");
            }
        }
    }

    /// <summary>
    /// Loads asynchronously. A cached template is placed at once, inside the cache's callback.
    /// </summary>
    private void AddHero(HeroPositionType pos, HeroData hero)
    {

        if (pos == HeroPositionType.F_CENTER || pos == HeroPositionType.F_DOWN)
        {
            Debug.Log("The formation AddHero Error.Pos is invalid. pos:" + pos);
            return;
        }
        FormationCacheManager.Instance.LoadHero(hero.TemplateID,
            heroObj =>
            {
                OnHeroLoaded(pos, hero, heroObj);
            });
    }

    /// <summary>
    /// Keeps one hero per slot and one slot per hero: it hides and drops whatever sits on pos, then
    /// any other entry with the same template, before adding the new one. The model faces 90°
    /// around y. If pos has no slot object, the model is shown under the root but not recorded.
    /// </summary>
    private void OnHeroLoaded(HeroPositionType pos, HeroData hero, GameObject heroObj)
    {
        lock (mlock)
        {
            GameObject root = Util.GetRoot("ConstFormation");
            if (mHeros.ContainsKey(pos))
            {
                mHeros[pos].UnitObj.SetActive(false);
                mHeros.Remove(pos);
            }
            FormationHero h = GetFormationHero(hero.heroConfig.ID);
            if (h != null)
            {
                h.UnitObj.SetActive(false);
                mHeros.Remove(h.Pos);
            }
            heroObj.SetActive(true);
            heroObj.transform.parent = root.transform;
            GameObject posObj = null;
			mHeroPoses.TryGetValue(pos, out posObj);
            if (posObj != null)
            {
                heroObj.transform.position = GetHeroScenePosition(posObj);
                heroObj.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                mHeros.Add(pos, new FormationHero(pos, hero, heroObj));
            }
            else
            {
                Debug.Log("The pos gameobject is null." + pos);
            }
        }
    }

    /// <summary>
    /// Turning this from true to false hides the highlight. While true, FixedUpdate keeps the
    /// highlight on the slot under the mouse.
    /// </summary>
    public bool MFMoving
    {
        get { return mMFMoving; }
        set
        {
            if (mMFMoving && !value)
            {
                mLastCoverPos = HeroPositionType.F_UP;
                mCoverEffect.SetActive(false);
            }
            mMFMoving = value;
        }
    }

    void FixedUpdate()
    {
        if (!MFMoving)
            return;
        UpdateCurrCoverPos();
    }
    /// <summary>
    /// Only H_UP, H_CENTER and H_DOWN are gated, each opening when the role level is at least its
    /// configured level. Every other position is always open.
    /// </summary>
    public bool IsPosOpened(HeroPositionType pos)
    {
        int upPos = GameConfigManager.Instance.formationConfig.GetPosNeedLevel(HeroPositionType.H_UP);
        int centerPos = GameConfigManager.Instance.formationConfig.GetPosNeedLevel(HeroPositionType.H_CENTER);
        int downPos = GameConfigManager.Instance.formationConfig.GetPosNeedLevel(HeroPositionType.H_DOWN);
        switch (pos)
        {
            case HeroPositionType.H_DOWN:
                return GameDataManager.Instance.roleData.roleView.level >= downPos;
            case HeroPositionType.H_CENTER:
                return GameDataManager.Instance.roleData.roleView.level >= centerPos;
            case HeroPositionType.H_UP:
                return GameDataManager.Instance.roleData.roleView.level >= upPos;
            default:
                return true;
        }
    }
}

/// <summary>
/// Caches one loaded model per hero template ID for the formation screen, loading through
/// ObjectPoolMgr on a miss. The same GameObject is handed out again on every later request for that
/// template.
/// </summary>
public class FormationCacheManager
{
    private Dictionary<int, GameObject> cachedHeros;

    public static readonly FormationCacheManager Instance = new FormationCacheManager();

    public delegate void HeroLoadedHandler(GameObject obj);

    private FormationCacheManager()
    {
        cachedHeros = new Dictionary<int, GameObject>();
    }

    /// <summary>
    /// A cache hit calls back at once. A missing unit template or a load error only logs and never
    /// calls back. A new model gets AnimaterMono and starts its "f_idle" animation once, at load
    /// time.
    /// </summary>
    public void LoadHero(int heroTemplateID, HeroLoadedHandler callback)
    {
        if (cachedHeros.ContainsKey(heroTemplateID))
        {
            GameObject heroObj = cachedHeros[heroTemplateID];
            if (callback != null)
            {
                callback(heroObj);
            }
            return;
        }
        var unitInfo = Util.BattleMgr.TemplatesMgr.getUnit(heroTemplateID);
        if (unitInfo == null)
        {
            Debug.Log("The unit info is not exists of hero:" + heroTemplateID);
            return;
        }
        string heroFile = unitInfo.FileName;
        ObjectPoolMgr.Instance.Load(heroFile, (error, target) =>
        {
            if (error != null)
            {
                Debug.Log(error);
            }
            else
            {
                GameObject unitObj = target as GameObject;
                unitObj.AddComponent<AnimaterMono>();
                unitObj.animation.Play("f_idle", PlayMode.StopSameLayer);
                cachedHeros[heroTemplateID] = unitObj;
                if (callback != null)
                {
                    callback(unitObj);
                }
            }
        }, ObjectPoolType.OUR);
    }

    /// <summary>
    /// A null or empty list destroys every cached model. Otherwise only templates absent from the
    /// list are destroyed. Exceptions are logged, not thrown.
    /// </summary>
    public void DisposeUnusedHeros(List<HeroData> usedHeros)
    {
        try
        {
            if (usedHeros == null || usedHeros.Count <= 0)
            {
                DisposeAll();
            }
            else
            {
                // Unused IDs are collected first, because removing entries while enumerating
                // cachedHeros.Keys would throw.
                List<int> ieIDs = getUnusedHeroIDs(usedHeros);
                foreach (int id in ieIDs)
                {
                    if (cachedHeros.ContainsKey(id))
                    {
                        Debug.Log("Dispose a formation hero:" + id);
                        UnityEngine.Object.Destroy(cachedHeros[id]);
                        cachedHeros.Remove(id);
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    /// <summary>
    /// Nested scan by template ID. Example: cached {3, 5, 8} with used heroes {5} gives [3, 8].
    /// </summary>
    private List<int> getUnusedHeroIDs(List<HeroData> usedHeros)
    {
        List<int> result = new List<int>();
        foreach (int key in cachedHeros.Keys)
        {
            bool has = false;
            foreach (HeroData hero in usedHeros)
            {
                if (hero.heroConfig.ID == key)
                {
                    has = true;
                    break;
                }
            }
            if (!has)
            {
                result.Add(key);
            }
        }
        return result;
    }

    /// <summary>
    /// Destroys every cached model and empties the cache, so the next LoadHero reloads from the
    /// pool.
    /// </summary>
    public void DisposeAll()
    {
        foreach (GameObject obj in cachedHeros.Values)
        {
            UnityEngine.Object.Destroy(obj);
        }
        cachedHeros.Clear();
    }
}
