/*
 * Builds a four-vertex textured quad from the vertices set in the inspector at Start, and gives it
 * a new unlit material that is transparent or opaque depending on isTransparent, with tex tiled by
 * tiling.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
/// <summary>
/// 创建一个plane的Mesh
/// </summary>
public class BattlefieldMesh : MonoBehaviour {
	
	
	public Vector3[] vertices;
	
	public Vector2 tiling;
	
	public Texture2D tex;
	
	public bool isTransparent;
	
	void Start () {
		
		GetComponent<MeshFilter>().mesh = CreatePlaneMesh();
		
		Renderer ren = GetComponent<Renderer>();
		ren.material = new Material( isTransparent ? Shader.Find("Unlit/Transparent"):Shader.Find("Unlit/Texture"));
		ren.material.mainTexture = tex;
		ren.material.mainTextureScale = tiling;
	}

	private Mesh CreatePlaneMesh() {
		
		Mesh m = new Mesh();
		
		Vector2[] uv = new Vector2[] {
			new Vector2(0, 1),
			new Vector2(1, 1),
			new Vector2(1, 0),		
			new Vector2(0, 0),		
			
		};
		
		// vertices must hold at least four points, in the order matching UVs (0,1), (1,1), (1,0),
		// (0,0); the index sets 0-1-3 and 1-2-3 split the quad into two triangles.
		int[] triangles = new int[] {0, 1, 3, 1, 2, 3};
		
		m.vertices = vertices;
		m.uv = uv;
		m.triangles = triangles;
		
		return m;
	}
}
