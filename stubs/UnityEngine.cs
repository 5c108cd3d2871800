// Stand-in for Unity: only what src/ and example/ call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component Clone() => (Component)MemberwiseClone();
    }

    public class GameObject
    {
        public static List<GameObject> scene = new();
        public List<Component> components = new();
        public Transform transform = new();
        public string tag;
        public bool activeSelf = true;
        public float? destroyTime;
        public GameObject() => scene.Add(this);
        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() => Add(new T());

        public T Add<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Only non-public instance methods are called here, and a missing method is skipped
        /// silently; Unity's SendMessage also calls public methods and by default logs an error
        /// when no receiver exists.
        /// </summary>
        public void SendMessage(string name, params object[] args) =>
            components.ForEach(component => component.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, args));
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string name, float time) => InvokeRepeating(name, time, 0);
        public void InvokeRepeating(string name, float time, float repeatRate) => Time.calls.Add((this, name, Time.time + time, repeatRate));
        public void CancelInvoke(string name) => Time.calls.RemoveAll(call => call.behaviour == this && call.name == name);
        public static void Destroy(GameObject obj, float t) => obj.destroyTime = Time.time + t;

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var copy = new GameObject { tag = original.tag, transform = { position = parent.position } };
            original.components.ForEach(component => copy.Add(component.Clone()));
            return copy;
        }
    }

    public class Transform
    {
        public Vector2 position;
        public void Translate(Vector2 translation) => position = new() { x = position.x + translation.x, y = position.y + translation.y };
    }

    public struct Vector2
    {
        public float x, y;
        public static Vector2 right => new() { x = 1 };
        public static Vector2 operator *(Vector2 a, float d) => new() { x = a.x * d, y = a.y * d };
    }

    public class Rigidbody2D : Component { public float gravityScale = 1; }
    public class Collision2D { public GameObject gameObject; }
    public class ParticleSystem { public bool isPlaying; public void Play() => isPlaying = true; }

    /// <summary>
    /// GetAxis ignores the axis name and returns the raw value that Example sets, unlike Unity,
    /// which reads the named axis with smoothing.
    /// </summary>
    public static class Input { public static float horizontal; public static float GetAxis(string axisName) => horizontal; }
    public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
        public static List<(MonoBehaviour behaviour, string name, float time, float repeatRate)> calls = new();
        public static void Frame(float dt)
        {
            time += deltaTime = dt * timeScale;
            GameObject.scene.ToList().ForEach(obj => obj.SendMessage("Update"));
            foreach (var call in calls.Where(call => call.time <= time).OrderBy(call => call.time))
            {
                calls.Remove(call);
                if (call.repeatRate > 0)
                {
                    calls.Add(call with { time = call.time + call.repeatRate });
                }
                call.behaviour.gameObject.SendMessage(call.name);
            }
            GameObject.scene.RemoveAll(obj => obj.destroyTime <= time);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static System.Action<string> build;
        static Scene active;
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// The scene is swapped at once here; Unity finishes a LoadScene call in the next frame.
        /// </summary>
        public static void LoadScene(string name)
        {
            GameObject.scene.Clear();
            Time.calls.Clear();
            active.name = name;
            build(name);
            GameObject.scene.ForEach(obj => obj.SendMessage("Start"));
        }
    }
}

namespace TMPro { public class TextMeshProUGUI { public string text; } }
