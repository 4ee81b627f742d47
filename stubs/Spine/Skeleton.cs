// Stand-in for the Spine runtime's skeleton model (Spine.Skeleton, Bone, Slot, attachments, skins,
// animations; library not available here): only the state that the two SkeletonExtensions classes
// read or write. World values (a, b, c, d, worldX, worldY) are plain fields that the host or a test
// sets; nothing here computes them from the local pose.
using System;
using System.Collections.Generic;

namespace Spine
{
    // Flag 1: rotation not inherited, 2: scale not inherited.
    [Flags]
    public enum TransformMode
    {
    }

    public class SkeletonData
    {
        public List<SlotData> slots = new List<SlotData>();
        public Skin defaultSkin;

        public int FindSlotIndex(string slotName)
        {
            return slots.FindIndex(s => s.name == slotName);
        }
    }

    public class Skeleton
    {
        public SkeletonData data;
        public List<Bone> bones = new List<Bone>();
        public List<Slot> slots = new List<Slot>();
        public List<Slot> drawOrder = new List<Slot>();
        public Skin skin;
        public float r = 1, g = 1, b = 1, a = 1;
        public float ScaleX = 1, ScaleY = 1;

        public Skeleton(SkeletonData data)
        {
            this.data = data;
        }

        // The current skin first, then the default skin; null if neither has it.
        public Attachment GetAttachment(int slotIndex, string attachmentName)
        {
            if (attachmentName == null)
                throw new ArgumentNullException("attachmentName");
            Attachment found = skin == null ? null : skin.GetAttachment(slotIndex, attachmentName);
            if (found == null && data.defaultSkin != null)
                found = data.defaultSkin.GetAttachment(slotIndex, attachmentName);
            return found;
        }

        public Attachment GetAttachment(string slotName, string attachmentName)
        {
            return GetAttachment(data.FindSlotIndex(slotName), attachmentName);
        }
    }

    public class BoneData
    {
        public float x, y, rotation;
    }

    public class Bone
    {
        public Skeleton skeleton;
        public Bone parent;
        // Local pose, relative to the parent.
        public float x, y, rotation;
        // World transform in skeleton space: the 2x2 matrix [a b; c d] and the translation.
        public float a = 1, b, c, d = 1, worldX, worldY;

        public Bone(BoneData data, Skeleton skeleton, Bone parent)
        {
            this.skeleton = skeleton;
            this.parent = parent;
            x = data.x; y = data.y; rotation = data.rotation;
        }

        public void LocalToWorld(float localX, float localY, out float outWorldX, out float outWorldY)
        {
            outWorldX = localX * a + localY * b + worldX;
            outWorldY = localX * c + localY * d + worldY;
        }

        public void WorldToLocal(float inWorldX, float inWorldY, out float localX, out float localY)
        {
            float px = inWorldX - worldX, py = inWorldY - worldY, det = a * d - b * c;
            localX = (d * px - b * py) / det;
            localY = (a * py - c * px) / det;
        }
    }

    public class SlotData
    {
        public string name;
        public float r = 1, g = 1, b = 1, a = 1, r2, g2, b2;
        public string attachmentName;

        public SlotData(int index, string name)
        {
            this.name = name;
        }
    }

    public class Slot
    {
        public SlotData data;
        public Bone bone;
        public float r, g, b, a, r2, g2, b2;
        // Per-vertex offsets of the current attachment (empty: none).
        public List<float> deform = new List<float>();
        Attachment _attachment;

        public Slot(SlotData data, Bone bone)
        {
            this.data = data;
            this.bone = bone;
            this.SetColorToSetupPose();
        }

        // A different attachment drops the deform offsets of the old one.
        public Attachment Attachment
        {
            set
            {
                if (_attachment == value)
                    return;
                _attachment = value;
                deform.Clear();
            }
        }
    }

    public class Skin
    {
        Dictionary<(int, string), Attachment> _attachments = new Dictionary<(int, string), Attachment>();

        public Attachment GetAttachment(int slotIndex, string name)
        {
            Attachment found;
            return _attachments.TryGetValue((slotIndex, name), out found) ? found : null;
        }
    }

    public abstract class Attachment
    {
        protected Attachment(string name) { Name = name; }

        public string Name { get; private set; }
    }

    // Attachments that are drawn with a texture region.
    public interface IHasRendererObject
    {
        object RendererObject { get; }
    }

    public class AtlasPage
    {
        public object rendererObject;
    }

    public class AtlasRegion
    {
        public AtlasPage page;
    }

    public class RegionAttachment : Attachment, IHasRendererObject
    {
        public float r = 1, g = 1, b = 1, a = 1;

        public RegionAttachment(string name) : base(name) { }

        public object RendererObject { get; }
    }

    public class PointAttachment : Attachment
    {
        public float x, y;

        public PointAttachment(string name) : base(name) { }
    }

    public abstract class VertexAttachment : Attachment
    {
        // Unweighted: bones is null and vertices holds (x, y) a vertex in the slot bone's space.
        // Weighted: bones holds, a vertex, a count n and n indices into skeleton.bones; vertices
        // holds (x, y, weight) for each of those bones.
        public int[] bones;
        public float[] vertices;
        public int worldVerticesLength;

        protected VertexAttachment(string name) : base(name) { }

        // Writes the skeleton-space (x, y) of every vertex, deform offsets included.
        public void ComputeWorldVertices(Slot slot, float[] worldVertices)
        {
            List<float> deform = slot.deform;
            if (!this.IsWeighted())
            {
                Bone bone = slot.bone;
                for (int i = 0; i < worldVerticesLength; i += 2)
                {
                    float vx = deform.Count > 0 ? deform[i] : vertices[i];
                    float vy = deform.Count > 0 ? deform[i + 1] : vertices[i + 1];
                    bone.LocalToWorld(vx, vy, out worldVertices[i], out worldVertices[i + 1]);
                }
                return;
            }
            List<Bone> skeletonBones = slot.bone.skeleton.bones;
            int v = 0, f = 0, o = 0;
            for (int w = 0; w < worldVerticesLength; w += 2)
            {
                float wx = 0, wy = 0;
                int n = bones[v++];
                for (int k = 0; k < n; k++, v++, o += 3, f += 2)
                {
                    float vx = vertices[o], vy = vertices[o + 1], weight = vertices[o + 2], px, py;
                    if (deform.Count > 0)
                    {
                        vx += deform[f];
                        vy += deform[f + 1];
                    }
                    skeletonBones[bones[v]].LocalToWorld(vx, vy, out px, out py);
                    wx += px * weight;
                    wy += py * weight;
                }
                worldVertices[w] = wx;
                worldVertices[w + 1] = wy;
            }
        }
    }

    public class MeshAttachment : VertexAttachment, IHasRendererObject
    {
        public float r = 1, g = 1, b = 1, a = 1;

        public MeshAttachment(string name) : base(name) { }

        public object RendererObject { get; }
    }

    public class TrackEntry
    {
        // Below 0 until the entry has been applied once.
        public float nextTrackLast = -1;
    }

    // An animation here is only the list of what it keys: applying it at the setup blend with no
    // weight (the one use, SetKeyedItemsToSetupPose) puts each keyed item back to its setup value,
    // so the timelines hold no keys.
    public class Animation
    {
        public List<Timeline> timelines = new List<Timeline>();
    }

    public abstract class Timeline
    {
        public abstract void SetToSetupPose(Skeleton skeleton);
    }
}
