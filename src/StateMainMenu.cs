/*
 * Drives the main-city screen: loads the city scene from an asset bundle, attaches BuildingMenu
 * components to clickable buildings, sets up the camera and main UI when the screen is entered,
 * and forwards most events to the Lua table "StateMain". Loading runs doLoading, then loadStep1
 * (loading screen and tips), then loadMainCity (bundle, lightmaps, city instance), then
 * loadStepInitMainCity (camera, buildings, region form), and finally reports progress 1.0.
 * mainCityMove is assigned only in loadStepInitMainCity and is used by initBuildings, OnEnter and
 * OnExit, so loading has to finish before those run. Update polls the tutorial layer, landscape
 * rotation, a module refresh flag and Escape for the quit prompt.
 */
using CommonUI.Node;
using CommonUI.UI;
using MFUI;
using SLua;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class StateMainMenu : ScreenView
{
    /// <summary>
    /// Keyed by the building's menu name, which is the child object name without its prefix; Add
    /// throws if two buildings resolve to the same name.
    /// </summary>
    readonly Dictionary<string, BuildingMenu> buildingMenus = new Dictionary<string, BuildingMenu>();
    private CommonUI.UI.UICompment loadUI = null;
    private MainUI mMainUI;
    /// <summary>
    /// The open quit prompt, or null when none is open; Escape opens it and a second Escape closes
    /// it.
    /// </summary>
    private ComfirmPop confirmUI = null;
    private RegionUIForm mRegionUIForm;
    private Transform citynew;
    /// <summary>
    /// Fetched in Awake; while it is null, CallLua and SetRandomTips do nothing.
    /// </summary>
    private LuaTable luaTable;
    /// <summary>
    /// The last landscape orientation passed to Lua, so XUI reports each change only once.
    /// </summary>
    private DeviceOrientation lastOrien;
    private LookCity mainCityMove;


    private void Awake()
    {
        // Awake runs before OnEnable on the same object, so the table is already set when OnEnable
        // calls into Lua.
        luaTable = XSanguoLuaEngine.Lua.getTable("StateMain");
    }

    private void Start()
    {
        CallLua("StartIphonex",SystemInfo.deviceModel,Application.platform.ToString(),(int)Input.deviceOrientation);
        StartCoroutine(StartXUI());
    }
    private void RotateDevice(int or)
    {
        CallLua("RotateDevice", or);
    }
    public RegionUIForm getRegionUIForm()
    {
        return mRegionUIForm;
    }

    /// <summary>
    /// Walks the Models children in reverse index order; only children with a collider whose name
    /// starts with "citynew_" or "menu_" get a BuildingMenu, for example "menu_shop" becomes
    /// "shop". mainCityMove must already be set.
    /// </summary>
    public void initBuildings(Transform maincity)
    {
        if (maincity == null)
        {
            return;
        }
        buildingMenus.Clear();
        var citywenzi = maincity.FindChild("Effects/wenzi");
        var cityhongdian = maincity.FindChild("Effects/hongdian");

        var models = maincity.FindChild("Models");
        for (var i = models.childCount - 1; i >= 0; i--)
        {
            var child = models.GetChild(i);
            if (child.collider != null)
            {
                string modulename;

                if (child.name.StartsWith("citynew_"))
                    modulename = child.name.Replace("citynew_", string.Empty);
                else if (child.name.StartsWith("menu_"))
                    modulename = child.name.Replace("menu_", string.Empty);
                else continue;
                var building = child.gameObject.AddComponent<BuildingMenu>();
                building.menuName = modulename;
                ModuleConfig configData;
                // When the name has no module entry, TryGetValue leaves configData null and the
                // building gets a null config.
                GameConfigManager.Instance.roleConfig.ModuleConfig.TryGetValue(building.menuName, out configData);
                building.config = configData;
                building.onClick += OnBuildingMenuClick;
                mainCityMove.onMove += building.OnCameraMove;
                // Called once right after subscribing so the building starts from the current
                // camera position rather than waiting for the first move.
                building.OnCameraMove(mainCityMove);
                building.refreshModuleConfig();
                buildingMenus.Add(building.menuName, building);
            }
        }
    }

    public void MoveTo(string menuname)
    {
        // The name must be one registered by initBuildings; GetBuildingMenu returns null for an
        // unknown name.
        mainCityMove.MoveTo(GetBuildingMenu(menuname).transform);
    }

    public BuildingMenu GetBuildingMenu(string menuname)
    {
        BuildingMenu config;
        buildingMenus.TryGetValue(menuname, out config);
        return config;
     }

    public void SetEffectEnable(bool value)
    {
        // citynew is set only after the city has been instantiated in loadMainCity.
        var effect = citynew.FindChild("Effects");
        effect.gameObject.SetActive(value);
    }

    public void OnBuildingMenuClick(BuildingMenu buildingMenu)
    {
        CallLua("OnBuildingMenuClick", buildingMenu);
    }

    public override void OnAppPause(bool pause)
    {
        CallLua("OnAppPause", pause);
    }
    public void SetRandomTips(CommonUI.Editor.UI.UELabel lbl)
    {
        if (luaTable == null)
        {
            return;
        }

        LuaFunction luaFunc = luaTable["RandomTips"] as LuaFunction;
        if (luaFunc != null)
        {
            lbl.Text = luaFunc.call().ToString();
        }
    }
    public override bool needLoad()
    {
        // citynew is assigned only in the load callback, so loading runs until the city exists and
        // is skipped afterwards.
        if (citynew == null)
        {
            return true;
        }
        return false;
    }

    System.Collections.IEnumerator loadStep1(DelegateLoadProgress callback)
    {
        XSanguoUIEditor.Instance.CleanResourceMap(true);
        this.loadUI = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/guanka/ui_guanka_jiazai.gui.xml");
        // Centers the loading UI, for example a screen width of 1136 and a UI width of 400 give X
        // = 568 - 200 = 368.
        this.loadUI.X = MFUI.UIStage.SCREEN_WIDTH / 2 - this.loadUI.Width / 2.0f;
        this.loadUI.Y = MFUI.UIStage.SCREEN_HEIGHT / 2 - this.loadUI.Height / 2.0f;

        MFUI.MFUISystem.AddToAlertLayer(this.loadUI);

        var lbl_tishi = this.loadUI.GetUI("lbl_tishi") as CommonUI.Editor.UI.UELabel;
        SetRandomTips(lbl_tishi);
        // Yields a frame so the loading screen can draw before the GC.Collect call.
        yield return null;

        System.GC.Collect();
        // loadMainCity only starts the asynchronous bundle load; the rest of the setup continues
        // from its callback.
        yield return StartCoroutine(loadMainCity(callback));
    }

    System.Collections.IEnumerator loadMainCity(DelegateLoadProgress callback)
    {
        Util.OneVsOneLocal.CleanSceneInMainCity();
        ObjectPoolMgr.Instance.RemoveType(ObjectPoolType.ENEMY);
        var container = Util.GetRoot("ConstMainCity");
        var assetPath = "/res/xSanguo/scene/citynew.assetBundles";
        // The container is activated before loading because the city instance is created as its
        // child.
        container.SetActive(true);
        yield return null;
        // The callback either stops early (container missing logs a warning, a non-clonable result
        // destroys the container) or builds the city and starts loadStepInitMainCity.
        ObjectPoolMgr.Instance.LoadObjecPoolData(assetPath,
            new ObjectPoolDataLoadCallBack(
                (error, objectPoolData) => 
                {
		            if(container == null)
		            {
		                Debuger.LogWarning(" parent is null !");
		                 return;
		            }
		            if(!objectPoolData.IsCanClone)
		            {
		            	GameObject.Destroy(container);
		               	return;
		            }
	
					// The lightmap is taken from the bundle only while Util reports no main-city
					// lightmap stored.
					if(!Util.isHasManCityLightMap)
					{
				         var lightMap = objectPoolData.assetBundle.LoadAll();
						Texture2D light0 = null;
						Texture2D light0Low = null;
						foreach (var objLight in lightMap)
						{
							// Names starting with "LightmapFar-0" but not "LightmapFar-0-low" fill
							// the far slot, and "-low" names fill the near slot; objects that are
							// not Texture2D are skipped.
							if (objLight.name.StartsWith("LightmapFar-0") && !objLight.name.StartsWith("LightmapFar-0-low"))
							{
								if (objLight.GetType() != typeof(Texture2D))
								{
									continue;
								}
								light0 = (Texture2D)objLight;
							} else if (objLight.name.StartsWith("LightmapFar-0-low"))
							{
								if (objLight.GetType() != typeof(Texture2D))
								{
									continue;
								}
								light0Low = (Texture2D)objLight;
							}
						}
	
						// A LightmapData is stored if either texture was found; the missing one
						// stays null.
						if (light0 != null || light0Low != null)
						{
							var maincityLight = new LightmapData();
							maincityLight.lightmapFar = light0;
							maincityLight.lightmapNear = light0Low;
							Util.SetMainCityLightMap(new LightmapData[]{maincityLight});
						}
					}

                    GameObject cityobj = objectPoolData.ApplyGameObject(container);
                    citynew = cityobj.transform;
					
					var cityEffect = container.AddComponent<MainCityEffectMono>();

		            var rds = cityobj.GetComponentsInChildren<MeshRenderer>(true);
		            foreach(var rd in rds)
		            {
		                if(rd.material != null && rd.material.shader != null)
		                {
		                    var shaderName = rd.material.shader.name;
		                    // For these two shader names the material is given the shader found by
		                    // name at runtime in place of the bundle's shader.
		                    if(shaderName == "T4MShaders/ShaderModel2/Diffuse/T4M 4 Textures" ||
		                       shaderName == "EasyWater10_C2TDRO")
		                    {
		                        rd.sharedMaterial.shader = Shader.Find(shaderName);
		                    }
		                }
		            }
                    // Continues setup as a new coroutine because this code runs inside the load
                    // callback, not in the enclosing coroutine.
                    StartCoroutine(loadStepInitMainCity(callback));
                })
            , ObjectPoolType.ENEMY);
    }

    System.Collections.IEnumerator loadStepInitMainCity(DelegateLoadProgress callback)
    {
        yield return null;
        var look = GameObject.Find("LookTarget");
        // An existing LookTarget object is reused; otherwise one is instantiated from Resources
        // and named so later Find calls locate it.
        if (look == null)
        {
            var o = Resources.Load("LookTarget");
            look = Instantiate(o) as GameObject;
            look.name = "LookTarget";
        }
        mainCityMove = look.GetComponent<LookCity>();
        mainCityMove.reset();
        mainCityMove.UseMFTouch = true;
        mainCityMove.enabled = true;
        mainCityMove.UpdateCamera();
        Camera.main.enabled = true;
        Camera.main.fieldOfView = 30;

        // Runs after mainCityMove is assigned, because initBuildings subscribes every building to
        // its onMove event.
        initBuildings(citynew);
        mRegionUIForm = new RegionUIForm();
        mRegionUIForm.lookcity = mainCityMove;
        // Reports full progress only after the buildings and region form are ready.
        callback(1.0f);
    }

    public override void doLoading(DelegateLoadProgress callback)
    {
        StartCoroutine(loadStep1(callback));
    }

    public override void OnEnter()
    {
        // On the first entry after a load, the loading UI is removed and resources are cleared; on
        // later entries Lua's needFreeMemory decides whether to clear.
        if (loadUI != null)
        {
            this.loadUI.RemoveFromParent(true);
            this.loadUI = null;
            XSanguoUIEditor.Instance.CleanResourceMap(true);
        }
        else
        {
            LuaFunction luaFunc = luaTable != null ? luaTable["needFreeMemory"] as LuaFunction : null;
            if (luaFunc != null && (bool)luaFunc.call(luaTable))
            {
                XSanguoUIEditor.Instance.CleanResourceMap(true);
            }
        }
        XSanguoUIEditor.Instance.CleanHoldonRes(false);

        var container = Util.GetRoot("ConstMainCity");
        container.SetActive(true);
        mainCityMove.enabled = true;
        mainCityMove.UpdateCamera();
        Camera.main.enabled = true;
        Camera.main.fieldOfView = 30;
        MFUI.UIStage.Instance.SetHUDFilter(mRegionUIForm);
        MFUIFormManager.Instance.Dispose(false);
        StoryManager.Instance.Dispose();
        MusicMgr.Instance.PlayBackgroundMusic("/res/xSanguo/sound/bg/music_zhucheng.assetBundles");
        // Clears the stored main-city lightmap after entering, so a later load extracts it again.
        Util.SetMainCityLightMap(null);
        if (mMainUI == null)
        {
        	mMainUI = new MainUI();
			// The dispose handler resets the field so the next OnEnter creates a fresh MainUI.
			mMainUI.eventDispose += (MFUIFormBase sender) =>
			{
			    mMainUI = null;
			};
		}
		mMainUI.Show();
        CallLua("OnEnter", this);
        RedDotManager.Instance.UpdateStateInMainState();

        // The blur is turned off here and turned back on with a new capture in OnExit.
        var blurb = Camera.main.GetComponent<BlurBackground>();
        blurb.enabled = false;
        blurb.DropCapture();
    }
    void Appstore()
    {
        var root = FindObjectOfType<com_main>();
        if (root != null)
        {
            root.bg.SetActive(true);
        }
        UETutoialSystem.GetInstance().EndTutoial();
        ScreenViewMgr.Instance.NavTo("StateFindTreasure");
    }
    public void refreshModuleConfig()
    {
        foreach(var item in buildingMenus)
        {
            item.Value.refreshModuleConfig();
        }
    }

    // 处理在新手引导过程中突然出现的教程（这种情况会影响转屏显示效果）
    System.Collections.IEnumerator StartXUI()
    {
        int time = 0;
        UETutoialRenderLayer guide = UETutoialSystem.GetInstance().RenderLayer();
        while (time < 80 && guide == null)
        {
            yield return null; // 等待单帧的时间
            guide = UETutoialSystem.GetInstance().RenderLayer();
            time++;
        }
        yield return null;

        CommonUI.UI.UICompment compment = null;
        if (guide != null)
        {
            compment = guide.curCompment;
            if (!compment.Visible)
            {
                compment = null;
            }
        }

        CallLua("RotateDevice", (int)Input.deviceOrientation, compment);
    }

    /// <summary>
    /// Called every frame from Update; passes the tutorial component only while it is visible.
    /// </summary>
    void UpdateGuideUI()
    {
        UETutoialRenderLayer guide = UETutoialSystem.GetInstance().RenderLayer();

        CommonUI.UI.UICompment compment = null;
        if (guide != null)
        {
            compment = guide.curCompment;
            if (!compment.Visible)
            {
                compment = null;
            } 
        }
        CallLua("UpdateGuideUI", compment);
    }
    void  XUI()
    {
        // Only a change into a landscape orientation is reported; portrait and other values leave
        // lastOrien unchanged and send nothing.
        if (this.lastOrien != Input.deviceOrientation)
        {
            if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft || Input.deviceOrientation == DeviceOrientation.LandscapeRight)
            {
                this.lastOrien = Input.deviceOrientation;

                UETutoialRenderLayer guide = UETutoialSystem.GetInstance().RenderLayer();

                CommonUI.UI.UICompment compment = null;
                if (guide != null)
                {
                    compment = guide.curCompment;
                    if (!compment.Visible)
                    {
                        compment = null;
                    }
                }

                CallLua("RotateDevice", (int)Input.deviceOrientation, compment);
            }
        }
    }

    void Test()
    {
        int or=0;

         if(Input.GetKeyDown(KeyCode.A))
           {
               or = 3;
           }
         if(Input.GetKeyDown(KeyCode.D))
           {
               or = 4;
           }
        UETutoialRenderLayer guide = UETutoialSystem.GetInstance().RenderLayer();
        
        CommonUI.UI.UICompment compment = null;
        if (guide != null)
        {
            compment = guide.curCompment;
        }

        if(or!=0)
        {
            

            CallLua("RotateDevice", or,compment);            
        }
    }

    public void Update()
    {
        UpdateGuideUI();
        XUI();
        // isRunning is inherited from ScreenView and gates the refresh; the shared flag is cleared
        // after all buildings have refreshed.
        if (this.isRunning && Util.needRefreshModule)
        {
            refreshModuleConfig();
            Util.needRefreshModule = false;
        }

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Debug.Log("22222222222222222222222222222222222");
            if (this.confirmUI == null || this.confirmUI.IsDispose)
            {
                // The flag's old value is captured so the cancel path resets HasAlertUI only when
                // this prompt was the one that set it.
                bool HasAlertUI = UETutoialSystem.GetInstance().HasAlertUI;
                if (!HasAlertUI)
                {
                    UETutoialSystem.GetInstance().HasAlertUI = true;
                }

                this.confirmUI = 
                    ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.FORM_DEFINE, "r_quit"),
                                   LangManager.GetMsg(LangMsgType.FORM_DEFINE, "r_quit_confirm"), 
                                   delegate(bool ok)
                                    {
                                        // The popup has closed itself (ComfirmPop.OnClick_OK).
                                        this.confirmUI = null; 
                                        if (ok)
                                        {
                                            // Confirming exits through the SDK wrapper; cancelling
                                            // only restores the tutorial alert flag.
                                            MFSDKWrapper.Instance.Exit ();
                                        }
                                        else
                                        {
                                            if(!HasAlertUI)
                                            {
                                                UETutoialSystem.GetInstance().HasAlertUI = false;
                                            }
                                        }
                                    }, false , true);
            }
            else
            {
                // An Escape while the prompt is open closes it instead of opening a second one.
                this.confirmUI.Close();
                this.confirmUI = null;
            }
        }
    }

    public void OnUserLogout()
    {
        ScreenViewMgr.Instance.Replace("StateLogin", true);
     }

    public void OnUserSwitchAccountSuc(LoginResultBrief loginResult)
    {
        ScreenViewMgr.Instance.Replace("StateLogin", true, loginResult);
    }
    
    /// <summary>
    /// Reverses OnEnter: the blur is turned on, the HUD filter is cleared, MainUI and any quit
    /// prompt are removed, and the city container and camera control are disabled.
    /// </summary>
    public override void OnExit()
    {
        var blurb = Camera.main.GetComponent<BlurBackground>();
        blurb.enabled = true;
        blurb.Capture();

        MFUI.UIStage.Instance.SetHUDFilter(null);
        Debug.Log("=========== StateMainMenu   OnExit");

        if(mMainUI != null)
        {
            mMainUI.Hide();
            mMainUI.RemoveFromParent(false);
            MFUIFormManager.Instance.RemoveUIFromStage(mMainUI);
        }
        if (confirmUI!=null)
        {
            confirmUI.Close();
            confirmUI = null;
        }

		// citynew's parent is the container that received MainCityEffectMono in loadMainCity.
		citynew.parent.GetComponent<MainCityEffectMono>().PauseAniEffect();
        citynew.parent.gameObject.SetActive(false);
        mainCityMove.enabled = false;
    }

    public override void OnDispose()
    {

        CallLua ("OnDispose" );
        base.OnDispose();
        if (MFUISclAnnounce.Instance != null)
        {
            MFUISclAnnounce.Instance.RemoveFromParent(true);
            MFUISclAnnounce.Instance = null;
        }

        if(mMainUI != null)
        {
        	mMainUI.Dispose();
        }

        // mRegionUIForm is created in loadStepInitMainCity, so disposal assumes loading has
        // completed.
        mRegionUIForm.Dispose();
    }

    private void OnEnable()
    {
        CallLua( "OnEnable",luaTable );
        // Subscribed here and removed in OnDisable, so the handler is active only while this
        // component is enabled.
        XSanguoUIEditor.Instance.onCleanRes += onCleanRes;
    }

    private void onCleanRes(HashSet<string> excludeList)
    {
        // 排除当前队伍中的人物头像资源（因为界面上可能正在使用）
        List<HeroData> heroList = GameDataManager.Instance.formationData.GetDefaultFormation().GetFormationHeroList();
        foreach (HeroData heroData in heroList)
        {
            // Heroes with awakenState 2 and a non-empty AwakenIcon use the awakened icon; all
            // others use the normal icon, and either name is turned into a path under the icons
            // folder.
            string icon = heroData.heroView.awakenState == 2 && !string.IsNullOrEmpty(heroData.heroConfig.AwakenIcon)
                ? heroData.heroConfig.AwakenIcon
                : heroData.heroConfig.icon;
            excludeList.Add("/xSanguo/icons/spicon/" + icon + ".png");
        }
    }

    private void OnDisable()
    {
        XSanguoUIEditor.Instance.onCleanRes -= onCleanRes;
        CallLua("OnDisable", luaTable);
    }

    /// <summary>
    /// Looks up func by name in the StateMain table and calls it with args; a missing table or a
    /// missing function is ignored.
    /// </summary>
    public void CallLua(string func, params object[] args)
    {
        if (luaTable == null)
        {
            return;
        }
        
        LuaFunction luaFunc = luaTable[func] as LuaFunction;
        if (luaFunc != null)
        {
            luaFunc.vcall(args);
        }
    }
}
