// Stand-in for the Unity player, which is not rebuilt: the scene's objects, one frame of the player
// loop (Start, FixedUpdate, mouse messages, Update, Invoke, coroutines, 2D contacts, OnGUI, destroys,
// scene loads) and the host's part (Reset, Step, Run, Prefab, Tap, the build list and scene builders,
// the last URL opened, whether Quit was asked, the labels drawn).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> Objects = new List<GameObject>();
        public static List<string> Scenes = new List<string>();
        public static Dictionary<string, Action> SceneBuilders = new Dictionary<string, Action>();
        public static List<string> Labels = new List<string>();
        public static string LastUrl;
        public static bool QuitAsked;

        internal static List<Object> destroyQueue = new List<Object>();
        internal static List<Coroutine> invokes = new List<Coroutine>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static double now;
        internal static int frame;
        static double fixedNow;
        static string loading;
        static GameObject pressed;
        static List<Collider2D[]> touching = new List<Collider2D[]>();
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        const double Tolerance = 0.0001;
        const float FixedStep = 0.02f;

        public static void Reset()
        {
            RemoveRoots(true);
            Objects.Clear();
            Scenes.Clear();
            SceneBuilders.Clear();
            Labels.Clear();
            destroyQueue.Clear();
            invokes.Clear();
            coroutines.Clear();
            touching.Clear();
            LastUrl = null;
            QuitAsked = false;
            loading = null;
            pressed = null;
            now = fixedNow = 0;
            frame = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Screen.width = 720;
            Screen.height = 1280;
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
            Input.Reset();
        }

        // A GameObject outside the scene: no messages, not found, kept across loads.
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            Objects.Remove(prefab);
            prefab.inScene = false;
            return prefab;
        }

        public static void Run(float seconds)
        {
            for (double end = now + seconds - Tolerance; now < end; )
                Step();
        }

        public static void Tap(Vector2 world)
        {
            Input.Press(Camera.main.WorldToScreenPoint(world));
            Step();
            Input.Release();
            Step();
        }

        public static void Step(float seconds = 0.02f)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            Time.time = (float)now;
            foreach (MonoBehaviour behaviour in Live())
            {
                if (!behaviour.started && Alive(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
            }
            float delta = Time.deltaTime;
            Time.deltaTime = FixedStep;
            while (fixedNow + FixedStep <= now + Tolerance)
            {
                fixedNow += FixedStep;
                Broadcast("FixedUpdate");
            }
            Time.deltaTime = delta;
            Mouse();
            Broadcast("Update");
            foreach (Coroutine invoke in invokes.ToArray())
            {
                if (invoke.owner.destroyed)
                    invokes.Remove(invoke);
                else if (invoke.resumeAt <= now + Tolerance)
                {
                    invokes.Remove(invoke);
                    Call(invoke.owner, invoke.method, null);
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy)
                    coroutines.Remove(coroutine);
                else if (coroutine.frame < frame && coroutine.resumeAt <= now + Tolerance)
                    coroutine.Resume();
            }
            Contacts();
            Labels.Clear();
            Broadcast("OnGUI");
            while (destroyQueue.Count > 0)
            {
                Object gone = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                Remove(gone);
            }
            if (loading != null)
                FinishLoad();
            Input.EndFrame();
        }

        internal static void Load(string name)
        {
            if (Scenes.Contains(name))
                loading = name;
            else
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it is not in the build list");
        }

        static void FinishLoad()
        {
            string name = loading;
            loading = null;
            RemoveRoots(false);
            Application.loadedLevel = Scenes.IndexOf(name);
            Application.loadedLevelName = name;
            Console.WriteLine("Loaded scene " + name);
            Action build;
            if (SceneBuilders.TryGetValue(name, out build))
                build();
        }

        // Every top object with its children; a load spares those kept by DontDestroyOnLoad.
        static void RemoveRoots(bool kept)
        {
            foreach (GameObject gameObject in Objects.ToArray())
                if ((object)gameObject.transform.parentT == null && (kept || !gameObject.keep))
                    Remove(gameObject);
        }

        /// <summary>
        /// Sends OnDisable but never OnDestroy, which Unity sends to the scripts of a destroyed
        /// object; active children hear only OnDisable through Activate before Vanish marks them
        /// destroyed.
        /// </summary>
        static void Remove(Object gone)
        {
            if (gone.destroyed)
                return;
            Component component = gone as Component;
            GameObject gameObject = gone as GameObject;
            if (component != null)
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && behaviour.enabled && behaviour.awoken && component.gameObject.activeInHierarchy)
                    Call(behaviour, "OnDisable", null);
                component.gameObject.components.Remove(component);
            }
            else if (gameObject != null)
            {
                if (gameObject.activeInHierarchy)
                    Activate(gameObject, false);
                if (gameObject.transform.parentT != null)
                    gameObject.transform.parentT.children.Remove(gameObject.transform);
                Vanish(gameObject);
            }
            gone.destroyed = true;
        }

        static void Vanish(GameObject gameObject)
        {
            gameObject.destroyed = true;
            foreach (Component component in gameObject.components)
                component.destroyed = true;
            Objects.Remove(gameObject);
            foreach (Transform child in gameObject.transform.children)
                Vanish(child.gameObject);
        }

        // Awake (first time) and OnEnable, or OnDisable, for an object and its active children.
        internal static void Activate(GameObject gameObject, bool on)
        {
            if (!gameObject.inScene)
                return;
            foreach (Component component in gameObject.components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour == null)
                    continue;
                if (on && !behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake", null);
                }
                if (behaviour.enabled && behaviour.awoken)
                    Call(behaviour, on ? "OnEnable" : "OnDisable", null);
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
                if (child.gameObject.activeSelf)
                    Activate(child.gameObject, on);
        }

        /// <summary>
        /// Only OnMouseDown, OnMouseDrag and OnMouseUp are sent; Unity also sends OnMouseEnter,
        /// OnMouseOver, OnMouseExit and OnMouseUpAsButton.
        /// </summary>
        static void Mouse()
        {
            if (Input.GetMouseButtonDown(0))
            {
                pressed = Hit();
                if (pressed != null)
                    Send(pressed, "OnMouseDown", null, true);
            }
            else if (pressed != null && pressed.activeInHierarchy)
            {
                if (Input.GetMouseButtonUp(0))
                    Send(pressed, "OnMouseUp", null, true);
                else if (Input.GetMouseButton(0))
                    Send(pressed, "OnMouseDrag", null, true);
            }
            if (!Input.GetMouseButton(0))
                pressed = null;
        }

        // The frontmost (lowest z) active object whose enabled collider is under the pointer.
        static GameObject Hit()
        {
            // Unlike Unity's camera raycast, the pick ignores layers, rotation and scale, and a 3D
            // BoxCollider is tested as a flat box.
            Vector2 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            GameObject best = null;
            foreach (GameObject gameObject in Objects)
            {
                if (!gameObject.activeInHierarchy)
                    continue;
                foreach (Component component in gameObject.components)
                {
                    Collider2D collider = component as Collider2D;
                    BoxCollider box = component as BoxCollider;
                    bool hit = collider != null ? collider.OverlapPoint(point) : box != null && box.Contains(point);
                    if (hit && (best == null || gameObject.transform.position.z <= best.transform.position.z))
                        best = gameObject;
                }
            }
            return best;
        }

        /// <summary>
        /// Contacts are tested once per Step, after Update and coroutines, not after each physics
        /// step as in Unity, and only the Enter messages are sent, never the Stay or Exit ones.
        /// </summary>
        static void Contacts()
        {
            List<Collider2D> colliders = new List<Collider2D>();
            foreach (GameObject gameObject in Objects)
                foreach (Component component in gameObject.components)
                    if (component is Collider2D && ((Collider2D)component).enabled && gameObject.activeInHierarchy)
                        colliders.Add((Collider2D)component);
            List<Collider2D[]> current = new List<Collider2D[]>();
            List<Collider2D[]> begun = new List<Collider2D[]>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    if (a.gameObject == b.gameObject || !a.Overlaps(b))
                        continue;
                    if (a.GetComponentInParent<Rigidbody2D>() == null && b.GetComponentInParent<Rigidbody2D>() == null)
                        continue;
                    Collider2D[] pair = new Collider2D[] { a, b };
                    current.Add(pair);
                    if (!touching.Exists(delegate(Collider2D[] p) { return p[0] == a && p[1] == b || p[0] == b && p[1] == a; }))
                        begun.Add(pair);
                }
            }
            touching = current;
            foreach (Collider2D[] pair in begun)
            {
                if (pair[0].isTrigger || pair[1].isTrigger)
                {
                    Send(pair[0].gameObject, "OnTriggerEnter2D", pair[1], false);
                    Send(pair[1].gameObject, "OnTriggerEnter2D", pair[0], false);
                }
                else
                {
                    Send(pair[0].gameObject, "OnCollisionEnter2D", new Collision2D(pair[1]), false);
                    Send(pair[1].gameObject, "OnCollisionEnter2D", new Collision2D(pair[0]), false);
                }
            }
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject gameObject in Objects)
                foreach (Component component in gameObject.components)
                    if (component is MonoBehaviour)
                        live.Add((MonoBehaviour)component);
            return live;
        }

        static bool Alive(MonoBehaviour behaviour)
        {
            return behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;
        }

        static void Broadcast(string method)
        {
            foreach (MonoBehaviour behaviour in Live())
                if (behaviour.started && Alive(behaviour))
                    Call(behaviour, method, null);
        }

        internal static bool Send(GameObject gameObject, string method, object value, bool enabledOnly)
        {
            bool found = false;
            foreach (Component component in gameObject.components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && (behaviour.enabled || !enabledOnly))
                    found |= Call(behaviour, method, value);
            }
            return found;
        }

        // Calls a message by name, of any visibility, looked up through the class and its bases; one
        // that returns an IEnumerator runs as a coroutine. An exception is logged and the frame goes
        // on, as in Unity.
        internal static bool Call(MonoBehaviour behaviour, string method, object value)
        {
            MethodInfo info = Method(behaviour.GetType(), method);
            if (info == null)
                return false;
            try
            {
                // Any message returning IEnumerator starts as a coroutine, Update and FixedUpdate
                // included, which Unity refuses for those messages.
                IEnumerator routine = info.Invoke(behaviour, info.GetParameters().Length == 0 ? null : new object[] { value }) as IEnumerator;
                if (routine != null)
                    behaviour.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
            return true;
        }

        internal static MethodInfo Method(Type type, string method)
        {
            string key = type.FullName + "." + method;
            MethodInfo info;
            if (methods.TryGetValue(key, out info))
                return info;
            for (Type t = type; info == null && t != typeof(Behaviour); t = t.BaseType)
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (info == null && candidate.Name == method && candidate.GetParameters().Length <= 1 && !candidate.IsGenericMethod)
                        info = candidate;
            methods[key] = info;
            return info;
        }

        // Unity's serializer never leaves a script's serialized string, array or serializable class null.
        internal static void Serialize(Component component)
        {
            if (!(component is MonoBehaviour))
                return;
            // Unlike Unity, public fields marked NonSerialized are filled too, and a null List is
            // left null where Unity would give an empty list.
            for (Type t = component.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!(field.IsPublic || field.IsDefined(typeof(SerializeField), false)) || field.GetValue(component) != null)
                        continue;
                    Type type = field.FieldType;
                    if (type == typeof(string))
                        field.SetValue(component, "");
                    else if (type.IsArray)
                        field.SetValue(component, Array.CreateInstance(type.GetElementType(), 0));
                    else if (type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(type))
                        field.SetValue(component, Activator.CreateInstance(type));
                }
            }
        }
    }
}
