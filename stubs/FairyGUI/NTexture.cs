// Stand-in for FairyGUI's FairyGUI.NTexture (library not available here): a UI texture over an
// engine texture; SDKManager.SetUpLoadPng takes one and reads nativeTexture. Nothing here makes one.
using UnityEngine;

namespace FairyGUI
{
    public class NTexture
    {
        public Texture nativeTexture { get; }
    }
}
