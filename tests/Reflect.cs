/*
 * Reads fields and calls methods by name through reflection, including non-public ones, so tests
 * can reach the forms' controls and event handlers.
 */
using System;
using System.Reflection;

namespace RuneScape_Interface_Maker.Tests
{
    /// <summary>
    /// Reaches the windows' private fields and handlers, as the designer-made code keeps them.
    /// </summary>
    static class Reflect
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // Goes from the runtime type up through each base type with DeclaredOnly, so a private
            // method declared on a base class is still found; the most derived declaration is the
            // one called.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, All | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m.Invoke(o, args);
            }
            // Reached only when no type in the chain declares a method with that name.
            throw new MissingMethodException(o.GetType().Name, method);
        }
    }
}
