// Stand-in for UnityEngine.AndroidJavaObject, the device's Java objects: it only knows its class.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(className + "." + fieldName);
            return default(T);
        }
    }
}
