// Stand-in for UnityEngine.Coroutine; also holds a pending Invoke.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string method;
        internal double resumeAt;
        internal int frame;

        internal Coroutine(MonoBehaviour owner, string method, float delay)
        {
            this.owner = owner;
            this.method = method;
            resumeAt = Engine.now + delay;
        }

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal void Resume()
        {
            bool more = false;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            Engine.coroutines.Remove(this);
            if (!more)
                return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            // Any yielded value but WaitForSeconds, even a nested coroutine, resumes after one
            // frame; Unity waits for a nested coroutine to finish.
            resumeAt = Engine.now + (wait == null ? 0 : wait.seconds);
            frame = Engine.frame;
            Engine.coroutines.Add(this);
        }
    }
}
