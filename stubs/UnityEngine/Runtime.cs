// Stand-in for the Unity engine: the player's loop, input, sound, physics and loading, kept plain.
// Sounds and the web page's scripts are written out as "sound: <clip>" and "eval: <script>".
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Renderer : Behaviour {}

    public class SpriteRenderer : Renderer {
        public Color color;
    }

    // The box of its object's localScale around its position, turned about y.
    public class Collider : Behaviour {}

    // Moves its object toward its clip's end position at its speed, each frame.
    public class Animator : Behaviour {
        public Vector3 clipEnd;

        public float speed;
    }

    public class AudioClip {
        public string name;

        public AudioClip(string name) {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour {
        public void PlayOneShot(AudioClip clip) {
            Console.WriteLine("sound: " + clip.name);
        }
    }

    // Looks along +z; its rotation is not modelled.
    public class Camera : Behaviour {
        public static Camera main {
            get {
                GameObject camera = GameObject.FindWithTag("MainCamera");
                return camera == null ? null : camera.GetComponent<Camera>();
            }
        }

        public Ray ScreenPointToRay(Vector3 position) {
            Vector3 origin = this.transform.position;
            return new Ray { origin = new Vector3(origin.x + position.x, origin.y + position.y, origin.z) };
        }
    }

    public struct Ray {
        public Vector3 origin;
    }

    public struct RaycastHit {
        public Collider collider;
    }

    public static class Physics {
        // The nearest enabled collider in front of the origin, within maxDistance, whose box holds the ray's x and y.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (GameObject o in GameObject.scene) {
                Collider collider = o.GetComponent<Collider>();
                if (collider == null || !collider.enabled) continue;
                Transform t = o.transform;
                double angle = t.eulerAngles.y * Math.PI / 180;
                double halfWidth = (Math.Abs(t.localScale.x * Math.Cos(angle)) + Math.Abs(t.localScale.z * Math.Sin(angle))) / 2;
                float distance = t.position.z - ray.origin.z;
                if (distance > 0 && distance <= nearest && Math.Abs(ray.origin.x - t.position.x) <= halfWidth && Math.Abs(ray.origin.y - t.position.y) <= t.localScale.y / 2) {
                    nearest = distance;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public static class Input {
        public static Vector3 mousePosition;

        internal static bool clicked;

        public static bool GetMouseButtonDown(int button) {
            return button == 0 && clicked;
        }
    }

    public static class Application {
        internal static string level;

        public static void LoadLevel(string name) {
            level = name;
        }

        public static void ExternalEval(string script) {
            Console.WriteLine("eval: " + script);
        }
    }

    // Stand-in for the Unity player: loads scenes through the host's loader and starts their scripts, runs frames, takes clicks.
    public static class Player {
        public static Action<string> loader;

        public static void Load(string scene) {
            Console.WriteLine("load: " + scene);
            Application.level = null;
            GameObject.scene.Clear();
            loader(scene);
            foreach (MonoBehaviour behaviour in Behaviours()) behaviour.Call("Start");
        }

        public static void Frame() {
            foreach (MonoBehaviour behaviour in Behaviours()) behaviour.Call("Update");
            foreach (Animator animator in GameObject.scene.Select(o => o.GetComponent<Animator>()).Where(a => a != null && a.enabled).ToList())
                animator.transform.position = Vector3.MoveTowards(animator.transform.position, animator.clipEnd, animator.speed);
            if (Application.level != null) Load(Application.level);
        }

        // Presses each enabled Button, with its Image on, whose rectangle (position ± localScale / 2) holds the point,
        // then runs one frame in which the mouse button is down there.
        public static void Click(float x, float y) {
            Input.mousePosition = new Vector3(x, y);
            foreach (UI.Button button in GameObject.scene.Select(o => o.GetComponent<UI.Button>()).Where(b => b != null).ToList()) {
                UI.Image image = button.GetComponent<UI.Image>();
                Transform t = button.transform;
                if (button.enabled && image != null && image.enabled && Math.Abs(x - t.position.x) <= t.localScale.x / 2 && Math.Abs(y - t.position.y) <= t.localScale.y / 2)
                    button.onClick();
            }
            Input.clicked = true;
            Frame();
            Input.clicked = false;
        }

        private static List<MonoBehaviour> Behaviours() {
            return GameObject.scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }
    }
}
