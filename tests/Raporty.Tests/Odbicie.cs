/*
 * Lets tests reach private fields and handlers by walking from an object's runtime type up through
 * its base types until one declares the requested name, so members of base forms are found too.
 * Pole reads a field, Wywolaj invokes a method with the given arguments, and Kliknij calls a
 * handler with a null sender and EventArgs.Empty.
 */
using System;
using System.Reflection;

namespace Raporty.Tests
{
    /// <summary>
    /// Dostęp do prywatnych pól i procedur obsługi formatek (także z klas bazowych).
    /// </summary>
    internal static class Odbicie
    {
        private static MemberInfo Czlonek(object obiekt, string nazwa)
        {
            // DeclaredOnly limits each step to one type. The loop has no exit other than a match,
            // so the name must be declared somewhere on the chain.
            for (Type typ = obiekt.GetType(); ; typ = typ.BaseType)
            {
                MemberInfo[] czlonki = typ.GetMember(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (czlonki.Length > 0)
                    return czlonki[0];
            }
        }

        public static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)((FieldInfo)Czlonek(obiekt, nazwa)).GetValue(obiekt);
        }

        public static object Wywolaj(object obiekt, string metoda, params object[] argumenty)
        {
            return ((MethodInfo)Czlonek(obiekt, metoda)).Invoke(obiekt, argumenty);
        }

        public static void Kliknij(object obiekt, string metoda)
        {
            Wywolaj(obiekt, metoda, null, EventArgs.Empty);
        }
    }
}
