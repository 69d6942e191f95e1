// Stand-in for the Steam client API (Steamworks.NET shape), not Steam. With no STEAM_STANDIN
// environment variable no client runs: Init() answers false and nothing ever arrives. When
// STEAM_STANDIN names a folder, Init() answers true and the calls act on files in that folder;
// callbacks and call results are delivered by RunCallbacks().
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamAPI
    {
        internal static bool running;
        internal static string folder;

        public static bool Init()
        {
            string dir = Environment.GetEnvironmentVariable("STEAM_STANDIN");
            Dispatcher.Clear();
            if (string.IsNullOrEmpty(dir))
                return running = false;
            folder = System.IO.Path.GetFullPath(dir);
            System.IO.Directory.CreateDirectory(folder);
            SteamUserStats.Forget();
            running = true;
            return true;
        }

        public static void RunCallbacks()
        {
            if (running)
                Dispatcher.Run();
        }
    }

    /// <summary>Queued callbacks, finished calls waiting for their CallResult, and call ids.</summary>
    internal static class Dispatcher
    {
        static readonly Queue<Action> callbacks = new Queue<Action>();
        static readonly SortedDictionary<ulong, object> finished = new SortedDictionary<ulong, object>();
        internal static readonly Dictionary<ulong, Action<object>> waiting = new Dictionary<ulong, Action<object>>();
        static ulong lastCall;

        internal static void Post<T>(T data)
        {
            callbacks.Enqueue(() => Callback<T>.Dispatch(data));
        }

        /// <summary>Starts a call whose result is ready at the next RunCallbacks().</summary>
        internal static SteamAPICall_t Finish(object result)
        {
            lastCall++;
            finished[lastCall] = result;
            return new SteamAPICall_t(lastCall);
        }

        internal static void Run()
        {
            int n = callbacks.Count;
            for (int i = 0; i < n; i++)
                callbacks.Dequeue()();
            foreach (ulong call in new List<ulong>(finished.Keys))
            {
                if (!waiting.TryGetValue(call, out Action<object> deliver))
                    continue;
                object result = finished[call];
                finished.Remove(call);
                waiting.Remove(call);
                deliver(result);
            }
        }

        internal static void Clear()
        {
            callbacks.Clear();
            finished.Clear();
            waiting.Clear();
        }
    }

    /// <summary>A handler for every callback of type T.</summary>
    public sealed class Callback<T>
    {
        public delegate void DispatchDelegate(T param);

        static readonly List<Callback<T>> registered = new List<Callback<T>>();
        readonly DispatchDelegate func;

        Callback(DispatchDelegate func) { this.func = func; }

        public static Callback<T> Create(DispatchDelegate func)
        {
            Callback<T> callback = new Callback<T>(func);
            registered.Add(callback);
            return callback;
        }

        internal static void Dispatch(T data)
        {
            foreach (Callback<T> callback in registered.ToArray())
                callback.func(data);
        }
    }

    /// <summary>A handler for the result of one asynchronous call, bound with Set.</summary>
    public sealed class CallResult<T>
    {
        public delegate void APIDispatchDelegate(T param, bool bIOFailure);

        APIDispatchDelegate func;
        ulong call;

        CallResult(APIDispatchDelegate func) { this.func = func; }

        public static CallResult<T> Create(APIDispatchDelegate func = null)
        {
            return new CallResult<T>(func);
        }

        /// <summary>Waits for hAPICall's result; a call set earlier is no longer waited for.</summary>
        public void Set(SteamAPICall_t hAPICall, APIDispatchDelegate func = null)
        {
            if (func != null)
                this.func = func;
            if (call != 0)
                Dispatcher.waiting.Remove(call);
            call = hAPICall.m_SteamAPICall;
            if (call == 0)
                return;
            ulong mine = call;
            Dispatcher.waiting[mine] = result =>
            {
                if (call == mine)
                    call = 0;
                if (this.func != null)
                    this.func((T)result, false);
            };
        }
    }
}
