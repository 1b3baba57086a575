using UnityEngine;
using System.Collections;


public class PluginsLoad : MonoBehaviour {

    IEnumerator Start()
    {
        // Adds the MoviePlayer scene beside the current one without waiting for it to load.
        Application.LoadLevelAdditiveAsync("MoviePlayer");
        yield return 1;
    }

    // Update is called once per frame
    void Update ()
    {

	}
}
