/*
 * Camera debug menu page built on DebugMenuItem. Besides the open, apply and menu overrides, it
 * has Unity OnGUI and LateUpdate methods and nested classes for debugging frames and samples.
 */
using SolraDor.Debug.UI;
using UnityEngine;

public class DebugMenuCamera : DebugMenuItem {

    void OnMenuNoController() { }

    void OnMenuEditController() { }

    /// <summary>
    /// Copies _in to _out unchanged; _title, _min and _max play no part in the result.
    /// </summary>
    void Slider(string _title, float _in, out float _out, float _min, float _max) {
        _out = _in;
    }

    void OnMenuDataFilter() { }

    public override void OnOpen() { }

    public override void OnApply() { }

    void OnMenuToggleMissionInfoGUI() { }

    public void CameraStateInfo(CameraStateBase_Solnotor _state, string _label) { }


    public void OnGUI() { }

    class DebuggingFrame {}

    class DebuggingSample {}

    void LateUpdate() { }

    void UpdateDebuggingUtilities() { }

    void DrawRotation(Vector3 _position, Quaternion _rotation, float _length) { }
    
    public override void OnMenu() { }
}
