/*
 * Produces a frozen, blurred copy of a camera's image and shows it in place of live rendering. The
 * first OnRenderImage with no texBlur calls CaptureRT. CaptureRT shrinks the frame to quarter size
 * and softens it with repeated four-tap passes through a static material shared by all instances.
 * Without image-effect support it copies the pixels unblurred instead. Every later frame just
 * blits texBlur. Capture forces such a render, and DropCapture destroys texBlur so that the next
 * render captures again.
 */
using UnityEngine;

public class BlurBackground : MonoBehaviour {

    public Shader blurShader = null;
    static Material material = null;
    public Texture texBlur = null;

    public int iterations = 3;
    public float blurSpread = 0.6f;

    protected void OnEnable()
    {
    }

	protected void OnDisable () {
        if (material)
            DestroyImmediate(material);
	}

    public void FourTapCone(RenderTexture source, RenderTexture dest, int iteration)
    {
        // The tap offset widens with each pass: with blurSpread 0.6, passes 0 to 3 use 0.5, 1.1,
        // 1.7 and 2.3.
        float off = 0.5f + iteration * blurSpread;
        Graphics.BlitMultiTap(source, dest, material,
        new Vector2(-off, -off),
        new Vector2(-off, off),
        new Vector2(off, off),
        new Vector2(off, -off));
    }

    //2x2双线性滤波降采样
    void DownSample4x(RenderTexture source, RenderTexture dest)
    {
        float off = 1.0f;
        Graphics.BlitMultiTap(source, dest, material,
        new Vector2(-off, -off),
        new Vector2(-off, off),
        new Vector2(off, off),
        new Vector2(off, -off));
    }

    void OnDestroy()
    {
        DropCapture();
    }

    public void DropCapture()
    {
        if (texBlur)
            DestroyImmediate(texBlur);
    }

    public void Capture()
    {
        // Rendering into this temporary target runs OnRenderImage, which builds texBlur if it is
        // missing; the target itself is released straight after.
        RenderTexture source = RenderTexture.GetTemporary(Screen.width, Screen.height, 0);
        camera.targetTexture = source;
        camera.Render();
        camera.targetTexture = null;
        RenderTexture.ReleaseTemporary(source);
     
    }

    void CaptureRT(RenderTexture source)
    {
        RenderTexture curRT = RenderTexture.active;

        if (material == null && blurShader)
        {
            material = new Material(blurShader);
            material.hideFlags = HideFlags.DontSave;
        }

        // blurShader is tested before material.shader, so a missing shader takes this path without
        // touching a null material.
        if (!SystemInfo.supportsImageEffects || !blurShader || !material.shader.isSupported)
        {       
            int iwidth = source.width;
            int iheight = source.height;
            RenderTexture.active = source;
            Texture2D tex2d = new Texture2D(iwidth, iheight);  
            tex2d.ReadPixels(new Rect(0, 0, tex2d.width, tex2d.height), 0, 0);
            tex2d.Apply();
            texBlur = tex2d;
        }
        else
        {
            // The blur works at quarter size, e.g. a 1280x720 source becomes 320x180.
            int rtW = source.width / 4;
            int rtH = source.height / 4;

            RenderTexture buffer = RenderTexture.GetTemporary(rtW, rtH, 0);
            DownSample4x(source, buffer);
            RenderTexture buffer2 = buffer;

            for (int i = 0; i < iterations; ++i)
            {
                RenderTexture buffer3 = RenderTexture.GetTemporary(rtW, rtH, 0);
                FourTapCone(buffer2, buffer3, i);
                RenderTexture.ReleaseTemporary(buffer2);
                buffer2 = buffer3;
            }

            // The result goes to a non-temporary texture so that it outlives the released buffers;
            // DropCapture is what frees it.
            RenderTexture nTex = new RenderTexture(rtW, rtH, 0, RenderTextureFormat.Default);
            nTex.Create();
            FourTapCone(buffer2, nTex, iterations);
            texBlur = nTex;
            RenderTexture.ReleaseTemporary(buffer2);
        }

        RenderTexture.active = curRT;
    }

    //ImageEffect
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if ((texBlur == null))
            CaptureRT(source);
        Graphics.Blit(texBlur, destination);
    }
}
