/*
 * Creates and closes UI panel instances under one canvas, and takes screenshots for Lua callers.
 * Panels are found by the GameObject name <name>Panel under the cached canvas transform, so
 * CreatePanel and ClosePanel must agree on that naming. Screen captures run as coroutines that
 * wait for the end of a frame before reading pixels. They then save a PNG and hand the texture to
 * a LuaFunction.
 */
using LuaInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LuaFramework
{

    public class PanelManager : Manager
    {
        /// <summary>
        /// Cached canvas transform, filled lazily by Parent.
        /// </summary>
        private Transform parent;

        /// <summary>
        /// 面板的父物体
        /// </summary>
        Transform Parent//游戏中用Transform是不利于优化的，这里随便用没事
        {
            get
            {
                // Unity's == reports a destroyed Transform as null, so a destroyed canvas triggers
                // a fresh search. The object tagged MainCanvas wins over one named Canvas, and one
                // of the two must exist, or .transform on null throws.
                if (parent == null)
                {
                    GameObject go = GameObject.FindWithTag("MainCanvas");//Tag的方式寻找
                    if (go != null)
                    {
                        parent = go.transform;
                    }
                    else
                    {
                        parent = GameObject.Find("Canvas").transform;
                    }
                }
                return parent;
            }
        }

        /// <param name="abname">abname为目标资源所在的ab包，form:testui.unity3d</param>
        /// <param name="name">预制体名 form:testui</param>
        public void CreatePanel(string abname, string name, LuaFunction func = null)
        {
            // For name "Login", both the asset loaded from the bundle and the instance name are
            // "LoginPanel".
            string bundleName = name + "Panel";

            // Only one panel exists per name: if a child with that name is already present, the
            // call does nothing and the callback is not run.
            if (Parent.Find(bundleName) != null)
            {
                return;
            }

            // ResManager comes from the Manager base; a missing prefab also ends the call quietly.
            GameObject prefab = ResManager.LoadAsset<GameObject>(abname, bundleName);
            if (prefab == null)
            {
                return;
            }

            //Instantiate是将预设物体（Prefab）或者物体（GameObject）复制出一个新的物体，放入内存流中，然后将该物体渲染到场景里，
            //返回这个实例。可以将这个方法当做C#中Instance，就是克隆了一份，返回的Object类型的实例

            GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
            go.name = bundleName;
            go.layer = LayerMask.NameToLayer("Default");
            // SetParent keeps the world transform by default, so local scale and position are
            // reset afterwards.
            go.transform.SetParent(Parent);//设置go的父类,prefab是预设物，不能设置父类
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            // Zero offsets put the rect's edges on its anchors; the prefab root must have a
            // RectTransform.
            go.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
            go.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            // LuaBehaviour is attached before the callback, so Lua receives a panel that already
            // has it.
            go.AddComponent<LuaBehaviour>();

            if (func != null)
            {
                func.Call(go);
            }

            Debug.LogWarning("CreatePanel::>> " + name + " " + prefab);
        }

        public void ClosePanel(string name)
        {
            // Drops the last four characters and appends Panel, so "LoginCtrl" becomes
            // "LoginPanel". The name must be at least four characters long and the panel must
            // exist under Parent, otherwise this throws.
            string panelObjName = name.Substring(0, name.Length - 4) + "Panel";

            Transform panelObj = Parent.Find(panelObjName);
            UnityEngine.Object.Destroy(panelObj.gameObject);
        }

        /// <summary>
        /// 截屏
        /// </summary>
        /// <param name="fun"></param>
        public void CaptureScreen(RectTransform rect, LuaFunction fun)
        {
            StartCoroutine(StartCaptureScreen(rect, fun));
        }

        /// <summary>
        /// The first wait ends the current frame and the second ends the next one, so the capture
        /// happens at the end of the next frame. A null or destroyed rect skips both the capture
        /// and the callback.
        /// </summary>
        IEnumerator StartCaptureScreen(RectTransform rect, LuaFunction fun)
        {
            //得到当前帧结束的截屏数据
            yield return new WaitForEndOfFrame();

            if (rect)
            {
                //得到当前帧结束的截屏数据
                yield return new WaitForEndOfFrame();

                Texture2D image = CaptureScreen(rect);     //调用截屏的方法
                if (image)
                {
                    fun.Call(image);    //执行回调
                }
            };
        }

        // Take a shot immediately
        Texture2D CaptureScreen(RectTransform rect)
        {
            // Reads the whole screen whatever rect is. ReadPixels copies from the active render
            // target, which is why callers run this after WaitForEndOfFrame. Each call overwrites
            // ScreenShot.png under Application.dataPath.
            Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            tex.Apply();

            var bytes = tex.EncodeToPNG();
            System.IO.File.WriteAllBytes(Application.dataPath + "/ScreenShot.png", bytes);

            return tex;
        }

        /// <summary>
        /// 截屏UI
        /// </summary>
        /// <param name="fun"></param>
        public void CaptureScreenUI(RectTransform rect, string filepath, LuaFunction fun)
        {
            StartCoroutine(StartCaptureScreenUI(rect, filepath, fun));
        }

        /// <summary>
        /// One end-of-frame wait, then the region capture; a missing rect skips both the capture
        /// and the callback.
        /// </summary>
        IEnumerator StartCaptureScreenUI(RectTransform rect, string filepath, LuaFunction fun)
        {
            // 不息屏只能是专门截图
            yield return new WaitForEndOfFrame();

            if (rect)
            {
                Texture2D image = CaptureScreenUI(rect, filepath);     //调用截屏的方法
                if (image)
                {
                    fun.Call(image);    //执行回调
                }
            };
        }

        // Take a shot immediately
        Texture2D CaptureScreenUI(RectTransform rect, string filepath)
        {
            // rect needs children named EndPos and StartPos, and a GameObject named Stage Camera
            // must exist. The captured region is the screen projection of those two points.
            GameObject endObj = rect.Find("EndPos").gameObject;
            GameObject startObj = rect.Find("StartPos").gameObject;

            Vector3 touchBegin = GameObject.Find("Stage Camera").GetComponent<Camera>().WorldToScreenPoint(startObj.transform.position);
            Vector3 touchEnd = GameObject.Find("Stage Camera").GetComponent<Camera>().WorldToScreenPoint(endObj.transform.position);

            // Example: StartPos at screen (100, 200) and EndPos at (400, 500) give a 300x300
            // texture read from (100, 200). EndPos must be above and to the right of StartPos for
            // a positive size, and fractions are truncated.
            Vector3 offset = touchEnd - touchBegin;
            Texture2D tex = new Texture2D((int)offset.x, (int)offset.y, TextureFormat.RGB24, false);
            Debug.Log("offset.x = " + offset.x + "   offset.y = " + offset.y);
            tex.ReadPixels(new Rect(touchBegin.x, touchBegin.y, offset.x, offset.y), 0, 0);
            tex.Apply();

            byte[] bytes = tex.EncodeToPNG();
            // The file lands at Util.DataPath + filepath + ".png"; "shots/a" becomes DataPath +
            // "shots/a.png".
            string file = Util.DataPath + filepath + ".png";
            Util.CreatFile(bytes, file, true);
            return tex;
        }
    }
}
