/*
 * Persistent component that registers itself as the static instance tik.preCloseResume uses to
 * find selfWindow and destroy it; Escape calls that resume.
 */
using UnityEngine;
using AdmobAdLib;
public class preCloseWindow : MonoBehaviour
{
    public GameObject selfWindow;
    public static preCloseWindow Instance;
    public void Awake() {
        DontDestroyOnLoad(this);
        Instance = this;
    }

    public void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
             tik.Instance.preCloseResume();
        }
    }

}
