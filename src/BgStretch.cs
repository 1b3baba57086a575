/*
 * Loads a background image from StreamingAssets, shows it as a sprite behind other sprites, and
 * rescales it when the screen aspect ratio changes. CreateBackground starts the load on a shared
 * coroutine host, and the success callback builds the sprite object and attaches BgStretch with
 * the aspect at creation as its reference. Awake records the starting scale; Update multiplies it
 * by current ratio over reference ratio whenever a resize has marked it dirty.
 */
using System;
using SLua;
using UnityEngine;

public class BgStretch : MonoBehaviour {
    /// <summary>
    /// Reference aspect ratio; zero is replaced by 16:9 in Start.
    /// </summary>
    public float minRatio = 0;
    public Vector3 originScale;
    bool isDirty = true;
	public BgStretch() {
	}

    public static void CreateBackground(string bgImgName)
    {
        string path = Tools_LoadRes.GetResLocalPath(Tools_LoadRes.ResLocalPathTypeEnum.StreamingAssetsPath) + bgImgName;
        UnitySingleton.Instance.StartCoroutine(Tools_LoadRes.WWWLoadRes(path, Tools_LoadRes.CallbackParamTypeEnum.Texture2D, LoadResSuccess_LoginBg));
    }

    static public void LoadResSuccess_LoginBg(System.Object param)
    {
        Texture2D texture = null;
        // LoadImage resizes the texture to the decoded image, so 512x512 is only the initial size.
        texture = new Texture2D(512, 512, TextureFormat.RGB24, false);
        texture.LoadImage(((Texture2D)param).EncodeToPNG());
        GameObject go = new GameObject();
        SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
        renderer.sortingOrder = -1;
        var sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        renderer.sprite = sprite;
        go.layer = Util.UIRoot.gameObject.layer;
        // At 1920x1080 (ratio 1.778) with a 1024-wide texture, scale is 200 * 1.778 / 1024 ≈
        // 0.347.
        float scall = 200 * (Screen.width * 1.0f / Screen.height) / texture.width;
        go.transform.localScale = new Vector3(scall, scall, 1);
        BgStretch bgs = go.AddComponent<BgStretch>();
        // Awake has already captured the scale set above, and Start, which runs later, sees this
        // non-zero ratio.
        bgs.minRatio = Screen.width * 1.0f / Screen.height;
        go.name = "login_bg";
    }

    void Awake()
    {
        originScale = transform.localScale;
    }

	void Start() {
        if (minRatio == 0)
        {
            minRatio = 16f / 9;
        }
        UICamera.onScreenResize += ScreenSizeChanged;
        // isDirty starts true, so this applies the first scaling at once.
        Update();
	}

    /// <summary>
    /// The event is static, so without this it would keep calling a destroyed component.
    /// </summary>
    void OnDestroy()
    {
        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    void ScreenSizeChanged()
    {
        isDirty = true;
    }

    void Update()
    {
        if (isDirty)
        {
            float ratio = Screen.width * 1f / Screen.height;
            // Example: reference 1.778 and new ratio 1.333 give 0.75 of the original scale.
            if (Mathf.Abs(ratio - minRatio) >= 0.01)
            {
                transform.localScale = originScale * (ratio / minRatio);
            }
            else
            {
                transform.localScale = originScale;
            }
            isDirty = false;
        }
    }
}
