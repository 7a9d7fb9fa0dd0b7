// A stand-in of the Unity engine: the host's frame. A host builds its objects, then calls Engine.Frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Repeat { public MonoBehaviour owner; public string method; public float due, rate; }
        class Routine { public MonoBehaviour owner; public IEnumerator body; public float due; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Repeat> invokes = new List<Repeat>();
        static readonly List<Routine> routines = new List<Routine>();

        internal static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy);

        // Runs one frame of Time.frameLength: Awake, Start, Update, FixedUpdate, then due coroutines and invokes.
        public static void Frame()
        {
            Time.time += Time.frameLength;
            var scripts = Live().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            // Awake runs here, on the next frame; Unity calls it as soon as an active object gets
            // the component.
            foreach (var script in scripts.Where(s => !s.awoken && s.gameObject.activeInHierarchy))
            {
                script.awoken = true;
                script.Call("Awake");
            }
            foreach (var script in scripts.Where(s => !s.started && Runs(s)))
            {
                script.started = true;
                script.Call("Start");
            }
            // FixedUpdate runs exactly once per frame, after Update; Unity runs it on its own
            // fixed time step, before Update, zero or more times a frame.
            foreach (var message in new[] { "Update", "FixedUpdate" })
                foreach (var script in scripts.Where(Runs))
                    script.Call(message);
            foreach (var routine in routines.Where(r => r.due <= Time.time).ToList())
            {
                routines.Remove(routine);
                if (Runs(routine.owner)) Step(routine.owner, routine.body);
            }
            foreach (var repeat in invokes.Where(r => r.due <= Time.time && Runs(r.owner)).ToList())
            {
                repeat.due += repeat.rate;
                repeat.owner.Call(repeat.method);
            }
            Input.down.Clear();
        }

        static bool Runs(MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy;

        internal static void Step(MonoBehaviour owner, IEnumerator body)
        {
            if (body.MoveNext())
                routines.Add(new Routine { owner = owner, body = body, due = Time.time + ((body.Current as WaitForSeconds)?.seconds ?? 0) });
        }

        // Drops every object that DontDestroyOnLoad did not keep, as a scene load does, or all as quitting does.
        internal static void DropScene(bool all = false)
        {
            foreach (var g in objects.Where(g => all || !Root(g).kept)) g.dropped = true;
            objects.RemoveAll(g => g.dropped);
            routines.RemoveAll(r => r.owner.gameObject.dropped);
            invokes.RemoveAll(r => r.owner.gameObject.dropped);
        }

        static GameObject Root(GameObject g) => g.transform.parent == null ? g : Root(g.transform.parent.gameObject);
    }
}
