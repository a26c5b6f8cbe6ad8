/*
 * A component with empty Start and Update methods; it keeps no state.
 */
using UnityEngine;

public class PlaneBattlePanelHexDetailPanel : MonoBehaviour {

    private void Start () {
        
    }
    
    private void Update () {
        
    }
}
