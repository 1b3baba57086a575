//---------------
// Util util
//
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SLua;
using System;
using CommonUI;
using System.IO;

/**
 * for cview access/change target props from c#
 */
public class Util
{
	/// <summary>
	/// Selects how getChildBone compares each node's name with the searched name: Include is a
	/// substring test, Prefix and Suffix test the start or end, Whole needs an exact match, and
	/// Path splits a slash-separated name into steps. The int overload of getChildBone casts its
	/// argument straight to this enum, so 0 to 4 map to these members in order.
	/// </summary>
	public enum MatchPattern
	{
		Include = 0,
		Prefix = 1,
		Suffix=2,
		Whole=3,
		Path=4,
	}
		
	/// <summary>
	/// Raised only through ExcBattlePauseEvent, which passes the pause flag and the frame-pause
	/// flag to every subscriber.
	/// </summary>
	public static event Action<bool, bool> BattlePauseEvent;

	public static Vector3 finalPosition = Vector3.zero;
	public static Vector3 finalNGUIPosition = Vector3.zero;
	/// <summary>
	/// Cached by NGUIRoot. Because a destroyed Unity object compares equal to null, the cache is
	/// looked up again by name after the root is destroyed.
	/// </summary>
	private static GameObject nguiRoot = null;
	public static UICamera uiCamera = null;
    public static Camera uIEffectCamera = null;

	private static NGUIExtraMan nguiExtraMan = null;
	/// <summary>
	/// Looks up "UI Root" once and reuses it. GameObject.Find only sees active objects, so this
	/// returns null while that root is inactive or absent, and the lookup is retried on the next
	/// access.
	/// </summary>
	public static GameObject NGUIRoot {
		get {
			if (nguiRoot != null) {
				return nguiRoot;
			}
			nguiRoot = GameObject.Find ("UI Root");
			return nguiRoot;
		}
	}
	/// <summary>
	/// Finds the component on the "UI Root/Camera" path on first use and caches it; the lookup
	/// throws if that object does not exist.
	/// </summary>
	public static UICamera UICamera {
		get {
			if (uiCamera == null) {
				uiCamera = (UICamera)GameObject.Find ("UI Root/Camera").GetComponent<UICamera>();
			}
			return uiCamera;
		}
	}
    /// <summary>
    /// Wraps the public uIEffectCamera field. The OneVsOneLocal getter fills it the first time it
    /// finds an object named "UiEffectCamera".
    /// </summary>
    public static Camera UIEffectCamera
    {
        get
        {
            return uIEffectCamera;
        }
        set
        {
            uIEffectCamera = value;
        }
    }

    /// <summary>
    /// This method and the two after it read uIEffectCamera directly, so the camera must already be
    /// assigned before any of them is called.
    /// </summary>
    public static Vector3 ConvertToUIEffectCameraPos(Vector3 pos){
        return uIEffectCamera.ScreenToWorldPoint(pos);
    }

    public static int GetUIEffectCameraLayer(){
        return uIEffectCamera.gameObject.layer;
    }

    public static void ShowUIEffectCamera(bool show){
        uIEffectCamera.gameObject.SetActive(show);
    }

	/// <summary>
	/// Created with new on first access and kept for the rest of the run; nothing here resets it.
	/// </summary>
	public static NGUIExtraMan NGUIExtraMan {
		get {
			if(nguiExtraMan==null){
				nguiExtraMan = new NGUIExtraMan();
			}
			return nguiExtraMan;
		}
	}
		
	/// <summary>
	/// Gets the child control.
	/// </summary>
	/// <returns>The child control.</returns>
	/// <param name="name">Name.</param>
	/// <param name="root">该节点下所有叶子</param>
	/// <param name="mode">Mode 0-包含 1-开始 2-结尾 3-相等 4-path(a/b)</param>
	/// <typeparam name="T">The 1st type parameter.</typeparam>
	public static T getChildControl<T>(string name, Transform root = null,MatchPattern mode = MatchPattern.Whole) where T : Component
	{
		// A null root is a caller error that is logged only when battle logging is on, while a
		// missing node or component below is always logged as a warning.
		if (root == null) {
			if (BattleMgr.isShowLog) {
				UnityEngine.Debug.Log ("父节点不能为 null.");
			}
			return null;
		}

		Transform childBone = getChildBone(root, name, mode);
		if (childBone != null) {
			T control = childBone.GetComponent<T>();
			if (control == null)
				Debuger.LogWarning("Can't find \"" + name + "\" as " + typeof(T).Name + ".");
			return control;
		} 
		else {
			Debuger.LogWarning("Can't find \"" + name + "\".");
			return null;
		}
	}

	/// <summary>
	/// Walks a slash-separated path one step at a time. Each step is a breadth-first Whole search
	/// that starts at the node the previous step found, so "a/b" means the first node named "a" at
	/// or below parent, then the first "b" at or below that node. Intermediate levels between steps
	/// may be skipped.
	/// </summary>
	private static Transform getChildBonePath(Transform parent, string hiracy){
		char[] sp="/".ToCharArray();

		string[] path_list =hiracy.Split(sp);
		Transform t =  parent;
		for (int i = 0; i < path_list.Length; i++) {
			string step = path_list[i];
			t = getChildBone(t, step);
			// Stops at the first step that finds nothing, so a partial path never returns an
			// ancestor.
			if(t == null){
				return null;
			}
		}
		return t;
	}

	public static Transform getChildBone(Transform parent,string name ,int mode){
		return getChildBone(parent,name,(MatchPattern)mode);
	}

	/// <summary>
	/// Breadth-first search that tests parent itself before any child, so a parent whose own name
	/// matches is returned. Among several matches, the shallowest one is returned, and within a
	/// level the first in child order.
	/// </summary>
	public static Transform getChildBone(Transform parent, string name, MatchPattern mp=MatchPattern.Whole) {
		if (mp == MatchPattern.Path) {
			// Only a name whose first slash comes after its first character goes through the path
			// walker. A name without a slash, or one starting with a slash, falls back to a Whole
			// match on the full string.
			if(name.IndexOf("/") > 0){
				return getChildBonePath(parent, name);
			}
			mp = MatchPattern.Whole;
		}

		Queue<Transform> queue = new Queue<Transform>();
		queue.Enqueue (parent);

		while (queue.Count > 0) {
			Transform node = queue.Dequeue();
			switch (mp) {
			case MatchPattern.Include:
				if(node.gameObject.name.IndexOf(name) >= 0){
					return node;
				}
				break;
			case MatchPattern.Prefix:
				if(node.gameObject.name.StartsWith (name)){
					return node;
				}
				break;
			case MatchPattern.Suffix:
				if(node.gameObject.name.EndsWith (name)){
					return node;
				}
				break;
			// Whole takes this branch, and so does Path after it has been downgraded above.
			default:
				if(node.gameObject.name.Equals (name)){
					return node;
				}
				break;
			}
			foreach (Transform child in node) {
					queue.Enqueue (child);
			}
		}

		return null;
	}

	/// <summary>
	/// Reparenting happens before the other assignments, so the identity rotation and unit scale
	/// are applied relative to the new parent.
	/// </summary>
	public static void NormalizeClonePosition(Transform clone,Transform cloneParent,bool isSameParent=false){
		if (clone == null || cloneParent == null) {
			Debuger.LogWarning("NormalizeClonePosition clone or cloneParent is null .");
			return;
		}
		if(isSameParent){
			clone.parent = cloneParent.parent;
		}
		clone.position = cloneParent.position;
		clone.localRotation = Quaternion.identity;
		clone.localScale = Vector3.one;
	}
	
	public static void NormalizeClonePosition(GameObject clone,GameObject cloneParent ,bool isSameParent=false)
	{
		if (clone == null || cloneParent == null) {
			Debuger.LogWarning("NormalizeClonePosition clone or cloneParent is null .");
			return;
		}
		NormalizeClonePosition(clone.transform,cloneParent.transform,isSameParent);
	}
	public static void NormalizeClone(Transform clone, Transform cloneParent, bool isSameParent = false) {
		if (clone == null || cloneParent == null) {
			Debuger.LogWarning("NormalizeClonePosition clone or cloneParent is null .");
			return;
		}
		if(isSameParent){
			clone.parent = cloneParent.parent;
		}
		
		// The parent's world position is written as this clone's world position.
		clone.position = cloneParent.position;
		// Local rotation and scale are copied as raw local values. They reproduce cloneParent's
		// world orientation and size only when both share a parent, as with isSameParent.
		clone.localRotation = cloneParent.localRotation;
		clone.localScale = cloneParent.localScale;
	}
    public static void NormalizeClone(GameObject clone, GameObject cloneParent, bool isSameParent = false)
	{
		if (clone == null || cloneParent == null) {
			Debuger.LogWarning("NormalizeClonePosition clone or cloneParent is null .");
			return;
		}
		NormalizeClone(clone.transform,cloneParent.transform,isSameParent);
	}
	
	//以target自身为轴点
	public static void Normalize(Transform target,Vector3 position,Vector3 euler,bool isGlobal = false) {
		if (target == null) {
			Debuger.LogWarning("NormalizPosition target is null .");
			return;
		}

		// With isGlobal the position and rotation are in world space; otherwise they are relative
		// to the current parent. Scale is reset to one in both cases.
		if(isGlobal){
			target.position = position;
			target.rotation = Quaternion.Euler(euler);
		}else{
			target.localPosition = position;
			target.localRotation = Quaternion.Euler(euler);
		}
		target.localScale = Vector3.one;
	}
	
	public static void Normalize(GameObject target,Vector3 position,Vector3 euler,bool isGlobal = false)
	{
		if (target == null) {
			Debuger.LogWarning("NormalizPosition target is null .");
			return;
		}
		Normalize(target.transform,position,euler,isGlobal);
	}
	
	/// <summary>
	/// Moves target under parent when one is given, then places it at the origin of the chosen
	/// space with no rotation and unit scale.
	/// </summary>
	public static void Normalize(GameObject target, GameObject parent=null ,bool isGlobal = false) {
		if (target == null) {
			Debuger.LogWarning("NormalizPosition target is null .");
			return;
		}
		if (parent != null) {
			target.transform.parent = parent.transform;
		}

		if(isGlobal){
			target.transform.position = Vector3.zero;
			target.transform.rotation = Quaternion.identity;
		}else{
			target.transform.localPosition = Vector3.zero;
			target.transform.localRotation = Quaternion.identity;
		}
		target.transform.localScale = Vector3.one;
	}

    public static void NormalizeScale(Transform target){
        if (target == null) {
            Debuger.LogWarning("NormalizeScale target is null .");
            return;
        }
        // Divides every axis by the absolute x scale, so x becomes 1 or -1 and the proportions
        // hold: (2, 2, 4) becomes (1, 1, 2) and (-2, 2, 2) becomes (-1, 1, 1). A zero x scale
        // leaves the transform untouched.
        float scale = Mathf.Abs(target.localScale.x);
        if (scale > 0) {
            target.localScale = target.localScale / scale;
        }
    }

    /// <summary>
    /// Returns the longest remaining-free play time among the active children: duration plus start
    /// delay for each playing particle system, and clip length for each playing Animation. For
    /// example, a particle system of 2 s with a 0.5 s delay and a 3 s clip give 3. The result is 0
    /// when nothing is playing, and looping is not taken into account.
    /// </summary>
    public static float GetLifeTime(GameObject target)
    {
        float lifeTime = 0;

        ParticleSystem[] particleSystemList = target.GetComponentsInChildren<ParticleSystem>();
        foreach(ParticleSystem p in particleSystemList)
        {
            if (p.isPlaying && lifeTime < p.duration + p.startDelay)
            {
                lifeTime = p.duration + p.startDelay;
            }
        }

        Animation[] animationList = target.GetComponentsInChildren<Animation>();
        if (animationList.Length > 0)
        {
            foreach (Animation p in animationList)
            {
                if (p.clip != null  && p.isPlaying && lifeTime < p.clip.length)
                {
                    lifeTime = p.clip.length;
                }
            }
        }
        if (BattleMgr.isShowLog) {
            UnityEngine.Debug.Log(target.name + "calcular lifeTime =" + lifeTime);
        }
        return lifeTime;
    }

    //设置Ngui摄像机大小（用于战场显示和界面显示等同步）
    public static void SetUICameraSize(float size){
        // Sets the orthographic size on the camera held by the NGUIExtraMan singleton.
        NGUIExtraMan.UICamera.GetComponent<Camera> ().orthographicSize = size;
    }

	/// <summary>
	/// True only when the currently selected UI object carries a UIInput or an NGUIExtraInput
	/// component, that is, when a text field has focus.
	/// </summary>
	public static bool isInputGUI(){
		if(UICamera.selectedObject == null){
			return false;
		}
		return (UICamera.selectedObject.GetComponent<UIInput>()!= null)||(UICamera.selectedObject.GetComponent<NGUIExtraInput>()!= null );
	}
	
	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	public static string _(string s){
		return s;
	}
	//***************一堆战场的方法（与场景资源相关）	begin*********************
	public static void setLayer(Transform target,int layer ,bool isForce = false){
		if (target == null) {
			Debuger.LogError("setLayer target is null .");
			return;
		}
		if (!isForce && target.gameObject.layer == layer) {
			return;
		}
		target.gameObject.layer = layer;
		foreach(Transform child in target){
			setLayer(child,layer,isForce);
		}
	}

    public static void PopDebugError(string msg , UnityEngine.Object context = null)
    {
		// The popup is shown every time; the file log and the error log are written only when
		// battle logging is on.
		ComfirmPop.Popup (msg, null, false);
		if(BattleMgr.isShowLog){
			FileLog.Log("PopDebugError",FileLog.Level.INFO,msg);
			Debuger.LogError(msg);
		}
    }

	public static bool inSoloPos(int index){
		// True for exactly the indices 3, 4 and 5.
		return index==3 || index==4 || index ==5;
	}

	public static void EnableBlur(bool enable = true){
		((Camera.main.GetComponent("BlurBackground")) as BlurBackground).enabled = enable;
	}

	/// <summary>
	/// Lazily creates an empty GameObject for each name and re-creates it when the stored one has
	/// been destroyed, since Unity's null check is true for destroyed objects.
	/// </summary>
	public static GameObject GetRoot(string name){

		if (!RootDic.ContainsKey (name)
		    || RootDic [name] == null) {
			RootDic [name] = new GameObject (name);
		}
		return RootDic [name];
	}
	
    public static Dictionary<string,GameObject> RootDic = new Dictionary<string,GameObject> ();

	/// <summary>
	/// The destroyed roots stay in RootDic. GetRoot recreates them later because Destroy makes them
	/// compare null. A root is kept by the name it was made under: ApplyGameObject renames the
	/// parent it fills, as the main city's root is renamed after its bundle.
	/// </summary>
	public static void clearBattle(){
		// Roots whose key starts with "Const" survive a battle clear; every other live root has
		// its pools released and is then destroyed.
		foreach (KeyValuePair<string, GameObject> root in RootDic) {
			if(root.Value != null && !root.Key.StartsWith ("Const")){
				ReleaseDestroy(root.Value);
			}
		}
	}

	/// <summary>
	/// Pools on inactive children are included, so no pooled data is left behind by disabled
	/// objects before the hierarchy is destroyed.
	/// </summary>
	public static void ReleaseDestroy(GameObject target){
		ObjectPoolMono[] opls = target.GetComponentsInChildren<ObjectPoolMono> (true);//遍历到正在生成的对象引用池，包含被禁用的
        if (opls != null)
        {
            foreach (ObjectPoolMono opl in opls)
            {
                opl.ReleaseObjectData();
            }
        }

		UnityEngine.Object.Destroy (target);
	}

    public static GameObject CurrentRoot;
    public static GameObject NextRoot;
    private static BattleMgr battleMgr = null;
    private static OneVsOneLocal oneVsOneLocal = null;
    public static bool notSkipSoloReport = true;
    public static float battlefieldOfView = 10.03f;
    public static bool famousVisit = false;
    public static Vector3 battleCameraPiosition = new Vector3(15,32.50971f,-44.34703f);    
    public static LuaFunction callbackInvisilbel;
    public static LuaFunction callbackVisible;

	public static void clearRoot(string rootName){
		// Unlike clearBattle, this removes the dictionary entry as well as destroying the object.
		// Nothing happens, including the light-map clear, when the entry is missing or already
		// destroyed.
		if(RootDic.ContainsKey(rootName) && RootDic[rootName] != null){
			UnityEngine.Object.Destroy(RootDic[rootName]);
			RootDic.Remove(rootName);
			
			// Any root name containing "ConstMainCity" also clears the main city light maps that
			// are currently applied.
			if(rootName.Contains("ConstMainCity"))
			{
				ClearMainCityLightMap();
			}
		}
	}
	
	//自动收集掉落物品
	public static void AutoColectLootItem(){
		// Creates the "LootItem" root if needed, then calls AutoColect on every component of that
		// root and its descendants. Objects without that method are ignored.
		GetRoot ("LootItem").BroadcastMessage ("AutoColect", SendMessageOptions.DontRequireReceiver);
	}

	
	//更改战场摄像机
	public static void ChangeCamera(bool isMainCity,bool isFormation = false){
		// Formation takes precedence over isMainCity. A main city call without isFormation leaves
		// the camera as it is. The battle branch reads the adjustable battlefieldOfView and
		// battleCameraPiosition, while the formation branch uses fixed values.
		if (isFormation) {
			
			Camera.main.fieldOfView = 10.03f;
			Camera.main.orthographic = false;
			
			Camera.main.transform.position = new Vector3 (14.5f, 50.0f, -38.5f);
			
			Camera.main.transform.rotation = Quaternion.Euler (new Vector3 (45.1f, 0.0f, 0.0f));
			
			
		} else if (!isMainCity) {
			Camera.main.fieldOfView = battlefieldOfView;
			Camera.main.orthographic = false;

			Camera.main.transform.position = battleCameraPiosition;
			Camera.main.transform.rotation = Quaternion.Euler (new Vector3 (30.0f, 0.0f, 0.0f));
		}
	}
	
    /// <summary>
    /// Resolved through getSystem, so the component is looked up on the "Systems" object only until
    /// it is found.
    /// </summary>
    public static BattleMgr BattleMgr
    {
		get {
			return getSystem<BattleMgr>(ref battleMgr);
		}
	}

	public static OneVsOneLocal OneVsOneLocal {
		get{
			// The component is added, not looked up, on the first access that finds "Systems". The
			// effect camera is also captured and hidden at that moment. If "Systems" is missing,
			// null is returned and the next access tries again.
			if(oneVsOneLocal == null){
				if(GetRoot()!=null){
					oneVsOneLocal = GetRoot ().AddComponent<OneVsOneLocal> ();
                    GameObject uiEffectCameraObj = GameObject.Find("UiEffectCamera");
                    if (null != uiEffectCameraObj)
                    {
                        UIEffectCamera = uiEffectCameraObj.GetComponent<Camera>();
                        ShowUIEffectCamera(false);
                    }					
				}
                return oneVsOneLocal;
			}	
            return oneVsOneLocal;		
		} 
	}

	/// <summary>
	/// Reapplies only the field of view and the position; the rotation set by ChangeCamera is left
	/// as it is.
	/// </summary>
	public static void SetBattleCamera(){
		Camera.main.fieldOfView = battlefieldOfView;
		Camera.main.transform.position = battleCameraPiosition;
	}

	
	/// <summary>
	/// Fills the caller's cache field through ref. While "Systems" or the component is missing the
	/// field stays null, so every call repeats the search.
	/// </summary>
	private static T getSystem<T>(ref T sys) where T : MonoBehaviour{
		if (sys == null) {
			GameObject root = GetRoot ();
			if(root == null){
				return null;
			}
			sys = root.GetComponent<T> ();
		}
		return sys;
	}
	private static GameObject _root = null;
	/// <summary>
	/// Caches the active object named "Systems". This parameterless overload is separate from the
	/// named-root GetRoot(string) and its dictionary.
	/// </summary>
	private static GameObject GetRoot(){
		if (_root != null) {
			return _root;
		}
		_root = GameObject.Find("Systems");
		return _root;
	}
    
	private static GameObject spellEffectRoot = null;
	public static GameObject SpellEffectRoot
    {
        get
        {
            // Created on first use under the name "spellEffect" and created again after the
            // previous one has been destroyed.
            if (spellEffectRoot != null)
                return spellEffectRoot;
            spellEffectRoot = new GameObject("spellEffect");
            return spellEffectRoot;
        }
    }

	#region 转化到世界坐标
	public static float sceneWidth{
		get{
            float zoneWidth = 16.03996f;
			return zoneWidth;
		}
	}
	/// <summary>
	/// Server cells grow along y the opposite way to Unity's z axis. The conversions below mirror y
	/// around this height.
	/// </summary>
	public static int zoneheight = 20;
	
	//根据服务器发送的cell获得U3D Position
	public static Vector3 GetU3DPosByUnitCell(float x,float y) {
		
		
		// For example, cell (3, 5) becomes (3, 0, 15) with zoneheight 20; the height is always 0.
		Vector3 movePos = Vector3.zero;
		movePos.x = x;  
		movePos.y = 0; 
		movePos.z = zoneheight - y;
		
		return movePos;
	}


	//根据服务器发送的cell获得U3D Position
	//这里的y不是U3D Position.y而是Position.z;还有，服务器发进来的X就是U3D Position.x;
	public static Vector3 GetU3DPosByUnitCell(CommonAI.RTS.Vector2 cell) {
		Vector3 movePos = Vector3.zero;
		movePos.x = cell.x;  
		movePos.y = 0; 
		movePos.z = zoneheight - cell.y ;
		
		return movePos;
	}
	#endregion

	//反向获得Unitcell
	public static CommonAI.RTS.Vector2 GetUnitPosByU3DPos(Vector3 V3Pos){
		// Exact inverse of GetU3DPosByUnitCell: (3, 0, 15) gives back (3, 5). The world height is
		// discarded.
		CommonAI.RTS.Vector2 unitPos = new CommonAI.RTS.Vector2 ();
		unitPos.x = V3Pos.x ;
		unitPos.y  = Util.zoneheight - V3Pos.z;

		return unitPos;
	}
	//***************一堆战场的方法（与场景资源相关）	end*********************

	//***********************NGUI处理相关 begin*************************
	private static UIRoot uiRoot = null;
	public static UIRoot UIRoot{
		get{
			// Cached after the first successful lookup, which throws if "UI Root" does not exist.
			if(uiRoot==null){
				uiRoot=(UIRoot)GameObject.Find ("UI Root").GetComponent<UIRoot>();
			}
			return uiRoot;
		}
	}
	
	/// <summary>
	/// Gets the NGUI screen.
	/// 得到该NGUI根据屏幕坐标
	/// </summary>
	/// <returns>The NGUI screen.</returns>
	/// <param name="targetObject">Target object.</param>
	public static Vector3 GetNGUIScreen(GameObject targetObject){
		// Projects through the UI camera, not the main camera, so the result is only meaningful
		// for objects under the NGUI hierarchy.
		Vector3 screenPos = UICamera.camera.WorldToScreenPoint(targetObject.transform.position);//与使用ngui的UICamivum一致
		return screenPos;
	}
	
	/// <summary>
	/// Gets the NGUI position.
	/// </summary>
	/// <returns>The NGUI position.</returns>
	/// <param name="position">Position.</param>
	public static Vector3 GetNGUIPosition(Vector3 position){
		// For 3D world objects: it projects through the main camera, then maps to NGUI
		// coordinates.
		Vector3 screenPos = Camera.main.WorldToScreenPoint(position);
		return GetNGUIPositionScale (screenPos);
	}
	/// <summary>
	/// Gets the NGUI position.
	/// 根据GameObject获得对应在NGUI上的 坐标（已经处理抹平的坐标）
	/// </summary>
	/// <returns>The NGUI position.</returns>
	/// <param name="targetObject">Target object.</param>
	public static Vector3 GetNGUIPosition(GameObject targetObject){
		Vector3 screenPos = GetNGUIScreen(targetObject);
		return GetNGUIPositionScale (screenPos);
	}
	/// <summary>
	/// 得到根据屏幕得到的NGUI坐标系
	/// </summary>
	/// <returns>The NGU iscreen position scale.</returns>
	/// <param name="screenPos">Screen position.</param>
	public static Vector3 GetNGUIPositionScale(Vector3 screenPos){
		//平滑处理
		screenPos.x = (screenPos.x - Screen.width / 2) * UIRoot.pixelSizeAdjustment;
		// Moves the origin to the screen centre and converts pixels to NGUI units. On a 1280x720
		// screen with an adjustment of 0.5, the point (740, 360) becomes (50, 0). The half sizes
		// use integer division, and z passes through unchanged.
		screenPos.y = (screenPos.y - Screen.height / 2) * UIRoot.pixelSizeAdjustment;
		return screenPos;
	}
	
	/// <summary>
	/// Gets the size of the scr from NGU iscale.
	/// </summary>
	/// <returns>The scr from NGU iscale.</returns>
	/// <param name="posOffset">Position offset.</param>
	public static Vector3 GetScrFromNGUIScale(Vector3 posOffset){
		//平滑处理
		return posOffset * UIRoot.pixelSizeAdjustment;
	}
	
	/// <summary>
	/// Gets the world position.
	/// 根据屏幕坐标得到世界坐标
	/// </summary>
	/// <returns>The world position.</returns>
	/// <param name="x">The x coordinate.</param>
	/// <param name="y">The y coordinate.</param>
	/// <param name="z">The z coordinate.</param>
	public static Vector3 GetWorldPosition(float x, float y, float z)
	{
		// The incoming y is measured from the top of the screen. On a 720-pixel screen, y = 20
		// becomes 700 before unprojecting; z is the depth in front of the main camera.
		Vector3 screenPos = new Vector3(x, Screen.height - y, z);   //屏幕坐标
		screenPos = Camera.main.ScreenToWorldPoint(screenPos);      //把屏幕坐标转换为世界坐标
		return screenPos;
	}
	
	/// <summary>
	/// Gets the world position from N GUI.
	/// 根据GameObject获取3dUI的世界坐标
	/// </summary>
	/// <returns>The world position from N GUI.</returns>
	/// <param name="targetObject">Target object.</param>
	/// <param name="z">The z coordinate.</param>
	public static Vector3 GetWorldPositionFromNGUI(GameObject targetObject, float z)
	{
		// Replaces the UI camera's depth with z, so the main camera places the point at that
		// distance along the ray under the UI element.
		Vector3 screenPos = UICamera.camera.WorldToScreenPoint(targetObject.transform.position);
		screenPos.z = z;
		return Camera.main.ScreenToWorldPoint(screenPos);
	}
	
	/// <summary>Gets the screen position for the object.</summary>
	/// <returns>The screen position.</returns>
	/// <param name="targetObject">Target object.</param>
	public static Vector3 GetScrenPos(GameObject targetObject)
	{
		return UICamera.camera.WorldToScreenPoint(targetObject.transform.position);
	}
	
	/// <summary>
	/// Gets the screen position.
	/// </summary>
	/// <returns>The scren position.</returns>
	/// <param name="pos">Position.世界坐标</param>
	public static Vector3 GetScrenPos(Vector3 pos)
	{
		return UICamera.camera.WorldToScreenPoint(pos);
	}

	public static void SetNGUITextureForString(UITexture texture,string text,float size,uint fontcolor,uint borderColor){
        // Renders the text into an image buffer first; the null checks come after that rendering.
        CommonUI_Unity3D.Impl.UnityTextLayer layer = new CommonUI_Unity3D.Impl.UnityTextLayer(text, CommonUI.Display.FontStyle.Normal, size);
        layer.FontColor = fontcolor;
        layer.BorderColor = borderColor;
        CommonUI.Display.Image image = layer.GetBuffer();
        if (texture == null || image == null)
        {
            Debuger.LogWarning("SetNGUITextureForString  UITexture or Image is null");
            return;
        }
        CommonUI_Unity3D.Impl.UnityImage uImage = image as CommonUI_Unity3D.Impl.UnityImage;
        // A masked image needs a material with the mask shader. mainTexture is cleared so that the
        // widget draws through that material.
        if (uImage.TextureMask != null)
        {
            Material mat = new Material(Shader.Find("iPhone/MFUI_ImageMask"));
            mat.mainTextureScale = new Vector2(1, 1);
            mat.color = Color.white;
            mat.mainTexture = uImage.Texture;
            mat.SetTexture("_MaskTex", uImage.TextureMask);
            mat.SetPass(0);
            texture.mainTexture = null;
            texture.material = mat;
            // Shows only the filled part of the buffer, anchored at its top-left. MaxU 0.5 and
            // MaxV 0.25 give the rect (0, 0.75, 0.5, 0.25).
            texture.uvRect = new Rect(0, 1 - uImage.MaxV, uImage.MaxU, uImage.MaxV);
        }
        else
        {
            texture.mainTexture = uImage.Texture;
            texture.uvRect = new Rect(0, 1 - uImage.MaxV, uImage.MaxU, uImage.MaxV);
            texture.MakePixelPerfect();
        }
    }

	/// <summary>
	/// A null image clears the widget's material and texture. The unmasked branch also clears the
	/// material, so a mask material from an earlier call does not stay on the widget.
	/// </summary>
	public static void SetNGUITexture(UITexture texture,CommonUI.Display.Image image,string shaderName = "iPhone/MFUI_ImageMask"){
        if (texture == null)
        {
            Debuger.LogWarning("SetNGUITexture  UITexture is null");
            return;
        }
        
        if (image == null)
        {
			texture.material = null;
			texture.mainTexture = null;
            Debuger.LogWarning("SetNGUITexture Image is null");
            return;
        }
        CommonUI_Unity3D.Impl.UnityImage uImage = image as CommonUI_Unity3D.Impl.UnityImage;
        if (uImage.TextureMask != null)
        {
            // Uses the caller's shaderName, which the text variant above fixes to the same
            // default.
            Material mat = new Material(Shader.Find(shaderName));
            mat.mainTextureScale = new Vector2(1, 1);
            mat.color = Color.white;
            mat.mainTexture = uImage.Texture;
            mat.SetTexture("_MaskTex", uImage.TextureMask);
            mat.SetPass(0);
            texture.mainTexture = null;
            texture.material = mat;
            texture.uvRect = new Rect(0, 1 - uImage.MaxV, uImage.MaxU, uImage.MaxV);
        }
        else
        {
			texture.material = null;
            texture.mainTexture = uImage.Texture;
            texture.uvRect = new Rect(0, 1 - uImage.MaxV, uImage.MaxU, uImage.MaxV);
        }
    }
	
	/// <summary>
	/// Reading renderer.material gives this renderer its own material instance, so the texture
	/// change does not reach other renderers sharing the original.
	/// </summary>
	public static void SetMainTexture(Transform target,CommonUI.Display.Image image){
		if (target == null || target.renderer == null || image == null) {
			Debuger.LogError("SetNGUITexture target is null, target.renderer is null or Image is null .");
			return;
		}
		CommonUI_Unity3D.Impl.UnityImage uImage = image as CommonUI_Unity3D.Impl.UnityImage;
		target.renderer.material.mainTexture = uImage.Texture;
	}
	
	/// <summary>
	/// Has the same effect as SetMainTexture: only the main texture of the renderer's material is
	/// replaced.
	/// </summary>
	public static void SetMainMaterial(Transform target,CommonUI.Display.Image image){
		if (target == null || target.renderer == null || image == null) {
			Debuger.LogError("SetNGUITexture target is null, target.renderer is null or Image is null .");
			return;
		}
		CommonUI_Unity3D.Impl.UnityImage uImage = image as CommonUI_Unity3D.Impl.UnityImage;
	
		target.renderer.material.mainTexture = uImage.Texture;
	}

	//***********************NGUI处理相关 end*************************

	#region UI Loading Equipment
	public static void isLoadedAll(){
		if (BattleMgr.isShowLog) {
			UnityEngine.Debug.Log("LoadingCount="+ LoadingCount);
		}
		// Counts down loads that the caller added to LoadingCount beforehand. The finish event
		// fires only on the step from 1 to 0, and calls at 0 do nothing.
		if(LoadingCount > 0){
			LoadingCount--;
			if(LoadingCount == 0){
				SignalSlot.ExcLoadAllUnitFinishEvent();
			}
		}
	}
	/// <summary>
	/// 获取当前摄像机的FOV值
	/// 1、摄像机FOV是y方向的视野角度，数值越小，景物越大越清晰。
	/// 2、Unity 3D 的 FOV 初值是 45 度。
	/// 3、在数学上，弧度是通过确定旋转的半径并沿着周长画圆确定的。
	///    圆的周长是 2 * PI * r，此处 r 是半径，PI 是值为 3.14159 的数学常数。
	///    半径为 r 的旋转将包含 2 * Mathf.PI 个长度为 r 的弧度。
	///    角度转化成弧度的简单方程是：弧度 = 2 * Mathf.PI * （角度 / 360）
	/// 4、例如正视图时处于高度 603 上，此收集时 Field of View = 53.31225，
	///            俯视图时 Field of View = 20.02
	/// </summary>
	public static int LoadingCount = 0;
	public static bool needRefreshModule = false;

	/// <summary>
	/// Scales the FOV by the UI root's manual height over 616. For example, 45 with a manual height
	/// of 720 gives about 52.6.
	/// </summary>
	public static float getCameraFOV(float currentFOV){
		UIRoot uiRoot = Util.UIRoot;
		float zoomRate =System.Convert.ToSingle(uiRoot.manualHeight / 616.0f);
		return currentFOV * zoomRate;
	}
	#endregion

	/// <summary>
	/// 调用指引
	/// </summary>
	public static void showGuide(string nameKey)
	{
		// Routes the guide key to the StateMainMenu found under the screen view manager.
		StateMainMenu mainMenu = ScreenViewMgr.instance.GetComponentInChildren<StateMainMenu>();
		mainMenu.MoveTo(nameKey);
	}
	/// <summary>
	/// 调用指引
	/// </summary>
	public static void showGuideTouchEffect(string nameKey)
	{
	}

	public static void showGuildCopyInfo(string checkInfoID,
	                                     string checkInfoName,
	                                     string checkInfoTiltePng,
	                                     string checkInfoFortPng,
	                                     string checkInfoDiff,
	                                     string copyInfoFightTime,
	                                     string copyInfoGoldRate,
	                                     string copyInfoGoldMax,
	                                     string copyInfoLimitTime,
	                                     string copyInfoStageNum,
	                                     string copyInfoProgress,
	                                     string copyInfoFirst,
	                                     string copyInfoSecond,
	                                     string copyInfoRoleName,
	                                     string copyInfoicon,
	                                     string copyInfoVip,
	                                     string addType){
		// Passes every argument through in the same order and shows the resulting view at once.
		MFUIGuildCopyInfo copyInfo = new MFUIGuildCopyInfo(checkInfoID,
		                                                   checkInfoName,
		                                                   checkInfoTiltePng,
		                                                   checkInfoFortPng,
		                                                   checkInfoDiff,
		                                                   copyInfoFightTime,
		                                                   copyInfoGoldRate,
		                                                   copyInfoGoldMax,
		                                                   copyInfoLimitTime,
		                                                   copyInfoStageNum,
		                                                   copyInfoProgress,
		                                                   copyInfoFirst,
		                                                   copyInfoSecond,
		                                                   copyInfoRoleName,
		                                                   copyInfoicon,
		                                                   copyInfoVip,
		                                                   addType);
		copyInfo.Show();
	}

    #region 静态光照贴图处理
    private static LightmapData[] mainCityightMapDataSet = null;
    private static LightmapData[] soloLightMapDataSet = null;

    public static bool isHasManCityLightMap
    {
        get 
        {
            return mainCityightMapDataSet != null;
        }
    }

    /// <summary>
    /// With no argument it reapplies the stored set. If nothing has been stored, it sets the scene
    /// light maps to null.
    /// </summary>
    public static void SetMainCityLightMap(LightmapData[] lmDataSet = null) 
    {
        if(lmDataSet != null)mainCityightMapDataSet = lmDataSet;
        SetLightMap(mainCityightMapDataSet);
    }

    public static void ClearMainCityLightMap() 
    {
        // Scene light maps are cleared only while this set is the one applied, yet the stored set
        // is forgotten either way.
        ClearLightMap(mainCityightMapDataSet);
        mainCityightMapDataSet = null;
    }

    public static bool isHasSoloLightMap
    {
        get 
        {
            return soloLightMapDataSet != null;
        }
    }

    /// <summary>
    /// Unlike the main city version, this does nothing when no set is given and none is stored.
    /// </summary>
    public static void SetSoloCityLightMap(LightmapData[] lmDataSet = null)
    {
        if (lmDataSet != null)
        {
            soloLightMapDataSet = lmDataSet;
        }
        if (soloLightMapDataSet != null)
        {
            SetLightMap(soloLightMapDataSet);
        }
    }

    public static void ClearSoloCityLightMap()
    {
        ClearLightMap(soloLightMapDataSet);
        soloLightMapDataSet = null;
    }

    public static void SetLightMap(LightmapData[] lmDataSet)
    {
        LightmapSettings.lightmaps = lmDataSet;
        LightmapSettings.lightmapsMode = LightmapsMode.Single;
    }

    /// <summary>
    /// Leaves the scene as it is when another set has since been applied, so clearing one city does
    /// not remove the other's light maps.
    /// </summary>
    public static void ClearLightMap(LightmapData[] lmDataSet)
    {
        if(lmDataSet != null)
        {
            if(SameLightMaps(lmDataSet, LightmapSettings.lightmaps))
            {
                LightmapSettings.lightmaps = null;
                LightmapSettings.lightmapsMode = LightmapsMode.Single;
            }
        }
    }

    /// <summary>
    /// Compares the two arrays entry by entry through their far and near textures, not by array or
    /// entry reference. A null entry matches only a null entry, and a null array or a length
    /// mismatch means not the same.
    /// </summary>
    private static bool SameLightMaps(LightmapData[] a, LightmapData[] b)
    {
        if (a == null || b == null || a.Length != b.Length) return false;
        for (int i = 0; i < a.Length; i++)
        {
            if (a[i] == null || b[i] == null)
            {
                if (a[i] != b[i]) return false;
                continue;
            }
            if (a[i].lightmapFar != b[i].lightmapFar || a[i].lightmapNear != b[i].lightmapNear) return false;
        }
        return true;
    }

    public static void ExcBattlePauseEvent(bool isPause,bool isPauseFrame = false){
        // Subscribers run in order, and an exception thrown by one stops the remaining ones; it is
        // logged here instead of reaching the caller.
        try {
            if (BattlePauseEvent != null)
            {
                BattlePauseEvent(isPause, isPauseFrame);
            }
        }catch(Exception e){
            Debuger.LogError(e);
        }
	}
    #endregion

}
