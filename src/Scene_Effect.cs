/*
 * Controls the battle cameras and the scrolling ground for a one-versus-one scene. InitState
 * records the main camera's pose and FOV, adjusts the FOVs through Util.getCameraFOV and starts
 * with cameraCenter visible. RefreshState restores those recorded values between rounds. DoAction
 * and DoActionOver react to the start and end of each battle action by toggling the left, right
 * and center cameras, moving cameraCenter with iTween, or placing this object around the target
 * given by SetTarget. ShowZoomOut and ShowRunCamera switch to the main camera and the ground that
 * Update scrolls, with coroutines easing the FOV. SetTarget must be called before ShowZoomOut,
 * ShowRunCamera or a big-skill action.
 */
using UnityEngine;
using System.Collections;

public class Scene_Effect : MonoBehaviour 
{
	public GameObject show_Scene;
	
    public GameObject ground;
    public GameObject cameraLeft;
    public GameObject cameraRight;
    public GameObject cameraCenter;
	
    /// <summary>
    /// Start position of cameraCenter, reapplied by InitState and RefreshState.
    /// </summary>
    public Vector3 m_ftf_InitPos = new Vector3(30f, 11f, 0f);
    public float m_ftf_DefaultFOV = 0f;
    [SerializeField]
    private float m_FOV_OutEffect_Init = 9f;
    [SerializeField]
    private float m_FOV_OutEffect_End = 13.3f;
    [SerializeField]
    private float m_FOV_InEffect_End = 8.0f;
    public Camera ftf_cam;
	
    /// <summary>
    /// Set by InitState to the adjusted main FOV, and restored by RefreshState and setDefaultPos.
    /// </summary>
    private float m_DefaultFOV = 10.3f;
    public Camera cam;
	public Vector3 m_DefaultPOS;
	public Quaternion m_DefaultROTATE;

    public float initCameraAngleX = 125f;
    public float initCameraAngelY = 15f;

    /// <summary>
    /// Offsets in the camera's rotated frame: position = rotation * (disx, disy, -distance) +
    /// target; with no rotation and the target at the origin this gives (1, 2.5, -42).
    /// </summary>
    public float disx = 1f;
    public float disy = 2.5f;
    public float distance = 42f;
    public float viewAngle = 8f;

    /// <summary>
    /// Yaw offset from the target used by the default framing and by the big-skill return slerp.
    /// </summary>
    public float cameraRotateAngle = -135f;
	
	GameObject target = null;
    /// <summary>
    /// Destination of cameraCenter's sprint move.
    /// </summary>
    Vector3 cameraCenterEndPos = new Vector3(-8f, 0f, 0f);
    /// <summary>
    /// Pitch and yaw offsets used for the big-skill framing.
    /// </summary>
    public float sceneCameraEffectY = 20f;
    public float sceneCameraEffectX = 100f;

    /// <summary>
    /// 拉进拉出镜头的因子
    /// </summary>
    [SerializeField]
    private float m_fFactor = 0.8f;

    /// <summary>
    /// Ground scrolls along z at -4 units per second and wraps from below -100 back to
    /// sceneStartPosZ; with defaults, one 90-unit loop takes 22.5 seconds.
    /// </summary>
    private float sceneEndPosZ = -100f;
    public float sceneStartPosZ = -10;
    public float sceneStartPosX = 12;
    private float sceneMoveSpeed = -4.0f;

	private bool groundMove = false;
    private float groundPosY = 0f;
    private bool bigSkillMove = false;
    /// <summary>
    /// Stops ShowZoomOut from restarting while ZoomOut runs; ZoomOut, InitState and RefreshState
    /// clear it.
    /// </summary>
    private bool beZoom = false;

    /// <summary>
    /// The escape framing starts one third of the way from this z toward leftEscapePos: 83 + (91 -
    /// 83) / 3 ≈ 85.67.
    /// </summary>
    public static Vector3 defaultPosBattlePos = new Vector3(185f, 0f, 83f);
    public static Vector3 leftEscapePos = new Vector3(185f, 0f, 91f);
    public static Vector3 leftEscapeSucPos = new Vector3(185f, 0f, 100f);

    public static Vector3 rightEscapePos = new Vector3(183f, 0f, 91f);
    public static Vector3 rightEscapeSucPos = new Vector3(183f, 0f, 100f);

    public void OverState()
    {
        this.target = null;
    }

    public void InitState()
    {
        cameraLeft.SetActive(false);
        cameraRight.SetActive(false);
        // Recorded so RefreshState can return the main camera to this pose.
        m_DefaultPOS = this.cam.transform.position;
        m_DefaultROTATE = this.cam.transform.rotation;

        cam.fieldOfView = Util.getCameraFOV(cam.fieldOfView);
        m_DefaultFOV = cam.fieldOfView;

        m_FOV_OutEffect_Init = Util.getCameraFOV(m_FOV_OutEffect_Init);
        m_FOV_OutEffect_End = Util.getCameraFOV(m_FOV_OutEffect_End);
        m_FOV_InEffect_End = Util.getCameraFOV(m_FOV_InEffect_End);

        cam.gameObject.SetActive(false);

        this.cameraCenter.transform.position = m_ftf_InitPos;

        // OneVsOneNamePanel projects through this camera while cameraCenter is active.
        ftf_cam = cameraCenter.GetComponentInChildren<Camera>();
        ftf_cam.fieldOfView = Util.getCameraFOV(ftf_cam.fieldOfView);
        m_ftf_DefaultFOV = ftf_cam.fieldOfView;

        // The ground is lowered by 0.05 on every call, so repeated Init calls keep sinking it.
        // RefreshState reuses the height recorded here.
        groundPosY = ground.transform.position.y - 0.05f;
        // The ground is parked at the scroll start and stays hidden until a zoom-out or run view.
        ground.transform.position = new Vector3(sceneStartPosX, groundPosY, sceneStartPosZ);
        ground.gameObject.SetActive(false);
        beZoom = false;
        groundMove = false;
        bigSkillMove = false;
    }

    public void RefreshState()
    {
        cameraLeft.SetActive(false);
        cameraRight.SetActive(false);
        cam.transform.position = m_DefaultPOS;
        cam.transform.rotation = m_DefaultROTATE;
        cam.fieldOfView = m_DefaultFOV;
        cam.gameObject.SetActive(false);

        cameraCenter.transform.position = m_ftf_InitPos;
        ftf_cam.fieldOfView = m_ftf_DefaultFOV;  
        cameraCenter.gameObject.SetActive(true);
        // Removing the iTween component stops any unfinished sprint move from still driving
        // cameraCenter after a reset.
        Destroy(cameraCenter.GetComponent("iTween"));


        show_Scene.gameObject.SetActive(true);

        ground.transform.position = new Vector3(sceneStartPosX, groundPosY, sceneStartPosZ);
        ground.gameObject.SetActive(false);
        beZoom = false;
        groundMove = false;
        bigSkillMove = false;
    }

    public void DoAction(ActionStruct action)
    {
        // The first matching branch wins; for example, a big skill from a dead player still takes
        // the big-skill branch, because isBigSkill is checked before isDead.
        if (SoloUtil.isShowAction(action.Type))
        {
            // If the position is neither side, no side camera opens, but cameraCenter is still
            // hidden.
            if (action.Player.Pos == POS_TYPE.POS_LEFT)
            {
                cameraLeft.gameObject.SetActive(true);
            }
            else if (action.Player.Pos == POS_TYPE.POS_RIGHT)
            {
                cameraRight.gameObject.SetActive(true);
            }
            cameraCenter.gameObject.SetActive(false);
        }
        else if (action.Type == ACTION_TYPE.ACTION_SPRINT)
        {
            // Only a left-side sprint moves cameraCenter, over the action's duration with
            // easeInQuad.
            if (action.Player.Pos == POS_TYPE.POS_LEFT)
            {
	            iTween.MoveTo(cameraCenter,iTween.Hash(
	            "position", this.cameraCenterEndPos,
	            "time",action.actionTime,
	            "easetype", "easeInQuad"));
            }
        }
        else if (action.Type == ACTION_TYPE.ACTION_P_SHOOT)
        {
            // Shooting halts any running iTween move on cameraCenter.
            Destroy(cameraCenter.GetComponent("iTween"));
        }
        else if (SoloUtil.isBigSkill(action.Type))
        {
            // Applied once per big skill; Update then slerps back toward the default framing until
            // DoActionOver clears the flag.
            if (!bigSkillMove)
            {
                setBigSkillPos();
                bigSkillMove = true;
            }
        }
        else if (action.Player.Info.isDead())
        {
            groundMove = false;
        }
		else if (action.Type == ACTION_TYPE.ACTION_F_WIN)
        {
            groundMove = false;
            ShowWin();
        }
        else if (action.Type == ACTION_TYPE.ACTION_ESCAPE)
        {
            if (target)
            {
                // x and y come from leftEscapePos for either side; the extra -20 pulls the view
                // farther back than the normal distance.
                Vector3 targetPos = new Vector3(Scene_Effect.leftEscapePos.x, Scene_Effect.leftEscapePos.y, Scene_Effect.defaultPosBattlePos.z + (Scene_Effect.leftEscapePos.z - Scene_Effect.defaultPosBattlePos.z) / 3);
                transform.rotation = Quaternion.Euler(target.transform.eulerAngles.x + viewAngle, target.transform.eulerAngles.y - 90f, target.transform.eulerAngles.z);
                transform.position = transform.rotation * new Vector3(disx, disy, -distance - 20f) + targetPos;
            }
        }
        else if (action.Type == ACTION_TYPE.ACTION_SHOT_ESCAPE)
        {
            groundMove = false;
        }
    }

    public void ShowWin()
    {
        // StartCoroutine needs an active object, so the zoom is skipped when this object is
        // inactive.
        if (this.gameObject.activeSelf)
            StartCoroutine(ZoomIn());
    }

    IEnumerator ZoomIn()
    {
        // Uses the Camera on this object, not the cam field; without one, nothing happens.
        var cam = GetComponent<Camera>();
        if (null != cam)
        {
            // The FOV steps down by 0.1 * m_fFactor per frame and can end up to one step below the
            // target.
            while (cam.fieldOfView > m_FOV_InEffect_End)
            {
                cam.fieldOfView -= (0.1f * m_fFactor);
                yield return null;
            }
        }
    }

    public void setBigSkillPos()
    {
        if (target)
        {
            transform.rotation = Quaternion.Euler(target.transform.eulerAngles.x + sceneCameraEffectY, target.transform.eulerAngles.y + sceneCameraEffectX, target.transform.eulerAngles.z);
            transform.position = transform.rotation * new Vector3(disx, disy, -distance) + target.transform.position;
        }
    }

    public void setDefaultPos()
    {
        if (target)
        {
            transform.rotation = Quaternion.Euler(target.transform.eulerAngles.x + viewAngle, target.transform.eulerAngles.y + cameraRotateAngle, target.transform.eulerAngles.z);
            transform.position = transform.rotation * new Vector3(disx, disy, -distance) + target.transform.position;
            // The default framing also restores the default FOV.
            cam.fieldOfView = m_DefaultFOV;
        }
    }

    public void SetTarget(GameObject obj)
    {
        target = obj;
    }

    public void ShowZoomOut()
    {
        if (!beZoom)
        {
            show_Scene.gameObject.SetActive(false);
            ground.gameObject.SetActive(true);
            groundMove = true;
            cam.gameObject.SetActive(true);
            cameraCenter.gameObject.SetActive(false);
            // Throws if target is null.
            transform.rotation = Quaternion.Euler(target.transform.eulerAngles.x + initCameraAngelY, target.transform.eulerAngles.y + initCameraAngleX, target.transform.eulerAngles.z);
            transform.position = transform.rotation * new Vector3(disx, disy, -distance) + target.transform.position;
            cam.fieldOfView = m_FOV_OutEffect_Init;
            StartCoroutine(ZoomOut());
            beZoom = true;
        }
    }

    /// <summary>
    /// Same view as ShowZoomOut, but without the beZoom guard or the widening coroutine.
    /// </summary>
    public void ShowRunCamera()
    {
        show_Scene.gameObject.SetActive(false);
        ground.gameObject.SetActive(true);
        groundMove = true;
        cam.gameObject.SetActive(true);
        cameraCenter.gameObject.SetActive(false);
        transform.rotation = Quaternion.Euler(target.transform.eulerAngles.x + initCameraAngelY, target.transform.eulerAngles.y + initCameraAngleX, target.transform.eulerAngles.z);
        transform.position = transform.rotation * new Vector3(disx, disy, -distance) + target.transform.position;
        cam.fieldOfView = m_FOV_OutEffect_Init;
    }

    IEnumerator ZoomOut()
    {
        // With the default factor the step is 0.08 per frame, so a 4.3 span takes about 54 frames.
        while (cam.fieldOfView < m_FOV_OutEffect_End)
        {
            cam.fieldOfView += (0.1f * m_fFactor);
            yield return null;
        }
        // At the end it clears beZoom and snaps back to the default framing, which only applies
        // when target is set.
        beZoom = false;
        setDefaultPos();
    }

    void Update()
    {
        if (groundMove)
        {
            // While the battle is paused the ground holds still.
            if(Util.OneVsOneLocal.battlePause)
                return;
            ground.transform.position = new Vector3(ground.transform.position.x, ground.transform.position.y, ground.transform.position.z + (Time.deltaTime * sceneMoveSpeed));
            // Wraps to keep the ground looping within the scroll range.
            if (ground.transform.position.z < sceneEndPosZ)
            {
                ground.transform.position = new Vector3(ground.transform.position.x, ground.transform.position.y, sceneStartPosZ);
            }
        }

        if (bigSkillMove)
        {
            // The factor deltaTime * 1 closes about that fraction of the remaining angle each
            // frame, so at 60 fps about 1.7%, easing in without a fixed end.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(target.transform.rotation.eulerAngles.x + viewAngle, target.transform.rotation.eulerAngles.y + cameraRotateAngle, target.transform.eulerAngles.z), Time.deltaTime * 1f);
            transform.position = transform.rotation * new Vector3(disx, disy, -distance) + target.transform.position;
        }
    }

    public void DoActionOver(ActionStruct action)
    {
        // When a show action ends, the side cameras close and the center camera returns.
        if (SoloUtil.isShowAction(action.Type))
        {
            cameraLeft.gameObject.SetActive(false);
            cameraRight.gameObject.SetActive(false);
            cameraCenter.gameObject.SetActive(true);
        }
        else if (SoloUtil.isBigSkill(action.Type))
        {
            // Stops the return slerp and snaps straight to the default framing.
            bigSkillMove = false;
            setDefaultPos();
        }
        else if (action.Type == ACTION_TYPE.ACTION_RUNKILL_ESCAPE)
        {
            if (target)
            {
                // Frames the target from the opposite yaw with an 18-degree pitch offset.
                transform.rotation = Quaternion.Euler(target.transform.eulerAngles.x + 18f, target.transform.eulerAngles.y + 180f, target.transform.eulerAngles.z);
                transform.position = transform.rotation * new Vector3(disx, disy, -distance) + target.transform.position;
            }
        }
    }
}
