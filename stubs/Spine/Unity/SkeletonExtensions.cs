// Stand-in for spine-unity's Spine.Unity.SkeletonExtensions (library not available here): colours,
// bone positions and matrices between bone, skeleton and Unity world space, and vertex lists.
using System;
using UnityEngine;

namespace Spine.Unity
{
    public static class SkeletonExtensions
    {
        public static Color GetColor(this Skeleton s) { return new Color(s.r, s.g, s.b, s.a); }
        public static Color GetColor(this RegionAttachment a) { return new Color(a.r, a.g, a.b, a.a); }
        public static Color GetColor(this MeshAttachment a) { return new Color(a.r, a.g, a.b, a.a); }
        public static Color GetColor(this Slot s) { return new Color(s.r, s.g, s.b, s.a); }

        // The slot's second ("tint black") colour; alpha is always 1.
        public static Color GetColorTintBlack(this Slot s) { return new Color(s.r2, s.g2, s.b2, 1); }

        public static void SetColor(this Skeleton s, Color c) { s.r = c.r; s.g = c.g; s.b = c.b; s.a = c.a; }
        public static void SetColor(this Skeleton s, Color32 c) { SetColor(s, ToColor(c)); }
        public static void SetColor(this Slot s, Color c) { s.r = c.r; s.g = c.g; s.b = c.b; s.a = c.a; }
        public static void SetColor(this Slot s, Color32 c) { SetColor(s, ToColor(c)); }
        public static void SetColor(this RegionAttachment a, Color c) { a.r = c.r; a.g = c.g; a.b = c.b; a.a = c.a; }
        public static void SetColor(this RegionAttachment a, Color32 c) { SetColor(a, ToColor(c)); }
        public static void SetColor(this MeshAttachment a, Color c) { a.r = c.r; a.g = c.g; a.b = c.b; a.a = c.a; }
        public static void SetColor(this MeshAttachment a, Color32 c) { SetColor(a, ToColor(c)); }

        static Color ToColor(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }

        public static void SetLocalScale(this Skeleton skeleton, Vector2 scale)
        {
            skeleton.ScaleX = scale.x;
            skeleton.ScaleY = scale.y;
        }

        public static Vector2 GetLocalScale(this Skeleton skeleton) { return new Vector2(skeleton.ScaleX, skeleton.ScaleY); }

        // Bone space to skeleton space.
        public static Matrix4x4 GetMatrix4x4(this Bone bone)
        {
            Matrix4x4 m = new Matrix4x4();
            m.m00 = bone.a; m.m01 = bone.b; m.m03 = bone.worldX;
            m.m10 = bone.c; m.m11 = bone.d; m.m13 = bone.worldY;
            m.m33 = 1;
            return m;
        }

        // Changes the local pose only; the world values stay until the skeleton is updated.
        public static void SetLocalPosition(this Bone bone, Vector2 position) { bone.x = position.x; bone.y = position.y; }
        public static void SetLocalPosition(this Bone bone, Vector3 position) { bone.x = position.x; bone.y = position.y; }

        public static Vector2 GetLocalPosition(this Bone bone) { return new Vector2(bone.x, bone.y); }

        public static Vector2 GetSkeletonSpacePosition(this Bone bone) { return new Vector2(bone.worldX, bone.worldY); }

        public static Vector2 GetSkeletonSpacePosition(this Bone bone, Vector2 boneLocal)
        {
            Vector2 p;
            bone.LocalToWorld(boneLocal.x, boneLocal.y, out p.x, out p.y);
            return p;
        }

        // Skeleton space to Unity world space through the skeleton object's transform.
        public static Vector3 GetWorldPosition(this Bone bone, Transform spineGameObjectTransform)
        {
            return spineGameObjectTransform.TransformPoint(new Vector3(bone.worldX, bone.worldY));
        }

        public static Vector3 GetWorldPosition(this Bone bone, Transform spineGameObjectTransform, float positionScale)
        {
            return spineGameObjectTransform.TransformPoint(new Vector3(bone.worldX * positionScale, bone.worldY * positionScale));
        }

        public static Vector3 GetWorldPosition(this PointAttachment attachment, Slot slot, Transform spineGameObjectTransform)
        {
            return GetWorldPosition(attachment, slot.bone, spineGameObjectTransform);
        }

        public static Vector3 GetWorldPosition(this PointAttachment attachment, Bone bone, Transform spineGameObjectTransform)
        {
            float x, y;
            bone.LocalToWorld(attachment.x, attachment.y, out x, out y);
            return spineGameObjectTransform.TransformPoint(new Vector3(x, y));
        }

        // The bone's world rotation (angle of its x axis in skeleton space) as a rotation about Z.
        public static Quaternion GetQuaternion(this Bone bone)
        {
            return ZRotation(Mathf.Atan2(bone.c, bone.a));
        }

        public static Quaternion GetLocalQuaternion(this Bone bone)
        {
            return ZRotation(bone.rotation * Mathf.Deg2Rad);
        }

        static Quaternion ZRotation(float radians)
        {
            return new Quaternion(0, 0, Mathf.Sin(radians / 2), Mathf.Cos(radians / 2));
        }

        // The inverse of the bone's 2x2 world matrix (infinite or NaN when it has no inverse).
        public static void GetWorldToLocalMatrix(this Bone bone, out float ia, out float ib, out float ic, out float id)
        {
            float det = bone.a * bone.d - bone.b * bone.c;
            ia = bone.d / det;
            ib = -bone.b / det;
            ic = -bone.c / det;
            id = bone.a / det;
        }

        public static Vector2 WorldToLocal(this Bone bone, Vector2 worldPosition)
        {
            Vector2 p;
            bone.WorldToLocal(worldPosition.x, worldPosition.y, out p.x, out p.y);
            return p;
        }

        // Moves the bone (local pose) to a skeleton-space point and returns the local position set.
        public static Vector2 SetPositionSkeletonSpace(this Bone bone, Vector2 skeletonSpacePosition)
        {
            Vector2 p = bone.parent == null ? skeletonSpacePosition : WorldToLocal(bone.parent, skeletonSpacePosition);
            bone.x = p.x;
            bone.y = p.y;
            return p;
        }

        public static Material GetMaterial(this Attachment a)
        {
            IHasRendererObject r = a as IHasRendererObject;
            if (r == null || r.RendererObject == null)
                return null;
            return (Material)((AtlasRegion)r.RendererObject).page.rendererObject;
        }

        // Vertex positions in the slot bone's space: the setup vertices when unweighted.
        public static Vector2[] GetLocalVertices(this VertexAttachment va, Slot slot, Vector2[] buffer)
        {
            buffer = CheckBuffer(va, buffer);
            // Only weighting chooses the setup-vertex path here. Spine-unity also requires the
            // slot to have no deform, and otherwise uses the deformed vertices.
            if (!Spine.SkeletonExtensions.IsWeighted(va))
            {
                for (int i = 0; i < va.worldVerticesLength / 2; i++)
                    buffer[i] = new Vector2(va.vertices[2 * i], va.vertices[2 * i + 1]);
                return buffer;
            }
            float[] world = new float[va.worldVerticesLength];
            va.ComputeWorldVertices(slot, world);
            for (int i = 0; i < world.Length / 2; i++)
                slot.bone.WorldToLocal(world[2 * i], world[2 * i + 1], out buffer[i].x, out buffer[i].y);
            return buffer;
        }

        // Vertex positions in skeleton space.
        public static Vector2[] GetWorldVertices(this VertexAttachment a, Slot slot, Vector2[] buffer)
        {
            buffer = CheckBuffer(a, buffer);
            float[] world = new float[a.worldVerticesLength];
            a.ComputeWorldVertices(slot, world);
            for (int i = 0; i < world.Length / 2; i++)
                buffer[i] = new Vector2(world[2 * i], world[2 * i + 1]);
            return buffer;
        }

        // A null buffer is replaced, a short one refused, a longer one keeps its extra entries.
        static Vector2[] CheckBuffer(VertexAttachment va, Vector2[] buffer)
        {
            int n = va.worldVerticesLength / 2;
            if (buffer == null)
                return new Vector2[n];
            if (buffer.Length < n)
                throw new ArgumentException("Vector2 buffer too small: " + va.Name + " has " + n + " vertices", "buffer");
            return buffer;
        }
    }
}
