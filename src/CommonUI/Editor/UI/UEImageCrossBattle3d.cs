/*
 * Image box that renders a camera supplied from outside after drawing its own 2D content. It
 * neither creates nor releases that camera, and Dispose only drops the reference.
 */
using System;
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.UI;
using Object = UnityEngine.Object;
using UnityEngine;
using System;
using CommonUI;


namespace CommonUI.Editor.UI
{
    public class UEImageCrossBattle3d : UEImageBoxEx
    {
        Camera camera;

        public UEImageCrossBattle3d()
        {

        }

        public void SetCamera(Camera cam)
        {
            Debug.Log("UEImageCrossBattle3d.SetCamera" + cam);
            camera = cam;
        }

        public override void Visit(CommonUI.Display.Graphics g)
        {
            base.Visit(g);
            // Until SetCamera is called, only the 2D content is drawn.
            if (camera != null)
            {
                camera.Render();
            }
        }


        public override void Dispose()
        {
            camera = null;
            base.Dispose();
        }
    }
}
