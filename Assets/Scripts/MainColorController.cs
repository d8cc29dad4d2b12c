using UnityEngine;

public class MainColorController : MonoBehaviour {

    public Camera camera;

    public Color color;

	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {

        // Camera must be assigned in the inspector, or this throws every frame.
        camera.backgroundColor = color;

        // Set fog here to avoid having to set the fog color in two places all the way up.
        RenderSettings.fogColor = color;
	}

}
