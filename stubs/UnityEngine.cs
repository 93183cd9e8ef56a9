// A plain stand-in for the Unity engine: only the members that the behaviours and the start call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GUITexture
    {
        public bool enabled = true;
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    // Its collider: a square, size units a side, facing the camera.
    public class GameObject
    {
        public static List<GameObject> scene = new List<GameObject>();
        public bool active = true;
        public Vector3 center;
        public float size;
        public Collider collider;

        public GameObject(string name, Vector3 center, float size)
        {
            this.center = center;
            this.size = size;
            this.collider = new Collider { name = name };
            scene.Add(this);
        }
    }

    public class Collider
    {
        public string name;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public class Camera
    {
        public static Camera main = new Camera();

        // At the origin looking along +z, one unit a pixel.
        public Ray ScreenPointToRay(Vector3 point) => new Ray { origin = point };
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool leftButtonUp;

        /// <summary>
        /// Reports only the leftButtonUp flag that the caller sets, and only for button 0, unlike
        /// Unity, which reads the real mouse state for each button.
        /// </summary>
        public static bool GetMouseButtonUp(int button) => button == 0 && leftButtonUp;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            var o = ray.origin;
            var near = GameObject.scene.Where(g => g.active && Math.Abs(o.x - g.center.x) <= g.size / 2 && Math.Abs(o.y - g.center.y) <= g.size / 2 && g.center.z >= o.z && g.center.z - o.z <= maxDistance);
            hit = new RaycastHit { collider = near.OrderBy(g => g.center.z).FirstOrDefault()?.collider };
            return hit.collider != null;
        }
    }

    public static class PlayerPrefs
    {
        private const string Path = "PlayerPrefs.txt";

        public static int GetInt(string key) => File.Exists(Path) ? File.ReadLines(Path).Select(l => l.Split('=')).Where(p => p[0] == key).Select(p => int.Parse(p[1])).LastOrDefault() : 0;

        public static void DeleteAll() => File.Delete(Path);
    }

    public static class Application
    {
        public static string loadedLevelName;

        /// <summary>
        /// Only records the name, unlike Unity, which loads the scene.
        /// </summary>
        public static void LoadLevel(string name) => loadedLevelName = name;
    }
}
