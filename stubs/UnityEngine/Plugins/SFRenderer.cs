// Stand-in for Super Fast Soft Shadows' SFRenderer: the camera's shadow renderer, of which the scripts set the ambient light.
using UnityEngine;

public class SFRenderer : MonoBehaviour
{
	public Color ambientLight;
}
