/*
 * Shows a floating damage number. Setup fills in the text, saves the start point and the drift
 * direction, and starts the animation. Update then fades and moves the text each frame, and
 * EventEnd removes the object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[ExecuteInEditMode]
public class DemageValueManager : MonoBehaviour {

    public  float    progressVal;
    public  float    offsetVal;
    [SerializeField] TextMesh         valueText;
    [SerializeField] Animation        anim;
                     Vector3          dir = Vector3.zero;
                     Vector3          pos = Vector3.zero;
                     
                     
    [SerializeField] Color            valColor = Color.red;


    public void Setup(int val, Color baseColor, Vector3 direction)
    {
        pos = transform.position;
        dir = direction;
        valColor = new Color(baseColor.r, baseColor.g,  baseColor.b, baseColor.a);
        valueText.text = val.ToString();
        anim.Play();
        
    }

    public void EventEnd()
    {
        Destroy(this.gameObject);
    }
 
    /// <summary>
    /// Alpha is 1 minus progressVal, so 0.25 gives 0.75. Position is rebuilt from pos each frame,
    /// so offsetVal 2 always means two direction lengths from pos, never an accumulated drift.
    /// </summary>
    void Update() {
        valColor.a    = 1.0f - progressVal;
        valueText.color   = valColor;
        transform.localPosition  = pos + dir * offsetVal;
    }
}
