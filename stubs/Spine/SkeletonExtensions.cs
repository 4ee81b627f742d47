// Stand-in for the Spine runtime's Spine.SkeletonExtensions (library not available here): tests on
// attachments and transform modes, and resets of draw order, attachments and colours to the setup pose.
using System;

namespace Spine
{
    public static class SkeletonExtensions
    {
        public static bool IsWeighted(this VertexAttachment va)
        {
            return va.bones != null && va.bones.Length > 0;
        }

        public static bool IsRenderable(this Attachment a)
        {
            return a is IHasRendererObject;
        }

        public static bool InheritsRotation(this TransformMode mode)
        {
            return ((int)mode & 1) == 0;
        }

        public static bool InheritsScale(this TransformMode mode)
        {
            return ((int)mode & 2) == 0;
        }

        // The draw order list gets the slots in setup order again.
        public static void SetDrawOrderToSetupPose(this Skeleton skeleton)
        {
            skeleton.drawOrder.Clear();
            skeleton.drawOrder.AddRange(skeleton.slots);
        }

        public static void SetSlotAttachmentsToSetupPose(this Skeleton skeleton)
        {
            for (int i = 0; i < skeleton.slots.Count; i++)
                SetSlotAttachmentToSetupPose(skeleton, i);
        }

        public static void SetColorToSetupPose(this Slot slot)
        {
            SlotData s = slot.data;
            slot.r = s.r; slot.g = s.g; slot.b = s.b; slot.a = s.a;
            slot.r2 = s.r2; slot.g2 = s.g2; slot.b2 = s.b2;
        }

        // Looks the attachment up by slot name; a slot without a setup attachment throws.
        public static void SetAttachmentToSetupPose(this Slot slot)
        {
            slot.Attachment = slot.bone.skeleton.GetAttachment(slot.data.name, slot.data.attachmentName);
        }

        public static void SetSlotAttachmentToSetupPose(this Skeleton skeleton, int slotIndex)
        {
            Slot slot = skeleton.slots[slotIndex];
            string name = slot.data.attachmentName;
            slot.Attachment = string.IsNullOrEmpty(name) ? null : skeleton.GetAttachment(slotIndex, name);
        }

        // Everything the animation keys goes back to its setup value; the rest stays as it is.
        public static void SetKeyedItemsToSetupPose(this Animation animation, Skeleton skeleton)
        {
            if (skeleton == null)
                throw new ArgumentNullException("skeleton");
            foreach (Timeline t in animation.timelines)
                t.SetToSetupPose(skeleton);
        }

        // Marks a never-applied track entry as applied, so the next entry can replace it at once.
        public static void AllowImmediateQueue(this TrackEntry trackEntry)
        {
            if (trackEntry.nextTrackLast < 0)
                trackEntry.nextTrackLast = 0;
        }
    }
}
