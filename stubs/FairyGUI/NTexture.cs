// Stand-in for FairyGUI's FairyGUI.NTexture (library not available here): a UI texture that wraps
// an engine texture; SDKManager.SetUpLoadPng takes one and reads the engine texture.
using UnityEngine;

namespace FairyGUI
{
    public class NTexture
    {
        public NTexture(Texture texture) { nativeTexture = texture; }

        public Texture nativeTexture { get; private set; }
    }
}
