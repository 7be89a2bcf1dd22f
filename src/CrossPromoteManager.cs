/*
 * Downloads a promo image at start and, only if the request reports no error, shows it on this
 * object's renderer and enables its BoxCollider, so a click opens the promo page.
 */
using UnityEngine;
using System.Collections;

public class CrossPromoteManager : MonoBehaviour {

    IEnumerator Start() {
        WWW www = new WWW("http://promo.example/index.php");

        yield return www;

        // Logs the raw response as ASCII whether or not the request failed.
        Debug.Log(System.Text.Encoding.ASCII.GetString(www.bytes));

        if(string.IsNullOrEmpty(www.error)) {
            Renderer renderer = GetComponent<Renderer>();
            renderer.enabled = true;
            gameObject.GetComponent<BoxCollider>().enabled = true;
            renderer.material.mainTexture = www.texture;
        }
    }

    private void Update() {
    }

    void OnMouseDown() {
        // open website at link give in url
        Application.OpenURL("http://promo.example/?pkg=com.example.polar.lion.sim");
    }
}
