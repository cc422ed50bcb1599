// Stand-in for Unity's Android bridge and the game's Android activity behind it, the ad side
// too: a call prints its method's name and does nothing else. It never plays a rewarded video,
// so it never calls UnlockAirplane, UnlockLevel or UnlockFreedom back.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject();

        public void Call(string methodName, params object[] args) => Console.WriteLine("Android: " + methodName);

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
    }
}
