// A plain stand-in for UnityEngine.Resources, written from the callers in src/Transporter: FindObjectsOfTypeAll
// returns every live (not destroyed) object of the type, active or not.
namespace UnityEngine
{
    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return Object.FindAll<T>();
        }
    }
}
