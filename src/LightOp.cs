/*
 * Every frame, writes intensity into the alpha of lop's material color and tints the skybox with a
 * grey whose four channels all equal cieloIn.
 */
using UnityEngine;

[System.Serializable]
public partial class LightOp : MonoBehaviour {
    public GameObject lop;
    public float intensity;
    public float cieloIn;
    public LightOp() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        // Color is a struct, so it is copied out, changed and assigned back for the material to
        // take the new alpha.
        Color color = lop.renderer.material.color;
        color.a = intensity;
        lop.renderer.material.color = color;
        RenderSettings.skybox.SetColor("_Tint", new Color(cieloIn, cieloIn, cieloIn, cieloIn));
    }
    public virtual void Main() {
    }
}
