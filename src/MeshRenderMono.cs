using UnityEngine;

/// <summary>
/// Kept on a battle unit's model (its first model and any avatar it changes into): setup takes the
/// model's renderers, so that the unit's display works on the model it shows now.
/// </summary>
public class MeshRenderMono : MonoBehaviour
{
    public Renderer[] renderers = new Renderer[0];

    public void setup(Transform model)
    {
        Component[] found = model.GetComponentsInChildren(typeof(Renderer), true);
        renderers = new Renderer[found.Length];
        for (int i = 0; i < found.Length; i++)
            renderers[i] = (Renderer)found[i];
    }
}
