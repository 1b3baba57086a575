/*
 * Adapts an image from the CommonUI layer for display in an NGUI UITexture. The constructor copies
 * the image's main and mask textures and works out a UV rectangle. SetNGUITexture then either
 * hands the main texture straight to the UITexture or, when a mask exists, assigns a material that
 * carries both textures. That material is built on the first masked call and kept; later calls
 * only swap its shader for the one named by shaderName.
 */
using UnityEngine;
using CommonUI;
using CommonUI_Unity3D.Impl;

public class ExtraUITexture : IConstructor {

    public Texture2D mainTexture;
    public Texture2D maskTexture;
    public Rect uvRect;

    private string shaderName;

    private Material material;

    public ExtraUITexture(CommonUI.Display.Image image, string shaderName) {
        if (image == null) {
            Debuger.LogWarning("image is null .");
            return;
        }

        // Only Unity-backed images carry the textures and UV limits read below; any other image
        // leaves every field unset, and SetNGUITexture then returns early because mainTexture is
        // null.
        UnityImage UImage = image as UnityImage;

        if (UImage == null) {
            //不是Unity 的 Image  
            Debuger.LogWarning("image is null .");
            return;
        }

        mainTexture = (Texture2D)UImage.Texture;
        maskTexture = (Texture2D)UImage.TextureMask;

        // Covers the top-left part of the texture in Unity's bottom-up UV space: with MaxU 0.5 and
        // MaxV 0.75 the rect is x 0, y 0.25, width 0.5, height 0.75, so v runs from 0.25 to 1.
        uvRect = new Rect(0f, 1f - UImage.MaxV, UImage.MaxU, (UImage.MaxV));

    }

    private void TrySetShaderMaterial( string shaderName ) {
        if (maskTexture != null) {
            material = new Material( Shader.Find( "iPhone/MFUI_ImageMask" ) );
            material.mainTextureScale = new Vector2(1,1);
            material.color = Color.white;
            material.mainTexture = mainTexture;
            material.SetTexture("_MaskTex", maskTexture);
            material.SetPass(0);
        } else {
            Debug.Log( "不带 Apha通道,不需要创建蒙版材质球 . " );
        }
    }

    public void SetNGUITexture( UITexture uiTexture , string shaderName) {

        if (mainTexture == null) {
            Debuger.LogWarning("mainTexture  Texture2D is null . ");
            return;
        }

        if (uiTexture == null) {
            Debuger.LogWarning("SetNGUITexture  UITexture is null . ");
            return;
        }

        if (maskTexture != null) {

            if (material == null) {
                TrySetShaderMaterial(shaderName);
            }
            else {
                material.shader = Shader.Find(shaderName);
            }

            // The texture is cleared so NGUI draws through the material, which already holds the
            // main and mask textures.
            uiTexture.mainTexture = null;
            uiTexture.material = material;
            uiTexture.uvRect = uvRect;

        }
        else if(maskTexture == null) {
            uiTexture.material = null;
            uiTexture.mainTexture = mainTexture;
            uiTexture.uvRect = uvRect;
        }


    }

    public void Init() {

    }

    public void Reset() {

    }

    public void Dispose() {

    }
}
