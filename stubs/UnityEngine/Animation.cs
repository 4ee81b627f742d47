// Stand-in for Unity's Animator, AnimationClip, AnimationEvent and AnimatorClipInfo (engine not
// available here). The host gives each layer its clips (what a controller asset would hold); the
// layer's current clip plays once from its start, and its events call the method of that name on
// the GameObject's scripts when the clip's time passes them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationEvent
    {
        public float time { get; set; }
        public string functionName { get; set; }
    }

    public class AnimationClip : Object
    {
        readonly List<AnimationEvent> m_events = new List<AnimationEvent>();
        public float length { get; set; }
        public AnimationEvent[] events { get { return m_events.ToArray(); } set { m_events.Clear(); m_events.AddRange(value); } }
        public void AddEvent(AnimationEvent evt) { m_events.Add(evt); }
    }

    public struct AnimatorClipInfo
    {
        internal AnimatorClipInfo(AnimationClip clip) { this.clip = clip; }
        public AnimationClip clip { get; }
    }

    public class Animator : Behaviour
    {
        sealed class Layer
        {
            public AnimationClip[] clips;
            public AnimationClip current;
            public double time;
        }

        readonly SortedDictionary<int, Layer> layers = new SortedDictionary<int, Layer>();

        // Host side: the clips of a layer; the first one plays from time 0.
        public void SetClips(int layer, params AnimationClip[] clips)
        {
            layers[layer] = new Layer { clips = clips, current = clips.Length > 0 ? clips[0] : null };
        }

        // Every clip of the layer, in the order set, so an index picks one of them.
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            if (!layers.TryGetValue(layerIndex, out Layer l)) return new AnimatorClipInfo[0];
            return System.Array.ConvertAll(l.clips, c => new AnimatorClipInfo(c));
        }

        // Plays the clip of that name from its start, in the layer that holds it.
        public void Play(string stateName)
        {
            foreach (Layer l in layers.Values)
            {
                AnimationClip c = System.Array.Find(l.clips, x => x.name == stateName);
                if (c != null) { l.current = c; l.time = 0; return; }
            }
            Debug.LogWarning("Animator.Play: state " + stateName + " not found");
        }

        internal void Tick(float dt)
        {
            foreach (Layer l in layers.Values)
            {
                if (l.current == null || l.time >= l.current.length) continue;
                double before = l.time;
                l.time = System.Math.Min(l.current.length, l.time + dt);
                foreach (AnimationEvent e in l.current.events)
                    if ((before == 0 || e.time > before + 1e-4) && e.time <= l.time + 1e-4)
                        if (!EngineLoop.CallOnScripts(gameObject, e.functionName, null))
                            Debug.LogError("AnimationEvent '" + e.functionName + "' has no receiver!");
            }
        }
    }
}
