// Stand-in for the standard assets' camera image effects: plain components, since there is no renderer here.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class BloomOptimized : MonoBehaviour { public float intensity; }
    public class VignetteAndChromaticAberration : MonoBehaviour { }
}
