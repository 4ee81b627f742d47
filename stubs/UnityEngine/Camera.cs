// Stand-in for Unity's UnityEngine.Camera (engine not available here): no rendering; a plain perspective projection from the camera's transform (looking down its forward, +z when unrotated) onto the screen or its target texture.
using System;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public RenderTexture targetTexture { get; set; }
        // Vertical, in degrees.
        public float fieldOfView { get; } = 60;

        // x, y in pixels from the lower-left corner, z the distance in front of the camera; a point straight ahead lands on the centre.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float w = PixelWidth(), h = PixelHeight();
            float halfH = HalfHeight(p.z), halfW = halfH * w / h;
            return new Vector3((p.x / halfW + 1) * 0.5f * w, (p.y / halfH + 1) * 0.5f * h, p.z);
        }

        // The inverse of WorldToScreenPoint at the distance position.z.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float w = PixelWidth(), h = PixelHeight();
            float halfH = HalfHeight(position.z), halfW = halfH * w / h;
            Vector3 p = new Vector3((position.x / w * 2 - 1) * halfW, (position.y / h * 2 - 1) * halfH, position.z);
            return transform.position + transform.rotation * p;
        }

        // Half the visible height at distance z.
        float HalfHeight(float z)
        {
            return z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);
        }

        float PixelWidth()
        {
            return targetTexture != null ? targetTexture.width : Screen.width;
        }

        float PixelHeight()
        {
            return targetTexture != null ? targetTexture.height : Screen.height;
        }
    }
}
