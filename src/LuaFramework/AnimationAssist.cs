/*
 * Runs a Lua function once, at a chosen fraction of the clip now playing on this object's
 * Animator. CreatAnimEvent stores the function and adds an event named after AnimEvent to the
 * clip, which Unity calls by name.
 */
using UnityEngine;

namespace LuaFramework
{
    public class AnimationAssist : MonoBehaviour
    {
        private LuaInterface.LuaFunction luafun;
        private Animator anim;

        public void CreatAnimEvent(float ratio, LuaInterface.LuaFunction fun, int layerindex, int animindex)
        {
            anim = gameObject.GetComponent<Animator>();
            AnimationEvent animEvent = new AnimationEvent();
            luafun = fun;
            AnimationClip clip = anim.GetCurrentAnimatorClipInfo(layerindex)[animindex].clip;
            // The event time is a fraction of the clip's length: ratio 0.5 on a 2 s clip fires at
            // 1 s.
            animEvent.time = clip.length * ratio;
            animEvent.functionName = "AnimEvent";
            // An earlier call's event on this clip is dropped, so only the latest ratio calls back.
            clip.events = System.Array.FindAll(clip.events, e => e.functionName != animEvent.functionName);
            clip.AddEvent(animEvent);
            anim.Play(clip.name);
        }

        public void AnimEvent()
        {
            if (luafun != null)
            {
                luafun.Call();
                luafun.Dispose();
                // The event stays on the clip, so clearing the field makes any later firing do
                // nothing.
                luafun = null;
            }

        }
    }
}
