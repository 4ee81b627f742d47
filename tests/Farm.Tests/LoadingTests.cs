/*
 * Drives scene switches through the Loading scene installed by LoadingScene.Hook, using a
 * ResourceManager whose manifest lists one bundle holding an empty text asset. A Lua global done
 * counts how often it is called back. The first test follows the LoadingPanel frame by frame until
 * the target scene is active. The second sets the target scene, farm id and message from Lua, and
 * shows that a callback set earlier is dropped.
 */
using System;
using System.Collections.Generic;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Farm.Tests
{
    /// <summary>Scene switches through the Loading scene the host builds (LoadingScene.Hook).</summary>
    public class LoadingTests : IDisposable
    {
        readonly LuaState lua = LuaRun.State();
        readonly ResourceManager res;

        public LoadingTests()
        {
            res = AssetTests.Managers("farm.unity3d:\n");
            AssetTests.Bundle("farm.unity3d", ("farm.txt", new byte[0]));
            LoadingScene.Hook();
            // done increments the Lua global calls, which Calls reads back to count callbacks.
            lua.DoString("calls = 0 function done() calls = calls + 1 end");
        }

        public void Dispose()
        {
            lua.Dispose();
        }

        int Calls()
        {
            return Convert.ToInt32(LuaRun.Call(lua, "return calls")[0]);
        }

        static string Scene()
        {
            return SceneManager.GetActiveScene().name;
        }

        [Fact]
        public void LoadSceneGoesThroughLoadingAndCallsBackOnce()
        {
            LoadingGlobal global = LoadingGlobal.Instance;
            res.LoadScene("Farm", "Farm", lua.GetFunction("done"));
            EngineLoop.Step();
            // One step is enough to make Loading the active scene, before the target scene is
            // loaded.
            Assert.Equal("Loading", Scene());
            LoadingPanel panel = GameObject.Find("LoadingPanel").GetComponent<LoadingPanel>();
            var shown = new List<float>();
            while (Scene() == "Loading" && shown.Count < 100)
            {
                // The callback must not run while Loading is still active.
                Assert.Equal(0, Calls());
                EngineLoop.Step();
                shown.Add(panel.loadingSlider.fillAmount);
                // The cow icon's x position is the slider width times the fill amount, and the
                // bar's x scale equals the fill.
                Assert.Equal(panel.newSliderImage_width * shown[^1], panel.loadingCow.transform.localPosition.x, 3);
                Assert.Equal(shown[^1], panel.newSliderImage.localScale.x);
            }
            Assert.Equal("Farm", Scene());
            Assert.True(shown.Count > 5);
            // A SortedSet drops duplicates and sorts, so the list equals it only when every
            // frame's fill is strictly higher than the last.
            Assert.Equal(shown, new SortedSet<float>(shown));   // rising every frame
            Assert.Equal(1f, shown[^1]);
            SceneManager.LoadScene("Town");   // a later switch calls nothing
            EngineLoop.Step(3);
            Assert.Equal(1, Calls());
            // LoadingGlobal outlives the scene switches, while the panel is destroyed together
            // with the Loading scene, so it compares equal to null.
            Assert.Same(global, LoadingGlobal.Instance);
            Assert.True(global != null && panel == null);
        }

        [Fact]
        public void FromLua_MapsSceneAndEventsWithoutCallback()
        {
            LuaRun.Call(lua, @"
LoadingGlobal.Instance:loadScene('Farm', done)
LoadingGlobal.Instance:loadMapsScene('Map', 7.8)
LoadingGlobal.Instance:SetCurEvent('map')");
            // loadMapsScene replaces the target set by loadScene, and the fid 7.8 is truncated to
            // 7.
            Assert.Equal(("Map", 7), (LoadingGlobal.Instance.nextSceneName, LoadingGlobal.Instance.farm_fid));
            SceneManager.LoadScene("Loading");
            EngineLoop.Step(2);
            LoadingPanel panel = GameObject.Find("LoadingPanel").GetComponent<LoadingPanel>();
            Assert.Equal("map", panel.Cur_msg.text);
            LuaRun.Call(lua, "LoadingGlobal.Instance:SetCurEvent('fields')");
            // SetCurEvent also updates the panel's text after the panel already exists.
            Assert.Equal("fields", panel.Cur_msg.text);

            Assert.True(TestEngine.StepUntil(() => Scene() == "Map", 100));
            // Without a callback: loadScene with no function, and loadMapsScene drops an earlier one.
            LuaRun.Call(lua, "LoadingGlobal.Instance:loadScene('Farm')");
            SceneManager.LoadScene("Loading");
            Assert.True(TestEngine.StepUntil(() => Scene() == "Farm", 100));
            EngineLoop.Step(3);
            // calls is still 0: loadMapsScene dropped done, and the later loadScene had no
            // callback.
            Assert.Equal(0, Calls());
        }
    }
}
