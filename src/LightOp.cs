[global::System.Serializable]
public partial class LightOp : global::UnityEngine.MonoBehaviour {
    public global::UnityEngine.GameObject lop;
    public float intensity;
    public float cieloIn;
    public LightOp() {
    }
    public virtual new void Start() {
    }
    public virtual new void Update() {
        float alpha = intensity;
        // Color is a struct, so this is a copy; changing alpha only takes effect because the whole
        // color is written back to the material below.
        global::UnityEngine.Color color = lop.renderer.material.color;
        float appliedAlpha;
        color.a = appliedAlpha = alpha;
        global::UnityEngine.Color appliedColor;
        lop.renderer.material.color = appliedColor = color;
        // All four channels, alpha included, take cieloIn, so the sky tint is always grey.
        global::UnityEngine.RenderSettings.skybox.SetColor("_Tint", new global::UnityEngine.Color(cieloIn, cieloIn, cieloIn, cieloIn));
    }
    public virtual new void Main() {
    }
}
