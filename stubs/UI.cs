// Stand-in for Unity's UI components (UnityEngine.UI and RectTransform): plain state holders,
// since there is no renderer here.
namespace UnityEngine
{
    public class RectTransform : Component
    {
        public Vector3 localScale { get => transform.localScale; set => transform.localScale = value; }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { }
    }

    public class Text : Graphic { public string text = ""; }
    public class Image : Graphic { }
    public class Button : Behaviour { public bool interactable = true; }
}
