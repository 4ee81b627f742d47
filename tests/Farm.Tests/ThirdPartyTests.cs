/*
 * Calls FairyGUI and Spine types from a Lua state through their bindings and reads the results
 * back in C#. TweenValue is checked as four slots that can be read by name, by index, and through
 * vector and colour views. TypingEffect reveals a text field's text step by step, either on each
 * Print or over frames. SkeletonExtensions maps positions between bone, skeleton and world space,
 * and also sets slot colours and resets the draw order.
 */
using FairyGUI;
using LuaInterface;
using Spine;
using UnityEngine;
using Xunit;

namespace Farm.Tests
{
    public class ThirdPartyTests
    {
        [Fact]
        public void TweenValueSlotsReadBackThroughVectorsAndIndexer()
        {
            LuaState s = LuaRun.State();
            // x, y and the two indexer forms write slots 0 to 3. vec3 and color read the same
            // slots, so color.a is slot 3. SetZero clears all four, and indexes 4 and -1 raise
            // errors inside pcall.
            object[] r = LuaRun.Call(s, @"
local t = FairyGUI.TweenValue.New()
t.x = 1; t.y = 2; t[2] = 3; t.this[3] = 4
local v = t.vec3
local before = {v.x, v.y, v.z, t[0], t[2], t.this[3], t.color.a}
t:SetZero()
local ok, err = pcall(function() return t[4] end)
local ok2, err2 = pcall(function() t[-1] = 1 end)
return before[1], before[2], before[3], before[4], before[5], before[6], before[7],
  t.vec4.x + t.vec4.y + t.vec4.z + t.vec4.w, ok, err, ok2, err2");
            // r[..9] takes the first nine results; Lua numbers come back as doubles.
            Assert.Equal(new object[] { 1.0, 2.0, 3.0, 1.0, 3.0, 4.0, 4.0, 0.0, false }, r[..9]);
            Assert.Contains("Index out of bounds: 4", (string)r[9]);
            Assert.False((bool)r[10]);
            Assert.Contains("Index out of bounds: -1", (string)r[11]);
            s.Dispose();
        }

        [Fact]
        public void TypingEffectShowsTheTextCharacterByCharacter()
        {
            TestEngine.Fresh();
            LuaState s = LuaRun.State();
            TextField field = new TextField { text = "ab cd" };
            // The effect is created on the field and started; Start shows nothing, and each Print
            // shows one more character and returns true.
            object effect = LuaRun.Call(s, "local e = FairyGUI.TypingEffect.New(...); e:Start(); return e", field)[0];
            LuaFunction print = s.GetFunction("FairyGUI.TypingEffect.Print");
            Assert.Equal("", field.visibleText);
            Assert.Equal(new object[] { true }, print.Call(new[] { effect }));
            Assert.Equal("a", field.visibleText);
            print.Call(new[] { effect });
            Assert.Equal("ab", field.visibleText);
            print.Call(new[] { effect });
            Assert.Equal("ab c", field.visibleText);   // the space comes with the next letter

            // After a restart, PrintAll shows the first character at once and the rest over later
            // frames.
            LuaRun.Call(s, "local e = ... ; e:Start(); e:PrintAll(0.05)", effect);
            Assert.Equal("a", field.visibleText);
            EngineLoop.Step();
            Assert.Equal("a", field.visibleText);   // 0.05 s is two frames
            EngineLoop.Step();
            Assert.Equal("ab", field.visibleText);
            // The whole text, space included, is visible within 30 frames.
            Assert.True(TestEngine.StepUntil(() => field.visibleText == "ab cd", 30));

            GTextField gfield = new GTextField { text = "hello" };
            object[] r = LuaRun.Call(s, @"local e = FairyGUI.TypingEffect.New(...)
e:Start(); e:Print(); local one = e:Print(); e:Cancel(); return one", gfield);
            // Print returns true while characters remain, and Cancel shows the full text at once
            // on the GTextField's display object.
            Assert.Equal(new object[] { true }, r);
            Assert.Equal("hello", gfield.displayObject.visibleText);
            s.Dispose();
        }

        [Fact]
        public void SpineBoneMathColoursAndDrawOrderFromLua()
        {
            TestEngine.Fresh();
            SkeletonData data = new SkeletonData();
            Skeleton skeleton = new Skeleton(data);
            // World matrix: a quarter turn and scale 2, at (2, 3) in skeleton space.
            Bone bone = new Bone(new BoneData(), skeleton, null) { a = 0, b = -2, c = 2, d = 0, worldX = 2, worldY = 3 };
            // The three slots hang on the one bone and are added in index order, so the setup-pose
            // order is 0, 1, 2, while drawOrder is filled as 2, 0, 1.
            for (int i = 0; i < 3; i++)
            {
                data.slots.Add(new SlotData(i, "slot" + i));
                skeleton.slots.Add(new Slot(data.slots[i], bone));
            }
            skeleton.drawOrder.AddRange(new[] { skeleton.slots[2], skeleton.slots[0], skeleton.slots[1] });
            GameObject go = new GameObject("spine");
            // GetWorldPosition applies this transform after the bone's skeleton position: x and y
            // are doubled, then (10, 20, 5) is added.
            go.transform.localPosition = new Vector3(10, 20, 5);
            go.transform.localScale = new Vector3(2, 2, 1);
            PointAttachment point = new PointAttachment("p") { x = 1, y = 1 };

            LuaState s = LuaRun.State();
            // The bone, transform, second slot, point and skeleton arrive as the chunk's varargs.
            object[] r = LuaRun.Call(s, @"
local bone, tr, slot, point, skeleton = ...
local U = Spine.Unity.SkeletonExtensions
local p = U.GetWorldPosition(bone, tr)
local q = U.GetWorldPosition(bone, tr, 0.5)
local w = U.GetWorldPosition(point, bone, tr)
local l = U.WorldToLocal(bone, {x = 0, y = 5})
U.SetColor(slot, {r = 0.25, g = 0.5, b = 0.75, a = 0.125})
local c = U.GetColor(slot)
Spine.SkeletonExtensions.SetDrawOrderToSetupPose(skeleton)
return p.x, p.y, p.z, q.x, q.y, w.x, w.y, l.x, l.y, c.r, c.g, c.b, c.a", bone, go.transform, skeleton.slots[1], point, skeleton);
            // (2,3) scaled by 2 and moved by (10,20,5); with positionScale 0.5 the bone sits at (1,1.5);
            // the point (1,1) in bone space is (2-2, 3+2) = (0,5) in skeleton space, and back.
            Assert.Equal(new object[] { 14.0, 26.0, 5.0, 12.0, 23.0, 10.0, 30.0, 1.0, 1.0, 0.25, 0.5, 0.75, 0.125 }, r);
            // SetDrawOrderToSetupPose put drawOrder back into slot index order.
            Assert.Equal(skeleton.slots, skeleton.drawOrder);
            s.Dispose();
        }
    }
}
