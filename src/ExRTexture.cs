using System.Collections.Generic;
using UnityEngine;

public class ExRTexture : MonoBehaviour
{
    public LayerMask CamLayer;

    [Multiline]
    public string Text;
    public List<GameObject> Cubes = new List<GameObject>();

    private void Awake()
    {
    }

    private void SaveRenderTexture()
    {
        // instance a new camera

        GameObject gameObject = new GameObject();
        var newCam = gameObject.AddComponent<Camera>();

        // set camera's layer, only the "Cube1" layer is rendered
        newCam.cullingMask = (1 << LayerMask.NameToLayer("Cube1"));

        // place it at the main camera's position
        newCam.transform.position = Camera.main.transform.position;

        // clear only the depth buffer
        newCam.clearFlags = CameraClearFlags.Depth;

        // make mainCam not to show the objects in the "Cube1" layer
        Camera.main.cullingMask &= ~(1 << (LayerMask.NameToLayer("Cube1") & 31));

        // The target is 100 by 100 pixels with a 24-bit depth buffer. The camera clears only
        // depth, so colour is not cleared before Render.
        var rtex = new RenderTexture(100, 100, 24);

        var tex2D = new Texture2D(100, 100, TextureFormat.ARGB32, false);

        // set the camera's target texture when rendering
        newCam.targetTexture = rtex;

        // render all objects this camera can render, but without post-processing.
        // this renders all objects in layer "Cube1"
        newCam.Render();

        RenderTexture.active = rtex;

        // Cubes needs at least one entry with a Renderer. Reading .material gives that renderer
        // its own material instance, so only this cube shows the texture.
        Cubes[0].GetComponent<Renderer>().material.mainTexture = rtex;
    }
}
