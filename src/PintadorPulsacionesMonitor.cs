using UnityEngine;

public class PintadorPulsacionesMonitor : MonoBehaviour {

	// Update is called once per frame
	void Update () 
    {
        // Rewrites the text every frame as a whole number plus " BPM"; for example, 72 shows as
        // "72 BPM".
        gameObject.GetComponent<UnityEngine.UI.Text>().text = ControladorResistencia.Instance.PulsacionesActualesInt.ToString() + " BPM";
	}
}
