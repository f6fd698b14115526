// Stand-in for the Unity engine (UnityEngine): the components the game's scripts use (sprite
// renderers with bounds, box colliders, audio, animators, text meshes, the camera) and the assets
// they hold. Nothing is drawn or heard: each keeps the state the scripts set and read.
using System;
using System.IO;

namespace UnityEngine {

	public class Renderer : Component {
		public bool enabled { get; set; } = true;
		public Material material { get; set; }

		// The sprite's box around its pivot, moved, scaled and turned with the object.
		public Bounds bounds {
			get {
				Sprite sprite = this is SpriteRenderer ? ((SpriteRenderer) this).sprite : null;
				if (sprite == null) return new Bounds (transform.position, Vector3.zero);
				Vector3 min = new Vector3 (float.MaxValue, float.MaxValue, float.MaxValue), max = min * -1;
				foreach (Vector3 corner in sprite.Corners ()) {
					Vector3 p = transform.TransformPoint (corner);
					min = new Vector3 (Math.Min (min.x, p.x), Math.Min (min.y, p.y), Math.Min (min.z, p.z));
					max = new Vector3 (Math.Max (max.x, p.x), Math.Max (max.y, p.y), Math.Max (max.z, p.z));
				}
				return new Bounds ((min + max) / 2, max - min);
			}
		}
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Collider2D : Behaviour {
		public Bounds bounds { get { return ((BoxCollider2D) this).WorldBounds (); } }

		public bool OverlapPoint (Vector2 point) {
			Bounds box = bounds;
			return box.min.x <= point.x && point.x <= box.max.x && box.min.y <= point.y && point.y <= box.max.y;
		}
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size { get; set; } = Vector2.one;
		public Vector2 offset { get; set; }

		// Takes its sprite's size when added.
		internal override void Added () {
			SpriteRenderer spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
			if (spriteRenderer != null && spriteRenderer.sprite != null) {
				Bounds local = spriteRenderer.sprite.bounds;
				size = local.size;
				offset = local.center;
			}
		}

		internal Bounds WorldBounds () {
			Vector3 scale = transform.lossyScale;
			Vector3 center = transform.TransformPoint (offset);
			// Rotation moves the centre but not the box, so width and height stay unturned,
			// whereas Unity's bounds enclose the turned collider and its OverlapPoint tests the
			// real shape.
			return new Bounds (center, new Vector3 (Math.Abs (size.x * scale.x), Math.Abs (size.y * scale.y), 0));
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		// A scene object's source holds the clip the scene file gives it, named after the object.
		internal override void Added () {
			if (gameObject.fromScene) clip = new AudioClip { name = gameObject.name };
		}

		/// <summary>
		/// isPlaying stays true until Stop, however long the clip is, whereas Unity clears it once
		/// a non-looping clip ends.
		/// </summary>
		public void Play () { isPlaying = clip != null; }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip oneShot) { isPlaying = isPlaying || oneShot != null; }
	}

	public class Animator : Behaviour {
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
	}

	public class TextMesh : Component {
		public string text { get; set; }
	}

	public class GUITexture : Behaviour {
		public Texture texture { get; set; }
	}

	public class Camera : Behaviour {
		public float orthographicSize { get; set; } = 5;
		public float nearClipPlane { get; set; } = 0.3f;
		public Color backgroundColor { get; set; }
		public float aspect { get { return (float) Screen.width / Screen.height; } }

		public static Camera main {
			get {
				// Found by the name Main Camera, whereas Unity looks for an enabled camera tagged
				// MainCamera.
				foreach (GameObject o in Engine.objects)
					if (!o.destroyed && o.name == "Main Camera" && o.activeInHierarchy) return o.GetComponent<Camera> ();
				return null;
			}
		}

		// Screen pixels (origin bottom-left) onto the orthographic view around the camera.
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float unitsPerPixel = orthographicSize * 2 / Screen.height;
			Vector3 eye = transform.position;
			// The camera's rotation is ignored here, unlike in Unity.
			return new Vector3 (eye.x + (position.x - Screen.width / 2f) * unitsPerPixel,
				eye.y + (position.y - Screen.height / 2f) * unitsPerPixel, eye.z + position.z);
		}
	}

	public class AudioClip : Object { }
	public class RuntimeAnimatorController : Object { }
	public class Material : Object { }
	public class TextAsset : Object { }

	public class Texture : Object {
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public enum TextureFormat { ARGB4444 }

	public class Texture2D : Texture {
		/// <summary>
		/// format and mipmap are ignored and no pixels are held; only the size is kept.
		/// </summary>
		public Texture2D (int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }

		// Takes the size of a PNG image, read from its header; false when the bytes are no PNG.
		public bool LoadImage (byte[] data) {
			// Only a PNG is accepted, and only its width and height are taken from the header,
			// whereas Unity also decodes JPG and loads the pixels.
			if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
			width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
			height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			return true;
		}
	}

	public class Sprite : Object {
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; }

		// The pivot is normalized (0.5, 0.5 is the centre); its size is the rect's pixels over
		// pixelsPerUnit.
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100) {
			return new Sprite { texture = texture, rect = rect, pixelsPerUnit = pixelsPerUnit,
				pivot = new Vector2 (pivot.x * rect.width, pivot.y * rect.height), name = texture.name };
		}

		public Bounds bounds {
			get {
				Vector3 size = new Vector3 (rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0);
				Vector3 center = new Vector3 ((rect.width / 2 - pivot.x) / pixelsPerUnit, (rect.height / 2 - pivot.y) / pixelsPerUnit, 0);
				return new Bounds (center, size);
			}
		}

		internal Vector3[] Corners () {
			Bounds b = bounds;
			return new Vector3[] { b.min, new Vector3 (b.min.x, b.max.y, 0), new Vector3 (b.max.x, b.min.y, 0), b.max };
		}
	}

	// Assets come from the folder Resources next to the program.
	public static class Resources {
		internal static string root = Path.Combine (AppContext.BaseDirectory, "Resources");

		static string Extension (Type type) {
			if (type == typeof (Sprite) || type == typeof (Texture2D)) return ".png";
			if (type == typeof (Material)) return ".mat";
			if (type == typeof (RuntimeAnimatorController)) return ".controller";
			return ".txt";
		}

		static Object LoadFile (string file, Type type) {
			string name = Path.GetFileNameWithoutExtension (file);
			if (type == typeof (Sprite) || type == typeof (Texture2D)) {
				Texture2D texture = new Texture2D (0, 0, TextureFormat.ARGB4444, false) { name = name };
				texture.LoadImage (File.ReadAllBytes (file));
				if (type == typeof (Texture2D)) return texture;
				return Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f));
			}
			// Any other asset is an empty object that carries only the file name.
			Object asset = (Object) Activator.CreateInstance (type);
			asset.name = name;
			return asset;
		}

		public static Object Load (string path, Type type) {
			string file = Path.Combine (root, path + Extension (type));
			return File.Exists (file) ? LoadFile (file, type) : null;
		}

		public static T[] LoadAll<T> (string path) where T : Object {
			string folder = Path.Combine (root, path);
			if (!Directory.Exists (folder)) return new T[0];
			string[] files = Directory.GetFiles (folder, "*" + Extension (typeof (T)), SearchOption.AllDirectories);
			Array.Sort (files, StringComparer.Ordinal);
			return Array.ConvertAll (files, f => (T) LoadFile (f, typeof (T)));
		}
	}
}
