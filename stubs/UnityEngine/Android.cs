// A stand-in of the Unity engine's Android bridge, standing in for the ad SDK's Java side: it logs each
// call and never reports an ad watched (only a test's own SendMessage "onAdClick" does that).
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public void Call(string methodName, params object[] args) =>
            Debug.Log($"Android call: {methodName}({string.Join(", ", args)})");

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default;
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) where T : new() => new T();
    }
}
