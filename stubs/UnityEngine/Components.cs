// Stand-in for Unity's UnityEngine.dll (the engine is not rebuilt): the built-in components and assets
// whose members the game's scripts set and read. Nothing is drawn, simulated or heard.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
	}

	public class GUIText : Component
	{
		public string text;
		public Material material = new Material();
	}

	public class GUITexture : Component
	{
		public Color color;
		public Rect pixelInset;

		// The texture covers pixelInset, placed at its position on the screen (0 to 1 across and up).
		public bool HitTest(Vector3 screenPosition, Camera camera)
		{
			float x = screenPosition.x - transform.position.x * Screen.width;
			float y = screenPosition.y - transform.position.y * Screen.height;
			return x >= pixelInset.x && x < pixelInset.x + pixelInset.width && y >= pixelInset.y && y < pixelInset.y + pixelInset.height;
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;

		public void CopyPropertiesFromMaterial(Material mat) { color = mat.color; }
	}

	public class MeshRenderer : Component
	{
		public Material[] materials;
	}

	public class SkinnedMeshRenderer : Component
	{
		public Material[] materials;
	}

	public class Mesh : Object
	{
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Collider : Component
	{
	}

	public class MeshCollider : Collider
	{
		public Mesh mesh;
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class GUISkin : Object
	{
	}
}
